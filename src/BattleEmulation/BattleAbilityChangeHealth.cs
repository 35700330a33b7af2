using System;
using Sh.Settings;

namespace BattleEmulation
{
	/// <summary>
	/// Damages or heals the unit. The entry gives the values: each damage entry is dealt through
	/// the unit's Damage (armour, shields, triggers), a heal through its Heal. A value is absolute,
	/// relative to the unit's health (current health with RelativeCurStat, else maximum health),
	/// or, when marked depended, taken from the triggering ability's result. A distributed ability
	/// splits its value between its targets. Change-health multipliers of buffs on the caster and
	/// on the unit scale the value. With TickTime and ChangeHealthDuration the value is applied once
	/// every TickTime until the effect ends; otherwise it is applied once.
	/// </summary>
	public class BattleAbilityChangeHealth : BattleUnitAbility
	{
		private bool _started;
		private double _nextTickTime;

		public override bool Process()
		{
			if (_unit == null)
				return false;

			var changeHealth = _battleEffectAbility.AbilityData.Ability.GetExtension<ChangeHealthAbility>(ChangeHealthAbility.Ext);
			bool overTime = changeHealth != null && changeHealth.HasTickTime && changeHealth.TickTime > float.Epsilon
				&& changeHealth.ChangeHealthDuration > float.Epsilon;

			if (!overTime)
			{
				_battleEffectAbility.ResultValue = ApplyChange(changeHealth);
				_battleEffectAbility.Apply();
				FireAbilityUse();
				return true;
			}

			if (!_started)
			{
				// The first tick comes one TickTime after the effect starts.
				_started = true;
				_nextTickTime = _battleCalculator.BattleTime + changeHealth.TickTime;
				FireAbilityUse();
				return true;
			}

			if (_battleCalculator.BattleTime + 0.001 >= _nextTickTime && _unit.IsAlive())
			{
				_battleEffectAbility.ResultValue += ApplyChange(changeHealth);
				_nextTickTime += changeHealth.TickTime;
			}

			return true;
		}

		private void FireAbilityUse()
		{
			_battleCalculator.CheckActivateAbilities(ActivateType.ON_ABILITY_USE, _battleEffectAbility.AbilityData,
				_battleEffectAbility.Caster, _battleObject, _battleEffectAbility.ResultValue, _battleEffectAbility.Targets,
				AbilityCastContext.Default);
		}

		private int ApplyChange(ChangeHealthAbility changeHealth)
		{
			if (!_unit.IsAlive())
				return 0;

			var entry = _battleEffectAbility.AbilityData.AbilityEntry.GetExtension<ChangeHealthAbilityEntry>(ChangeHealthAbilityEntry.Ext);
			if (entry == null)
				return 0;

			var caster = _battleEffectAbility.Caster;
			double multiplier = GetChangeHealthMultiplier(caster) * GetChangeHealthMultiplier(_unit);
			int targetsCount = changeHealth != null && changeHealth.Distributed && _battleEffectAbility.TargetsCount > 1
				? _battleEffectAbility.TargetsCount : 1;
			bool relativeCurStat = changeHealth != null && changeHealth.RelativeCurStat;

			if (entry.HasHeal)
			{
				int heal = (int)Math.Round(GetValue(entry.Heal, relativeCurStat) * multiplier / targetsCount);
				return heal > 0 ? _unit.Heal(caster, _battleEffectAbility.AbilityData, heal) : 0;
			}

			var casterUnit = caster as BattleUnit;
			double magicBonus = casterUnit != null
				? BattleHelper.GetCalculatedMagicBonus(_battleEffectAbility.AbilityData.Ability, casterUnit.GetCurStat(UnitStat.MAGIC))
				: 0;
			double healthBonus = 0;
			if (entry.HasTargetHealthDependedDamageBonus)
			{
				// Interpolated between min and max by the unit's share of health.
				double min = GetValue(entry.TargetHealthDependedDamageBonus.Min, relativeCurStat);
				double max = GetValue(entry.TargetHealthDependedDamageBonus.Max, relativeCurStat);
				healthBonus = min + (max - min) * (_unit.GetCurStat(UnitStat.HEALTH) / _unit.MaxHealth);
			}

			int total = 0;
			foreach (DamageValueModifier damageValue in entry.DamageList)
			{
				if (!_unit.IsAlive())
					break;
				double value = GetValue(damageValue.DamageModifier, relativeCurStat) + magicBonus + healthBonus;
				int damage = (int)Math.Round(value * multiplier / targetsCount);
				if (damage <= 0)
					continue;
				total += _unit.Damage(caster, _battleEffectAbility.AbilityData,
					new DamageEntry(damageValue.Type, damage, false, caster != null && caster.DamageBypassesArmor(), true, false));
			}

			return total;
		}

		private double GetValue(ValueModifier modifier, bool relativeCurStat)
		{
			if (modifier == null)
				return 0;

			if (modifier.HasDepended && modifier.Depended)
				return modifier.HasRelative ? _battleEffectAbility.DependedValue * (double)modifier.Relative : _battleEffectAbility.DependedValue;

			double value = modifier.HasAbsolute ? modifier.Absolute : 0;
			if (modifier.HasRelative)
				value += modifier.Relative * (relativeCurStat ? _unit.GetCurStat(UnitStat.HEALTH) : _unit.MaxHealth);
			return value;
		}

		private static double GetChangeHealthMultiplier(BattleObject battleObject)
		{
			double multiplier = 1;
			if (battleObject == null)
				return multiplier;

			battleObject.InvokeForEachEffectAbilityOfType(Ability.Types.Type.BUFF, effect =>
			{
				var buffEntry = effect.AbilityData.AbilityEntry.GetExtension<BuffAbilityEntry>(BuffAbilityEntry.Ext);
				if (buffEntry != null && buffEntry.HasChangeHealthMultiplier)
					multiplier *= buffEntry.ChangeHealthMultiplier;
			});
			return multiplier;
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
