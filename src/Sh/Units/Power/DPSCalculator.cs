/*
 * Estimates a unit's damage per second for each damage type of its attack ability. Each
 * constructor gathers the attack inputs in its own way: from a unit, from stats and item lists, or
 * from an attack ability entry passed in directly. The first two also append the equipment's extra
 * damages to the modifier list. GetDPS builds a damage range for each type and, when the attack
 * came from a default item, adds the fighter-level range. It then averages each range and divides
 * it by the attack period.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using BattleEmulation;
using Sh.Settings;
using Sh.Units.Stats;
using UnityEngine;

namespace Sh.Units.Power
{
	public class DPSCalculator
	{
		private readonly IBattleDataProvider _dataProvider;
		private readonly IList<EquipmentEntry> _equipments;
		private readonly IList<EquipmentEntry> _defaultItems;
		private readonly double _magic;
		private readonly int _fighter;
		private readonly IList<VariableDamage> _damageModifiers;
		private Ability _attackAbility;
		private AbilityEntry _attackAbilityEntry;
		private DefaultAttackAbilityEntry _defaultAttackAbilityEntry;
		/// <summary>
		/// True only when InitWeapon's last pick came from a default item. Otherwise it stays
		/// false, and fighter-level damage is not added in GetDPS.
		/// </summary>
		private bool _isDefaultAttack;

		public DPSCalculator(Unit unit, BattleDataProvider dataProvider)
		{
			_dataProvider = dataProvider;
			_defaultItems = unit.GetDefaultEquipmentContainer().Select(item => item.EquipmentEntry).ToList();
			_equipments = unit.GetEquipmentContainer().Select(item => item.EquipmentEntry).ToList();
			_magic = unit.GetModifiedStats().GetCurrent(UnitStat.MAGIC).AsFloat();
			_fighter = unit.GetModifiedStats().GetBase(UnitStat.FIGHTER).ExactInt();
			// The returned list is stored as is, and InitDamageModifiers later appends to it, so
			// it must accept additions.
			_damageModifiers = unit.GetAdditionalDamageModifiers();
			InitWeapon();
			InitDamageModifiers();
		}

		public DPSCalculator(IUnitStatsProvider unitStats, IList<EquipmentEntry> equipments, IList<EquipmentEntry> defaultItems,
			IList<AbilityEntry> abilities, IBattleDataProvider dataProvider, ReadOnlyCollection<VariableDamage> damageModifiers)
		{
			_dataProvider = dataProvider;
			_defaultItems = defaultItems;
			_equipments = equipments;
			_magic = unitStats.GetCurrent(UnitStat.MAGIC).AsFloat();
			_fighter = unitStats.GetBase(UnitStat.FIGHTER).ExactInt();
			// Copied into a new list because InitDamageModifiers appends equipment damages, which
			// a ReadOnlyCollection would not allow.
			_damageModifiers = damageModifiers.ToList();
			// If several abilities are default attacks, the last one wins. With none, the weapon
			// is searched for on the items instead.
			var defaultAttack = abilities.LastOrDefault(a => _dataProvider.AbilityData.GetAbilityById(a.AbilityId).Type == Ability.Types.Type.DEFAULT_ATTACK);
			if (defaultAttack != null) {
				_attackAbilityEntry = defaultAttack;
				_attackAbility = _dataProvider.AbilityData.GetAbilityById(_attackAbilityEntry.AbilityId);
				_defaultAttackAbilityEntry = _attackAbilityEntry.GetExtension<DefaultAttackAbilityEntry>(DefaultAttackAbilityEntry.Ext);
			} else {
				InitWeapon();
			}
			InitDamageModifiers();
		}

		/// <summary>
		/// This path skips InitWeapon and InitDamageModifiers. Only the given modifiers apply, and
		/// _defaultItems stays null.
		/// </summary>
		public DPSCalculator(AbilityEntry attackAbilityEntry, IBattleDataProvider dataProvider, int fighter, double magic, IList<VariableDamage> damageModifiers)
		{
			_dataProvider = dataProvider;
			_attackAbilityEntry = attackAbilityEntry;
			_attackAbility = _dataProvider.AbilityData.GetAbilityById(_attackAbilityEntry.AbilityId);
			_defaultAttackAbilityEntry = _attackAbilityEntry.GetExtension<DefaultAttackAbilityEntry>(DefaultAttackAbilityEntry.Ext);
			_equipments = new List<EquipmentEntry>();
			_fighter = fighter;
			_magic = magic;
			_damageModifiers = damageModifiers;
		}

		private void InitWeapon()
		{
			Ability weapon = null;
			AbilityEntry weaponAbilityEntry = null;
			DefaultAttackAbilityEntry weaponDefaultAttackEntry = null;

			// Default items are scanned before equipment, and later matches overwrite earlier
			// ones. A default-attack ability on any equipped item therefore beats one on a default
			// item, and the last match in each list wins. The break leaves only the parameter
			// loop.
			foreach (var defaultEntry in _defaultItems)
			{
				// Default items without a default-attack entry are skipped entirely.
				if (_dataProvider.AbilityData.GetDefaultAttackAbilityEntry(defaultEntry) == null)
				{
					continue;
				}

				foreach (var parameter in defaultEntry.ParametersList)
				{
					if (parameter.Type == ParameterEntry.Types.Type.ABILITY_PARAMETER)
					{
						AbilityEntry abilityEntry = parameter.GetExtension<AbilityParameterEntry>(AbilityParameterEntry.Ext).AbilityEntry;
						Ability ability = _dataProvider.AbilityData.GetAbilityById(abilityEntry.AbilityId);
						if (ability.Type != Ability.Types.Type.DEFAULT_ATTACK)
						{
							continue;
						}

						weapon = ability;
						weaponAbilityEntry = abilityEntry;
						weaponDefaultAttackEntry = _dataProvider.AbilityData.GetDefaultAttackAbilityEntry(defaultEntry);
						_isDefaultAttack = true;
						break;
					}
				}
			}

			foreach (var entry in _equipments)
			{
				foreach (var parameter in entry.ParametersList)
				{
					if (parameter.Type == ParameterEntry.Types.Type.ABILITY_PARAMETER)
					{
						AbilityEntry abilityEntry = parameter.GetExtension<AbilityParameterEntry>(AbilityParameterEntry.Ext).AbilityEntry;
						Ability ability = _dataProvider.AbilityData.GetAbilityById(abilityEntry.AbilityId);
						if (ability.Type != Ability.Types.Type.DEFAULT_ATTACK)
						{
							continue;
						}

						weapon = ability;
						weaponAbilityEntry = abilityEntry;
						weaponDefaultAttackEntry = _dataProvider.AbilityData.GetDefaultAttackAbilityEntry(entry);
						_isDefaultAttack = false;
						break;
					}
				}
			}

			// If nothing matched, all three become null. GetDamagesByTypes then returns an empty
			// map, and GetDPS returns an empty dictionary.
			_attackAbility = weapon;
			_attackAbilityEntry = weaponAbilityEntry;
			_defaultAttackAbilityEntry = weaponDefaultAttackEntry;
		}

		private void InitDamageModifiers()
		{
			foreach (var entry in _equipments)
			{
				var fullParameters = DataHelperEquipment.GetFullEquipmentParameters(entry, _dataProvider.GemstonesData);
				foreach (var dmg in DataHelperEquipment.GetAdditionalDamages(fullParameters))
				{
					_damageModifiers.Add(dmg);
				}
			}
		}

		private IDictionary<DamageType, VariableDamage> GetDamagesByTypes()
		{
			IDictionary<DamageType, VariableDamage> damagesByTypes = new Dictionary<DamageType, VariableDamage>();
			if (_defaultAttackAbilityEntry == null)
			{
				return damagesByTypes;
			}

			// Add throws if the attack lists the same damage type twice.
			foreach (VariableDamage damage in _defaultAttackAbilityEntry.DamageList)
			{
				damagesByTypes.Add(damage.Type, damage);
			}

			// Modifiers whose type is absent from the attack's own damages are dropped. Matching
			// ones add both ends and keep the attack's randomness. For example, FIRE 10–20 plus a
			// FIRE 2–5 modifier gives 12–25.
			foreach (VariableDamage damage in _damageModifiers)
			{
				VariableDamage foundDamage;
				if (damagesByTypes.TryGetValue(damage.Type, out foundDamage))
				{
					var minDamage = foundDamage.ValueRange.Min + damage.ValueRange.Min;
					var maxDamage = foundDamage.ValueRange.Max + damage.ValueRange.Max;
					var range = new IntRange(minDamage, maxDamage);
					damagesByTypes[damage.Type] = new VariableDamage(damage.Type, range, foundDamage.ValueRangeRandom );
				}
			}
			
			VariableDamage magicDamage;
			if (damagesByTypes.TryGetValue(DamageType.MAGICAL, out magicDamage))
			{
				// The bonus shifts both ends of the range equally and applies only when the attack
				// has a magical component.
				var magic = BattleHelper.GetCalculatedMagicBonus(_attackAbility, _magic);
				var minDamage = magicDamage.ValueRange.Min + magic;
				var maxDamage = magicDamage.ValueRange.Max + magic;
				var range = new IntRange(minDamage, maxDamage);
				damagesByTypes[DamageType.MAGICAL] = new VariableDamage(DamageType.MAGICAL, range, magicDamage.ValueRangeRandom);
			}

			return damagesByTypes;
		}

		public Dictionary<DamageType, int> GetDPS()
		{
			var dps = new Dictionary<DamageType, int>();
			var damagesByType = GetDamagesByTypes();
			foreach (var pair in damagesByType)
			{
				IntRange d = pair.Value.ValueRange;
				var damage = d;
				// Default-item attacks also get the range for the unit's base fighter level added
				// before averaging.
				if (_isDefaultAttack)
				{
					damage = GetDamageFromDefaultAttack(d);
				}

				// For example, a range of 12–25 averages to 18.5. With a period of 2, that gives
				// 9.25, which rounds to 9. Types that average to about zero are left out of the
				// result.
				var averageDamage = (damage.Max + damage.Min)/ 2f;
				if(Math.Abs(averageDamage) < 0.0001f){
					continue;
				}
				var attackPeriod = _dataProvider.AbilityData.GetAttackAbilityPeriod(_attackAbility, _attackAbilityEntry);
				var damagePerSecond = averageDamage / attackPeriod;
				// Math.Round defaults to rounding halves to even, so 2.5 becomes 2 and 3.5 becomes
				// 4.
				dps.Add(pair.Key, (int)Math.Round(damagePerSecond));
			}

			return dps;
		}

		private IntRange GetDamageFromDefaultAttack(IntRange damage)
		{
			var fighterRange = _dataProvider.StatData.GetDamageForFighterLevel(_fighter);
			// Ends are added pairwise, so a fighter range of 1–3 turns 12–25 into 13–28.
			var range = new IntRange(damage.Min + fighterRange.Min, damage.Max + fighterRange.Max);
			return range;
		}
	}
}
