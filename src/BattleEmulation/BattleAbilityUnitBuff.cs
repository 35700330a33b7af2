/*
 * Applies a stat buff to a unit and reverses it on stop. Process raises or scales each stat listed
 * in the entry, keeps max health in step with health, reports the per-stat change and fires
 * ON_ABILITY_USE activations. Stop undoes each change from the stat's value at that time, reports
 * it, and kills the unit if the buff is mortal.
 */
using System;
using System.Collections.Generic;
using Sh.Settings;

namespace BattleEmulation
{
	public class BattleAbilityUnitBuff : BattleUnitAbility
	{
		/// <summary>
		/// Set in Process and reused by Stop, so the same caster magic bonus is added and later
		/// subtracted; 0 when the caster is not a BattleUnit.
		/// </summary>
		private double _absoluteMagicBonus;

		public override bool Process()
		{
			bool valid = BattleAbilityBuffHelper.ApplyBuff(_battleObject, _battleEffectAbility);
			if (!valid)
			{
				return false;
			}

			var entry = _battleEffectAbility.AbilityData.AbilityEntry;
			BuffAbilityEntry buffAbilityEntry = entry.GetExtension<BuffAbilityEntry>(BuffAbilityEntry.Ext);

			BattleUnit caster = _battleEffectAbility.Caster as BattleUnit;
			_absoluteMagicBonus = caster != null
				? BattleHelper.GetCalculatedMagicBonus(_battleEffectAbility.AbilityData.Ability,
					caster.GetCurStat(UnitStat.MAGIC))
				: 0;

			Dictionary<UnitStat, double> buffedStatsModifiers = new Dictionary<UnitStat, double>();

			foreach (StatValueModifier statValueModifier in buffAbilityEntry.StatsModifiersList)
			{
				double statValue = 0;
				double hiddenStatValue = 0;
				double curValue = _unit.GetCurStat(statValueModifier.Type);
				double hiddenValue = _unit.GetHiddenStat(statValueModifier.Type);
				// Absolute: value plus the modifier plus the magic bonus, hidden stat untouched,
				// e.g. 100 with absolute 20 and bonus 5 becomes 125. Relative: both stats are
				// multiplied, e.g. 100 at 1.5 becomes 150.
				if (statValueModifier.StatModifier.HasAbsolute)
				{
					statValue = curValue + statValueModifier.StatModifier.Absolute + _absoluteMagicBonus;
					hiddenStatValue = hiddenValue;
				}
				else if (statValueModifier.StatModifier.HasRelative)
				{
					double rel = statValueModifier.StatModifier.Relative;
					statValue = rel * curValue;
					hiddenStatValue = rel * hiddenValue;
				}

				// Health is floored at 1 so the buff never sets it below 1; a modifier with
				// neither absolute nor relative leaves statValue at 0, which sets the stat to 0 or
				// health to 1.
				if (statValue < 1 && statValueModifier.Type == UnitStat.HEALTH)
				{
					statValue = 1;
				}
				
				// The recorded change is taken from SetCurStat's returned value, not from
				// statValue.
				var actualValue = _unit.SetCurStat(statValueModifier.Type, statValue);
				_unit.SetHiddenStat(statValueModifier.Type, hiddenStatValue);

				if (statValueModifier.Type == UnitStat.HEALTH)
				{
					// Rounded health above the current max raises the max to match.
					int healthValue = (int)Math.Round(actualValue);
					if (healthValue > _unit.MaxHealth)
					{
						_unit.SetMaxHealth(healthValue);
					}
				}

				// Dictionary.Add throws if the entry lists the same stat twice.
				buffedStatsModifiers.Add(statValueModifier.Type, actualValue - curValue);
			}

			_battleCalculator.BattleTurns.ApplyBuffEffect(_battleEffectAbility.Caster.Id, _battleObject.Id,
				_battleEffectAbility.AbilityData, buffedStatsModifiers);

			_battleEffectAbility.Apply();

			_battleCalculator.CheckActivateAbilities(ActivateType.ON_ABILITY_USE, _battleEffectAbility.AbilityData,
				_battleEffectAbility.Caster, _unit, _battleEffectAbility.ResultValue,
				_battleEffectAbility.Targets, AbilityCastContext.Default);

			return true;
		}

		public override void Stop()
		{
			if (_battleEffectAbility.Stopped)
			{
				return;
			}

			var ability = _battleEffectAbility.AbilityData.Ability;
			var entry = _battleEffectAbility.AbilityData.AbilityEntry;

			BuffAbility buffAbility = ability.GetExtension<BuffAbility>(BuffAbility.Ext);
			BuffAbilityEntry buffAbilityEntry = entry.GetExtension<BuffAbilityEntry>(BuffAbilityEntry.Ext);

			Dictionary<UnitStat, double> buffedStatsModifiers = new Dictionary<UnitStat, double>();

			foreach (StatValueModifier statValueModifier in buffAbilityEntry.StatsModifiersList)
			{
				double curValue = _unit.GetCurStat(statValueModifier.Type);
				double hiddenValue = _unit.GetHiddenStat(statValueModifier.Type);
				double statValue = 0;
				double hiddenStatValue = 0;
				// The reverse is computed from the current value, so changes made by other effects
				// meanwhile are kept or scaled: a stat at 180 after a 1.5 relative buff reverts to
				// 120.
				if (statValueModifier.StatModifier.HasAbsolute)
				{
					statValue = curValue - statValueModifier.StatModifier.Absolute - _absoluteMagicBonus;
					hiddenStatValue = hiddenValue;
				}
				else if (statValueModifier.StatModifier.HasRelative)
				{
					double rel = statValueModifier.StatModifier.Relative;
					statValue = curValue / rel;
					hiddenStatValue = hiddenValue / rel;
				}

				var actualValue = _unit.SetCurStat(statValueModifier.Type, statValue);
				_unit.SetHiddenStat(statValueModifier.Type, hiddenStatValue);

				if (statValueModifier.Type == UnitStat.HEALTH)
				{
					int healthValue = (int)Math.Round(actualValue);
					// Max health drops to the reverted health only while it stays above the
					// default max; below the default, max is reset to the default.
					if (healthValue < _unit.MaxHealth && healthValue > _unit.DefaultMaxHealth)
					{
						_unit.SetMaxHealth(healthValue);
					}
					else if (healthValue < _unit.DefaultMaxHealth)
					{
						_unit.SetMaxHealth(_unit.DefaultMaxHealth);
					}
				}

				buffedStatsModifiers.Add(statValueModifier.Type, actualValue - curValue);
			}

			_battleCalculator.BattleTurns.ApplyBuffEffect(_battleEffectAbility.Caster.Id, _battleObject.Id,
				_battleEffectAbility.AbilityData, buffedStatsModifiers);

			// A mortal buff kills the unit through SuddenDeath after the reverse has been
			// reported.
			if (buffAbility.HasMortal && buffAbility.Mortal)
			{
				_unit.SuddenDeath(_battleEffectAbility.Caster, _battleEffectAbility.AbilityData, false);
			}

			_battleEffectAbility.ChangeEndTime(_battleCalculator.BattleTime);
			
			base.Stop();
		}
	}
}
