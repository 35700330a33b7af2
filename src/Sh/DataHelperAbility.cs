/*
 * Looks up abilities by id from a lazily read keyed collection. It also finds the ability attached
 * to an equipment parameter list by scanning for ability parameters and testing each referenced
 * ability's type. The period and critical multiplier helpers prefer values set on the per-item
 * entry and fall back to the ability's own data, then to a fixed default.
 */
using System;
using System.Collections.Generic;
using Sh.Settings;
using Sh.Utils;
using BattleEmulation;

namespace Sh
{
	public class DataHelperAbility : IDataHelperAbility, IDataHelperElement
	{
		readonly IMessagesDictionary<Ability> _abilities;

		public DataHelperAbility()
		{
			_abilities = MessagesReaderFactory.CreateForRepeatedWithId(Ability.DefaultInstance, 258);
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			_abilities.SetDataReader(reader);
		}

		public void Clear()
		{
			_abilities.Clear();
		}

		/// <summary>
		/// Forwards the ids to the collection so those abilities can be read ahead of individual
		/// lookups.
		/// </summary>
		public void PreloadRange(List<int> ids)
		{
			_abilities.PreloadRange(ids);
		}

		public IList<Ability> GetAbilitiesList()
		{
			return _abilities.GetValues();
		}

		public Ability GetAbilityById(int id)
		{
			Ability ability;
			if (_abilities.TryGetValue(id, out ability))
			{
				return ability;
			}
			// A missing id logs a warning carrying the id and a separate error without it, then
			// returns null, so every caller must handle null.
			PortableLog.Warning(string.Format("DataHelperAbility.GetAbilityById no ability {0}", id));
			PortableLog.Error("DataHelperAbility.GetAbilityById no ability");
			return null;
		}

		public Ability GetAbilityByEntry(AbilityEntry abilityEntry)
		{
			return GetAbilityById(abilityEntry.AbilityId);
		}

		/// <summary>
		/// Walks the parameters in order and returns the getter's result for the first ability
		/// parameter whose ability type passes the predicate. Other parameter types are skipped,
		/// and null is returned when nothing matches or the list is empty.
		/// </summary>
		T FindAbility<T>(IList<ParameterEntry> parameters, Func<Ability.Types.Type, bool> predicate, Func<Ability, AbilityEntry, T> getter) where T : class
		{
			foreach (var parameterEntry in parameters)
			{
				if (parameterEntry.Type != ParameterEntry.Types.Type.ABILITY_PARAMETER)
				{
					continue;
				}
				var abilityParameter = parameterEntry.GetExtension(AbilityParameterEntry.Ext);
				var abilityEntry = abilityParameter.AbilityEntry;
				var ability = GetAbilityByEntry(abilityEntry);
				// GetAbilityById can return null; such parameters are skipped.
				if (ability == null)
				{
					continue;
				}
				if (predicate(ability.Type))
				{
					return getter(ability, abilityEntry);
				}
			}
			return null;
		}

		public DefaultAttackAbilityEntry GetDefaultAttackAbilityEntry(EquipmentEntry equipmentEntry)
		{
			return GetDefaultAttackAbilityEntry(equipmentEntry.ParametersList);
		}

		public DefaultAttackAbilityEntry GetDefaultAttackAbilityEntry(IList<ParameterEntry> parameters)
		{
			var abilityEntry = GetAbilityEntry(parameters, Ability.Types.Type.DEFAULT_ATTACK);

			// The extension is read only when a default attack entry was found; otherwise null is
			// passed back instead of calling GetExtension on null.
			return abilityEntry == null ? null : abilityEntry.GetExtension(DefaultAttackAbilityEntry.Ext);
		}

		public AbilityEntry GetAbilityEntry(IList<ParameterEntry> parameters, Ability.Types.Type abilityType)
		{
			return FindAbility(parameters, type => type == abilityType, (data, entry) => entry);
		}

		public Ability GetDefaultAttackAbility(EquipmentEntry equipmentEntry)
		{
			return GetDefaultAttackAbility(equipmentEntry.ParametersList);
		}

		public Ability GetDefaultAttackAbility(IList<ParameterEntry> parameters)
		{
			return FindAbility(parameters, type => type == Ability.Types.Type.DEFAULT_ATTACK, (data, entry) => data);
		}

		/// <summary>
		/// The entry's multiplier wins when it is set. Otherwise the minimum of the ability's range
		/// is used. For example, if the entry has no multiplier and the range Min is 1.5, the
		/// result is 1.5. If neither side sets a multiplier, the entry's unset value is returned.
		/// </summary>
		public float GetDefaultAttackAbilityCriticalMultiplier(DefaultAttackAbility ability, DefaultAttackAbilityEntry abilityEntry)
		{
			var abilityMultiplier = abilityEntry.CriticalMultiplier;
			if (!abilityEntry.HasCriticalMultiplier && ability.HasCriticalMultiplier)
			{
				abilityMultiplier = ability.CriticalMultiplier.ValueRange.Min;
			}
			return abilityMultiplier;
		}

		/// <summary>
		/// With no entry, or an entry without a cooldown, the result is the ability's cooldown if
		/// it is above epsilon, else its duration if above epsilon, else 1. For example, cooldown 0
		/// and duration 3 give 3. When the entry has a cooldown, the result is that cooldown if it
		/// is above epsilon, otherwise 1.
		/// </summary>
		public float GetAttackAbilityPeriod(Ability ability, AbilityEntry abilityEntry)
		{
			if (abilityEntry == null || !abilityEntry.HasCooldown)
			{
				return ability.HasCooldown && ability.Cooldown > float.Epsilon ? ability.Cooldown : (ability.Duration > float.Epsilon ? ability.Duration : 1f);
			}
			return abilityEntry.HasCooldown && abilityEntry.Cooldown > float.Epsilon ? abilityEntry.Cooldown : (abilityEntry.Cooldown > float.Epsilon ? abilityEntry.Cooldown : 1f);
		}
	}
}
