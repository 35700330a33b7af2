using Sh.Settings;

namespace BattleEmulation
{
	/// <summary>
	/// Replaces the unit's attack with its disarmed attack while it lasts; the unit reads the DISARM effect when it picks its attack.
	/// </summary>
	public class BattleAbilityDisarm : BattleUnitAbility
	{
		public override bool Process()
		{
			_battleEffectAbility.Apply();
			_battleCalculator.CheckActivateAbilities(ActivateType.ON_ABILITY_USE, _battleEffectAbility.AbilityData,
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
