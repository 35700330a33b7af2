using Sh.Settings;

namespace BattleEmulation
{
	/// <summary>
	/// Changes whom the unit's attack aims at: while it lasts, the targeting of the unit's auto
	/// attack tries the effect's target settings first. The current attack target is dropped when
	/// the effect starts and when it ends, so the unit picks its target again.
	/// </summary>
	public class BattleAbilityChangeTarget : BattleUnitAbility
	{
		public override bool Process()
		{
			_battleEffectAbility.Apply();
			if (_unit != null)
				_unit.DropAttackTarget();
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
			if (_unit != null && !_battleEffectAbility.AbilityData.Ability.DropAttackTarget)
				_unit.DropAttackTarget();
			base.Stop();
		}
	}
}
