using Sh.Settings;

namespace BattleEmulation
{
	/// <summary>
	/// Changes the unit's armour while it lasts; the damage code reads the CHANGE_ARMOR effects when it corrects damage by armour.
	/// </summary>
	public class BattleAbilityChangeArmor : BattleUnitAbility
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
