/*
 * Shield effect with no logic of its own. Process applies it and fires ON_ABILITY_USE triggers.
 * Stop, unless already stopped, ends the effect at the current battle time before the base stop.
 */
using Sh.Settings;

namespace BattleEmulation
{
	public class BattleAbilityShield : BattleAbility
	{
		public override bool Process()
		{
			_battleEffectAbility.Apply();
			_battleCalculator.CheckActivateAbilities(Sh.Settings.ActivateType.ON_ABILITY_USE, _battleEffectAbility.AbilityData, 
				_battleEffectAbility.Caster, _battleObject, _battleEffectAbility.ResultValue, _battleEffectAbility.Targets,
				AbilityCastContext.Default);
			return true;
		}
		
		public override void Stop()
		{
			if (_battleEffectAbility.Stopped)
				return;
			_battleEffectAbility.ChangeEndTime(_battleCalculator.BattleTime);
			base.Stop();
		}
	}
}
