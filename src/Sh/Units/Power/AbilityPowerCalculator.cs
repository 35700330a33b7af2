/*
 * Estimates a unit's combat power as an effective damage-per-second figure and an effective health
 * figure, from its default items, equipped items and stats. Each of the three factories gathers
 * those inputs from a live unit, a battle object or a unit entry and hands them to the private
 * constructor. The constructor picks the weapon's physical-damage ability. The factory then fills
 * the list of other abilities, which both results read for extra coefficients. Damage merges the
 * weapon's per-type ranges with equipment bonuses and magic scaling, then applies area, critical
 * hits and ability coefficients; health is scaled by dodge and armor chances and ability
 * coefficients.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Units.Stats;
using UnityEngine;


namespace Sh.Units.Power
{
	public class AbilityPowerCalculator
	{
		/// <summary>
		/// Pair of bonuses summed over abilities: the absolute part is added to a result, then the
		/// relative part scales that sum as a fraction.
		/// </summary>
		public struct AbilitiesCoefficients
		{
			internal float _absolute;
			internal float _relative;

			public AbilitiesCoefficients(float absolute = 0, float relative = 0)
			{
				_absolute = absolute;
				_relative = relative;
			}

			/// <summary>
			/// Used by operator + so the result starts as a copy and the left operand keeps its
			/// values.
			/// </summary>
			public AbilitiesCoefficients(AbilitiesCoefficients dps)
			{
				_absolute = dps._absolute;
				_relative = dps._relative;
			}

			internal void AddAbsolute(float value)
			{
				_absolute += value;
			}

			internal void AddRelative(float value)
			{
				_relative += value;
			}

			/// <summary>
			/// Adds component-wise, e.g. (10, 0.1) + (5, 0.2) gives (15, 0.3).
			/// </summary>
			public static AbilitiesCoefficients operator +(AbilitiesCoefficients dps1, AbilitiesCoefficients dps2)
			{
				var ret = new AbilitiesCoefficients(dps1);
				ret.AddAbsolute(dps2._absolute);
				ret.AddRelative(dps2._relative);

				return ret;
			}
		}


		/// <summary>
		/// Stays null when no physical-damage ability is found; the damage methods then return 0 or
		/// an empty map.
		/// </summary>
		private Ability _weaponAbility;
		private DefaultAttackAbilityEntry _attackAbility;

		private readonly IList<EquipmentEntry> _equipments;
		private readonly IList<EquipmentEntry> _defaultItems;
		private readonly UnitStats _stats;

		/// <summary>
		/// Set only by the item-based InitWeapon, to the tier role of the last item that supplied
		/// the weapon ability; GetWeaponCoefficient maps it to a number.
		/// </summary>
		private WeaponRole _role;

		/// <summary>
		/// Non-physical abilities whose coefficients feed both results; null until a factory runs
		/// one of the Init...Abilities methods.
		/// </summary>
		private List<AbilityEntry> _abiliities;

		private AbilityPowerCalculator(IList<EquipmentEntry> defaultItems,
			IList<EquipmentEntry> equipments,
			UnitStats stats)
		{
			_defaultItems = defaultItems;
			_equipments = equipments;
			_stats = stats;

			// Runs before the abilities list exists, so every factory must fill that list before a
			// result is requested.
			InitWeapon();
		}

		public static AbilityPowerCalculator CreateFromUnit(Unit unit, bool withoutEquipments = false)
		{
			var defaultItems = unit.GetDefaultEquipmentContainer().Select(item => item.EquipmentEntry).ToList();

			// With withoutEquipments the equipped items are dropped and the stats come from
			// Clone(false) rather than the unit's own stats object.
			var equipments = withoutEquipments
				? new List<EquipmentEntry>()
				: unit.GetEquipmentContainer().Select(item => item.EquipmentEntry).ToList();

			var stats = withoutEquipments
				? unit.GetStats().Clone(false)
				: unit.GetStats();

			var calc = new AbilityPowerCalculator(defaultItems, equipments, stats);
			calc.InitAbilitiesFromItems();

			return calc;
		}

		public static AbilityPowerCalculator CreateFromBattleObject(BattleObject battleUnit)
		{
			var defaultItems = battleUnit.Unit.DefaultItemsList;
			var equipments = battleUnit.Unit.SlotsList.Select(item => item.Equipment).ToList();

			var calc = new AbilityPowerCalculator(defaultItems, equipments, 
				UnitStats.CreateFromBattleUnit(battleUnit.Unit.ToBuilder(), DataHelper.StatData));
			// Overrides the item-derived weapon with the last physical-damage ability in the
			// battle list, if any; _role keeps the value from the item scan.
			calc.InitWeapon(battleUnit.AbilitiesList);
			calc.InitAbilitiesFromBattleUnit(battleUnit);
			
			return calc;
		}

		public static AbilityPowerCalculator CreateFromUnitEntry(UnitEntry unitEntry)
		{
			var defaultItems = unitEntry.BaseEquipmentsList;
			var equipments = unitEntry.SlotsList.Select(item => item.Equipment).ToList();

			var calc = new AbilityPowerCalculator(defaultItems, equipments, UnitStats.CreateFromEntry(unitEntry, DataHelper.StatData));
			calc.InitAbilitiesFromItems();

			return calc;
		}

		/// <summary>
		/// Типовой способ подсчитать атаку юнита.
		/// DPS = AverageDamage / Duration;
		/// EffectiveDPS = DPS + DPS * Area / 2, затем EffectiveDPS + EffectiveDPS * Chance * Multiplier - EffectiveDPS * Chance
		/// </summary>
		public float GetEffectiveDamagePerSeconds()
		{
			// Worked example: range 10..20 averages 15, duration 0.5 gives 30, area 1 adds 15 for
			// 45; crit chance 0.2 with multiplier 2 gives 45 + 18 - 9 = 54; absolute 6 makes 60
			// and relative 0.1 makes 66.
			if (_attackAbility == null || _weaponAbility == null)
			{
				return 0;
			}

			var damagesByTypes = GetDamagesByTypes();
			float dps = 0;
			foreach (var kv in damagesByTypes)
			{
				var valueRange = kv.Value.ValueRange;
				float averageValue = (valueRange.Max + valueRange.Min) / 2f;
				// Damage types averaging near zero add nothing and are skipped.
				if (Math.Abs(averageValue) < 0.0001f)
				{
					continue;
				}

				// A duration of zero or below counts as one second, so the division cannot blow
				// up.
				float adps = averageValue / (_weaponAbility.Duration > float.Epsilon ? _weaponAbility.Duration : 1f);
				dps += adps + adps * _weaponAbility.Area / 2;
			}

			float critChance = _stats.Helper().GetBattleStatChance(UnitStat.CRITICAL_CHANCE);
			float criticalMultiplier = _weaponAbility.GetExtension<DefaultAttackAbility>(DefaultAttackAbility.Ext).CriticalMultiplier;

			// Same as dps * (1 + chance * (multiplier - 1)): the crit fraction of hits deals the
			// multiplier instead of plain damage.
			dps = dps + dps * critChance * criticalMultiplier - dps * critChance;

			AbilitiesCoefficients abilitiesCoefficients = GetAdditionalDamageFromAbilties();
			dps += abilitiesCoefficients._absolute;
			// Applied after the absolute bonus, so the relative bonus also scales that bonus.
			dps += dps * abilitiesCoefficients._relative;

			return dps;
		}

		/// <summary>
		/// Per-type raw damage per second, rounded, without area, critical or ability bonuses;
		/// near-zero types are left out of the map.
		/// </summary>
		public Dictionary<DamageType, int> GetDPS()
		{
			Dictionary<DamageType, int> ret = new Dictionary<DamageType, int>();
			if (_attackAbility == null || _weaponAbility == null)
			{
				return ret;
			}
			var damagesByTypes = GetDamagesByTypes();

			foreach (var kv in damagesByTypes)
			{
				var valueRange = kv.Value.ValueRange;
				float averageValue = (valueRange.Max + valueRange.Min) / 2f;
				if (Math.Abs(averageValue) < 0.0001f)
				{
					continue;
				}

				float adps = averageValue / (_weaponAbility.Duration > float.Epsilon ? _weaponAbility.Duration : 1f);
				ret.Add(kv.Key, Mathf.RoundToInt(adps));
			}

			return ret;
		}

		private AbilitiesCoefficients GetAdditionalDamageFromAbilties()
		{
			AbilitiesCoefficients ret = new AbilitiesCoefficients();

			foreach (var ability in _abiliities)
			{
				ret += CoefficientsFromAbilities.CalculateDps(ability, _stats);
			}

			return ret;
		}

		private AbilitiesCoefficients GetAdditionalHealthFromAbilties()
		{
			AbilitiesCoefficients ret = new AbilitiesCoefficients();

			foreach (var ability in _abiliities)
			{
				ret += CoefficientsFromAbilities.CalculateHealth(ability);
			}

			return ret;
		}

		/// <summary>
		/// UNKNOWN_ROLE yields 0, and any role outside the four cases throws.
		/// </summary>
		public float GetWeaponCoefficient()
		{
			PowerSettings powerSettins = DataHelper.GetPowerSettins();
			switch (_role)
			{
				case WeaponRole.UNKNOWN_ROLE:
					return 0;
				case WeaponRole.MELEE_ROLE:
					return powerSettins.WeaponRoleCoefficients.Melee;
				case WeaponRole.MIDDLE_ROLE:
					return powerSettins.WeaponRoleCoefficients.Middle;
				case WeaponRole.RANGE_ROLE:
					return powerSettins.WeaponRoleCoefficients.Ranger;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Starts from the weapon's own damage list; a duplicate type in that list makes
		/// Dictionary.Add throw.
		/// </summary>
		private IDictionary<DamageType, VariableDamage> GetDamagesByTypes()
		{
			IDictionary<DamageType, VariableDamage.Builder> damagesBbyType = new Dictionary<DamageType, VariableDamage.Builder>();
			
			foreach (var damage in _attackAbility.DamageList)
			{
				damagesBbyType.Add(damage.Type, damage.ToBuilder());
			}

			int magicBonus = 0;
			foreach (var equipment in _equipments)
			{
				// Equipment damage is only added to types the weapon already deals; extra types
				// are dropped.
				foreach (var additionalDamage in DataHelperEquipment.GetAdditionalDamageList(equipment))
				{
					if (damagesBbyType.ContainsKey(additionalDamage.Type))
					{
						VariableDamage.Builder damage = damagesBbyType[additionalDamage.Type];
						damage.ValueRange = damage.ValueRange.ToBuilder()
							.SetMin(damage.ValueRange.Min + additionalDamage.ValueRange.Min)
							.SetMax(damage.ValueRange.Max + additionalDamage.ValueRange.Max)
							.Build();
					}
				}
			}

			// Each physical-damage ability on equipment adds a magic-scaled bonus, applied below
			// only to an existing MAGICAL damage entry, to both its min and max.
			foreach (var equipment in _equipments)
			{
				foreach (var parameter in equipment.ParametersList)
				{
					if (parameter.Type == ParameterEntry.Types.Type.ABILITY_PARAMETER)
					{
						AbilityParameterEntry abilityParameter = parameter.GetExtension(AbilityParameterEntry.Ext);
						Ability ability = DataHelper.AbilityData.GetAbilityByEntry(abilityParameter.AbilityEntry);
						if (ability.Type == AbilityType.PHYSICAL_DAMAGE)
						{
							magicBonus += GetAbsoluteMagicBonus(ability);
						}
					}
				}
			}
			if (damagesBbyType.ContainsKey(DamageType.MAGICAL))
			{
				VariableDamage.Builder damage = damagesBbyType[DamageType.MAGICAL];
				var valueRangeBuilder = IntRange.CreateBuilder();
				valueRangeBuilder.SetMin(damage.ValueRange.Min + magicBonus);
				valueRangeBuilder.SetMax(damage.ValueRange.Max + magicBonus);
				damage.SetValueRange(valueRangeBuilder.Build());
			}

			Dictionary<DamageType, VariableDamage> ret = new Dictionary<DamageType, VariableDamage>();
			foreach (var damage in damagesBbyType)
			{
				ret.Add(damage.Key, damage.Value.Build());
			}

			return ret;
		}

		/// <summary>
		/// Magic stat times the ability's modifier, rounded; e.g. magic 37 and modifier 0.5 give
		/// 18.5, which Mathf.RoundToInt rounds to the even 18.
		/// </summary>
		private int GetAbsoluteMagicBonus(Ability ability)
		{
			float baseValue =_stats.GetCurrent(UnitStat.MAGIC).AsFloat();
			int magicAbsoluteBonus = Mathf.RoundToInt(baseValue * ability.MagicBonusModifier);

			return  magicAbsoluteBonus;
		}

		/// <summary>
		/// Default items are scanned before equipment, and each match overwrites the previous one,
		/// so a weapon equipment's ability wins over any default item. Within one item only its
		/// first physical-damage ability counts.
		/// </summary>
		private void InitWeapon()
		{
			Ability ability = null;
			DefaultAttackAbilityEntry attackAbility = null;
			foreach (var item in _defaultItems)
			{
				// Default items without a default attack entry cannot provide the weapon.
				var defaultAttackEntry = DataHelper.GetDefaultAttackAbilityEntry(item);
				if (defaultAttackEntry == null)
				{
					continue;
				}
				foreach (var parameter in item.ParametersList)
				{
					if (parameter.Type == ParameterEntry.Types.Type.ABILITY_PARAMETER)
					{
						AbilityParameterEntry abilityParameter = parameter.GetExtension(AbilityParameterEntry.Ext);
						Ability currentAbility = DataHelper.AbilityData.GetAbilityById(abilityParameter.AbilityEntry.AbilityId);
						if (currentAbility.Type != AbilityType.PHYSICAL_DAMAGE)
						{
							continue;
						}
						ability = currentAbility;
						attackAbility = defaultAttackEntry;

						_role = DataHelper.EquipmentData.GetEquipmentTier(item.TierId).WeaponRole;
						break;
					}
				}
			}

			foreach (var item in _equipments)
			{
				var equipment = DataHelper.EquipmentData.GetEquipment(item.EquipmentId);
				// Only weapon-type equipment can provide the weapon ability.
				if (equipment.Type != Equipment.Types.EquipmentType.WEAPON_EQUIPMENT)
				{
					continue;
				}
				foreach (var parameter in item.ParametersList)
				{
					if (parameter.Type == ParameterEntry.Types.Type.ABILITY_PARAMETER)
					{
						AbilityParameterEntry abilityParameter = parameter.GetExtension(AbilityParameterEntry.Ext);
						Ability currentAbility = DataHelper.AbilityData.GetAbilityById(abilityParameter.AbilityEntry.AbilityId);
						if (currentAbility.Type != AbilityType.PHYSICAL_DAMAGE)
						{
							continue;
						}
						ability = currentAbility;
						// If this lookup yields null, the guards in the damage methods turn the
						// results into 0 or an empty map.
						attackAbility = DataHelper.GetDefaultAttackAbilityEntry(item);

						_role = DataHelper.EquipmentData.GetEquipmentTier(item.TierId).WeaponRole;
						break;
					}
				}
			}

			_attackAbility = attackAbility;
			_weaponAbility = ability;
		}

		private void InitWeapon(IList<BattleObject.Types.ObjectAbility> abilities)
		{
			foreach (var item in abilities)
			{
				Ability ability = DataHelper.AbilityData.GetAbilityById(item.Ability.AbilityId);
				if (ability.Type == AbilityType.PHYSICAL_DAMAGE)
				{
					_weaponAbility = ability;
					_attackAbility = item.Ability.GetExtension(DefaultAttackAbilityEntry.Ext);
				}
			}
		}

		/// <summary>
		/// Keeps every non-physical ability of the battle object; the physical one is the weapon,
		/// already counted in the base damage.
		/// </summary>
		private void InitAbilitiesFromBattleUnit(BattleObject battleUnit)
		{
			_abiliities = new List<AbilityEntry>();
			foreach (var item in battleUnit.AbilitiesList)
			{
				Ability ability = DataHelper.AbilityData.GetAbilityById(item.Ability.AbilityId);
				if (ability.Type == AbilityType.PHYSICAL_DAMAGE)
				{
					continue;
				}
				_abiliities.Add(item.Ability);
			}
		}

		/// <summary>
		/// For each item only the first non-physical ability parameter is kept; physical ones are
		/// skipped because the weapon path counts them.
		/// </summary>
		private void InitAbilitiesFromItems()
		{
			_abiliities = new List<AbilityEntry>();
			foreach (var item in _defaultItems)
			{
				foreach (var parameter in item.ParametersList)
				{
					if (parameter.Type == ParameterEntry.Types.Type.ABILITY_PARAMETER)
					{
						AbilityParameterEntry abilityParameter = parameter.GetExtension(AbilityParameterEntry.Ext);
						AbilityEntry abilityEntry = abilityParameter.AbilityEntry;
						Ability ability = DataHelper.AbilityData.GetAbilityById(abilityEntry.AbilityId);

						if (ability.Type == AbilityType.PHYSICAL_DAMAGE)
						{
							continue;
						}
						_abiliities.Add(abilityEntry);
						break;
					}
				}
			}

			foreach (var item in _equipments)
			{
				foreach (var parameter in item.ParametersList)
				{
					if (parameter.Type == ParameterEntry.Types.Type.ABILITY_PARAMETER)
					{
						AbilityParameterEntry abilityParameter = parameter.GetExtension(AbilityParameterEntry.Ext);
						AbilityEntry abilityEntry = abilityParameter.AbilityEntry;
						Ability ability = DataHelper.AbilityData.GetAbilityById(abilityEntry.AbilityId);
						if (ability.Type == AbilityType.PHYSICAL_DAMAGE)
						{
							continue;
						}
						_abiliities.Add(abilityEntry);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Health is the base value with modifiers, not the current value, so damage already taken
		/// does not lower the result.
		/// </summary>
		public float GetEffectiveHealth()
		{
			int health = _stats.GetBaseWithModifiers(UnitStat.HEALTH).ExactInt();
			float dodgeChance = _stats.Helper().GetBattleStatChance(UnitStat.DODGE);
			float physicalBlock = _stats.Helper().GetBattleStatChance(UnitStat.PHYSICAL_ARMOR);
			float magicalBlock = _stats.Helper().GetBattleStatChance(UnitStat.MAGICAL_ARMOR);

			float effectiveHealth = GetEffectiveHealth(health, dodgeChance, physicalBlock, magicalBlock);

			AbilitiesCoefficients abilitiesCoefficients = GetAdditionalHealthFromAbilties();
			effectiveHealth += abilitiesCoefficients._absolute;
			// As in the damage result, the relative bonus is applied after the absolute one.
			effectiveHealth += effectiveHealth * abilitiesCoefficients._relative;

			return effectiveHealth;
		}
		
		/// <summary>
		/// Effective health is health divided by the share of hits that land and are not blocked,
		/// averaged over physical and magical attacks. Example: health 100, dodge 0.2, physical 0.5
		/// gives 100 / 0.4 = 250; magical 0.25 gives 100 / 0.6, floored to 166; the average by
		/// integer division is 208.
		/// </summary>
		private int GetEffectiveHealth(int maxHealth, float dodgeChance, float physicalBlock, float magicalBlock)
		{
			int effectiveHealthPhys = Mathf.FloorToInt(maxHealth / (1 - dodgeChance - (1 - dodgeChance) * physicalBlock));
			int effectiveHealthMag = Mathf.FloorToInt(maxHealth / (1 - dodgeChance - (1 - dodgeChance) * magicalBlock));
			return (effectiveHealthPhys + effectiveHealthMag) / 2;
		}
	}
}
