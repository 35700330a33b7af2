/*
 * Classifies an equipment parameter list into a single main stat object. It also offers helpers
 * that pick stat, time reduction and damage parameters out of such lists. Default attack and
 * ability entry lookups are delegated to the ability helper given to the constructor.
 * GetDamageRanges sums damage ranges per damage type, taking them from default attack abilities
 * and from plain damage parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Sh.Settings;
using Sh.Storage;
using Sh.Units.Stats;

namespace Sh
{
	/// <summary>
	/// Сервис для обработки значения предмета.
	/// </summary>
	public class DataHelperMainStat
	{
		private readonly DataHelperAbility _abilities;

		/// <summary>
		/// The ability helper is required, because default attack and ability entry lookups go
		/// through it.
		/// </summary>
		public DataHelperMainStat([NotNull] DataHelperAbility abilities)
		{
			_abilities = abilities;
		}

		public IMainStat GetMainStat(StoredEquipment equipment)
		{
			return GetMainStat(equipment.Description, equipment.Entry);
		}

		public IMainStat GetMainStat(Equipment equipment, EquipmentEntry equipmentEntry)
		{
			// If the entry's own parameters carry a default attack ability, the equipment helper
			// builds a parameter set from the entry and the gemstone data, and that set is
			// classified instead. Otherwise the entry's own parameters are used.
			var defaultAttackAbilityEntry = GetDefaultAttackAbilityEntry(equipmentEntry.ParametersList);
			if (defaultAttackAbilityEntry != null)
			{
				var parameters = DataHelperEquipment.GetFullEquipmentParameters(equipmentEntry, DataHelper.Gemstones);
				return GetMainStat(parameters, equipment.Type);
			}
			return GetMainStat(equipmentEntry.ParametersList, equipment.Type);
		}

		public IMainStat GetMainStat(IList<ParameterEntry> parameters, EquipmentType equipmentType)
		{
			// The order of the checks sets the priority. A default attack ability gives a damage
			// stat, armor with a health stat gives a health stat, any production stat gives a
			// production stat, and a time reduction parameter gives a time reduction stat.
			// Anything else gets the shared empty stat. For example, armor carrying both health
			// and production stats becomes a health stat, while another equipment type with the
			// same stats becomes a production stat.
			var defaultAttackAbilityEntry = GetDefaultAttackAbilityEntry(parameters);
			if (defaultAttackAbilityEntry != null)
			{
				return new MainStatDamage(parameters);
			}
			if (equipmentType == EquipmentType.ARMOR_EQUIPMENT && GetHealthStatParameters(parameters).Count > 0)
			{
				return new MainStatHealth(parameters);
			}
			if (GetProductionStatParameters(parameters).Count > 0)
			{
				return new MainStatProduction(parameters);
			}
			var timeReduction = GetTimeReductionParameter(parameters);
			if (timeReduction != null)
			{
				return new MainStatTimeReduction(parameters);
			}
			return MainStatEmpty.Instance;
		}

		[CanBeNull]
		public DefaultAttackAbilityEntry GetDefaultAttackAbilityEntry(IList<ParameterEntry> parameters)
		{
			return _abilities.GetDefaultAttackAbilityEntry(parameters);
		}

		[CanBeNull]
		public AbilityEntry GetAbilityEntry(IList<ParameterEntry> parameters, Ability.Types.Type type)
		{
			return _abilities.GetAbilityEntry(parameters, type);
		}

		[CanBeNull]
		public TimeReductionParameterEntry GetTimeReductionParameter(IList<ParameterEntry> parameters)
		{
			var parameter = parameters.FirstOrDefault(element => element.Type == ParameterEntry.Types.Type.TIME_REDUCTION_PARAMETER);
			// Only the first time reduction parameter is read, and null is returned when there is
			// none.
			return parameter != null ? parameter.GetExtension(TimeReductionParameterEntry.Ext) : default(TimeReductionParameterEntry);
		}

		public IList<StatParameterEntry> FindStatParameters(
			IList<ParameterEntry> parameters, Func<StatParameterEntry, bool> predicate)
		{
			var foundParameters = new List<StatParameterEntry>();
			// A null list is treated as empty and yields a new empty list rather than null.
			if (parameters == null)
			{
				return foundParameters;
			}
			foreach (var parameter in parameters)
			{
				// Non-stat parameters are skipped before their extension is read, so the predicate
				// only sees stat entries.
				if (parameter.Type != ParameterEntry.Types.Type.STAT_PARAMETER)
				{
					continue;
				}
				var statParameter = parameter.GetExtension(StatParameterEntry.Ext);
				if (predicate(statParameter))
				{
					foundParameters.Add(statParameter);
				}
			}
			return foundParameters;
		}

		public IList<StatParameterEntry> GetHealthStatParameters(IList<ParameterEntry> parameters)
		{
			return FindStatParameters(parameters, element => element.StatsModifier.Type == UnitStat.HEALTH);
		}

		public IList<StatParameterEntry> GetProductionStatParameters(IList<ParameterEntry> parameters)
		{
			return FindStatParameters(parameters, element => UnitStatsHelper.IsProductionStat(element.StatsModifier.Type));
		}

		public IList<StatParameterEntry> GetMagicPowerStatParameters(IList<ParameterEntry> parameters)
		{
			return FindStatParameters(parameters, element => element.StatsModifier.Type == UnitStat.MAGIC);
		}

		public Dictionary<DamageType, IntRange> GetDamageRanges(IList<ParameterEntry> parameters)
		{
			var rangeGroups = new Dictionary<DamageType, IntRange>();
			foreach (var entry in parameters)
			{
				// Unknown, stat and time reduction parameters add nothing. An enum value not
				// listed here throws.
				switch (entry.Type)
				{
					case ParameterEntry.Types.Type.UNKNOWN_PARAMETER:
					case ParameterEntry.Types.Type.STAT_PARAMETER:
						break;

					case ParameterEntry.Types.Type.ABILITY_PARAMETER:
						var abilityParameter = entry.GetExtension(AbilityParameterEntry.Ext);
						var ability = DataHelper.AbilityData.GetAbilityById(abilityParameter.AbilityEntry.AbilityId);
						// Only abilities of the default attack type contribute, and each of their
						// damage entries is added to the range for its damage type.
						if (ability.Type == Ability.Types.Type.DEFAULT_ATTACK)
						{
							var defaultAttackAbilityEntry = abilityParameter.AbilityEntry.GetExtension(DefaultAttackAbilityEntry.Ext);
							foreach (var variableDamage in defaultAttackAbilityEntry.DamageList)
							{
								// The first range seen for a damage type is stored as is. Later
								// ranges of that type are merged into it with the range type's +
								// operator, so the result holds one entry per damage type.
								if (rangeGroups.ContainsKey(variableDamage.Type))
								{
									rangeGroups[variableDamage.Type] += variableDamage.ValueRange;
								}
								else
								{
									rangeGroups[variableDamage.Type] = variableDamage.ValueRange;
								}
							}
						}
						break;

					case ParameterEntry.Types.Type.DAMAGE_PARAMETER:
						var damageParameter = entry.GetExtension(DamageParameterEntry.Ext);
						if (rangeGroups.ContainsKey(damageParameter.DamageModifier.Type))
						{
							rangeGroups[damageParameter.DamageModifier.Type] += damageParameter.DamageModifier.ValueRange;
						}
						else
						{
							rangeGroups[damageParameter.DamageModifier.Type] = damageParameter.DamageModifier.ValueRange;
						}
						break;

					case ParameterEntry.Types.Type.TIME_REDUCTION_PARAMETER:
						break;

					default:
						throw new ArgumentOutOfRangeException();
				}
			}
			return rangeGroups;
		}
	}
}
