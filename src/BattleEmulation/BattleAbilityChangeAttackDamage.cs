using System;
using Sh.Settings;

namespace BattleEmulation
{
	/// <summary>
	/// Changes the unit's attack damage while it lasts. BY_HEALTH_LOSS adds one stack of the entry's
	/// damage modifier for every HealthLossTrigger of health the unit has lost (relative: a share
	/// of its maximum health), up to StackCount stacks when that is set.
	/// </summary>
	public class BattleAbilityChangeAttackDamage : BattleUnitAbility
	{
		public override bool Process()
		{
			_battleEffectAbility.Apply();
			_battleCalculator.CheckActivateAbilities(ActivateType.ON_ABILITY_USE, _battleEffectAbility.AbilityData,
				_battleEffectAbility.Caster, _battleObject, _battleEffectAbility.ResultValue, _battleEffectAbility.Targets,
				AbilityCastContext.Default);
			return true;
		}

		public int GetAttackDamageChange(int damage)
		{
			if (_battleEffectAbility.Stopped || _unit == null)
				return 0;

			var ability = _battleEffectAbility.AbilityData.Ability.GetExtension<ChangeAttackDamageAbility>(ChangeAttackDamageAbility.Ext);
			var entry = _battleEffectAbility.AbilityData.AbilityEntry.GetExtension<ChangeAttackDamageAbilityEntry>(ChangeAttackDamageAbilityEntry.Ext);
			if (ability == null || entry == null || entry.DamageModifier == null || !ability.HasHealthLossTrigger)
				return 0;

			double healthLost = _unit.MaxHealth - _unit.GetCurStat(UnitStat.HEALTH);
			var trigger = ability.HealthLossTrigger;
			double step = trigger.HasAbsolute ? trigger.Absolute : trigger.Relative * _unit.MaxHealth;
			if (step <= 0 || healthLost <= 0)
				return 0;

			int stacks = (int)Math.Floor(healthLost / step);
			if (ability.HasStackCount && stacks > ability.StackCount)
				stacks = ability.StackCount;

			var modifier = entry.DamageModifier;
			double perStack = modifier.HasAbsolute ? modifier.Absolute : modifier.Relative * damage;
			return (int)Math.Round(stacks * perStack);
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
