using Sh.Settings;

namespace BattleEmulation
{
	/// <summary>
	/// An ability with no effect of its own: it is applied for its duration so that its triggers
	/// and sub-abilities run.
	/// </summary>
	public class BattleAbilityEmpty : BattleUnitAbility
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
