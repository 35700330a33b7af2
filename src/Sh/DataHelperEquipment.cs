/*
 * Holds four lazily read keyed collections sharing one reader: equipment, default equipment, tiers
 * and views. Id lookups log an error and return the message's DefaultInstance instead of null.
 * Callers that need to tell a miss apart use HasEquipment or HasEquipmentView. The static helpers
 * build an item's full parameter list, including its gemstones, and filter it for stat modifiers
 * or extra damage. The remaining methods map between battle classes, weapon roles, weapon subroles
 * and armour types.
 */
using System;
using System.Collections.Generic;
using BattleEmulation;
using Sh.Settings;

namespace Sh
{
	public class DataHelperEquipment : IDataHelperEquipment, IDataHelperElement
	{
		readonly IMessagesDictionary<Equipment> _equipments;

		/// <summary>
		/// Holds the same Equipment message type as the main collection but is read from a separate
		/// source, and GetDefaultEquipment consults only this one.
		/// </summary>
		readonly IMessagesDictionary<Equipment> _defaultEquipments;
		readonly IMessagesDictionary<EquipmentTier> _equipmentTiers;
		
		readonly IMessagesDictionary<EquipmentView> _equipmentViews;

		public DataHelperEquipment()
		{
			_equipments = MessagesReaderFactory.CreateForRepeatedWithId(Equipment.DefaultInstance, 66);
		    _defaultEquipments = MessagesReaderFactory.CreateForRepeatedWithId(Equipment.DefaultInstance, 58);
		    _equipmentTiers = MessagesReaderFactory.CreateForRepeatedWithId(EquipmentTier.DefaultInstance, 74);
		    _equipmentViews = MessagesReaderFactory.CreateForRepeatedWithId(EquipmentView.DefaultInstance, 674);
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			_equipments.SetDataReader(reader);
			_defaultEquipments.SetDataReader(reader);
			_equipmentTiers.SetDataReader(reader);
			_equipmentViews.SetDataReader(reader);
		}

		public void Clear()
		{
			_equipmentTiers.Clear();
			_equipmentViews.Clear();
			_defaultEquipments.Clear();
			_equipments.Clear();
		}

		/// <summary>
		/// Only the main equipment collection is preloaded; default equipment, tiers and views are
		/// read on demand.
		/// </summary>
		public void PreloadEquipmentsRange(List<int> ids)
		{
			_equipments.PreloadRange(ids);
		}

		public Equipment GetDefaultEquipment(int id)
		{
			Equipment equipment;
			if (_defaultEquipments.TryGetValue(id, out equipment))
			{
				return equipment;
			}
			PortableLog.Error("No default equipment for " + id);
			return Equipment.DefaultInstance;
		}

		/// <summary>
		/// Keeps every tier whose Tag begins with tierTag, using string.StartsWith with current
		/// culture comparison, in the order GetValues returns them.
		/// </summary>
		public List<EquipmentTier> GetTiers(string tierTag)
		{
			var tiers = new List<EquipmentTier>();
			var equipmentTiers = _equipmentTiers.GetValues();
			foreach (var equipmentTier in equipmentTiers)
			{
				if (equipmentTier.Tag.StartsWith(tierTag))
				{
					tiers.Add(equipmentTier);
				}
			}
			return tiers;
		}

		public EquipmentTier GetEquipmentTier(int id)
		{
			EquipmentTier tier;
			if (_equipmentTiers.TryGetValue(id, out tier))
			{
				return tier;
			}
			PortableLog.Error("No equipment tier for " + id);
			return EquipmentTier.DefaultInstance;
		}

		public bool HasEquipment(int id)
		{
			return _equipments.ContainsKey(id);
		}

		public IList<Equipment> GetEquipmentsList()
		{
			return _equipments.GetValues();
		}

		public Equipment GetEquipment(int id)
		{
            Equipment item;
            if (_equipments.TryGetValue(id, out item))
			{
                return item;
			}
            PortableLog.Error("No item description for " + id);
            // Returning DefaultInstance keeps callers free of null checks, but a miss then looks
            // like a valid empty item, so use HasEquipment to test.
            return Equipment.DefaultInstance;
		}

		public EquipmentView GetEquipmentView(int id)
		{
			EquipmentView equipmentView;
			if (_equipmentViews.TryGetValue(id, out equipmentView))
			{
				return equipmentView;
			}
			PortableLog.Error(string.Format("No equipmentView with id {0}", id));
			return EquipmentView.DefaultInstance;
		}

		public bool HasEquipmentView(int id)
		{
			return _equipmentViews.ContainsKey(id);
		}

		/// <summary>
		/// Copies the entry's own parameters into a new list, so the entry is not modified. It then
		/// appends the parameter from each gemstone slot's level description. For example, 2
		/// parameters and 3 gem slots give 5 entries.
		/// </summary>
		public static IList<ParameterEntry> GetFullEquipmentParameters(EquipmentEntry equipmentEntry, DataHelperGemstones gemstonesData)
		{
			var fullList = new List<ParameterEntry>(equipmentEntry.ParametersList);

			// добавляем нужные параметры из камней
			foreach (var gemSlot in equipmentEntry.GemstonesList)
			{
				var gemstoneDesc = gemstonesData.GetGemstone(gemSlot.Gemstone.GemstoneId);

				var gemstoneLevelDesc = DataHelperGemstones.GetGemstoneLevel(gemstoneDesc, gemSlot.Gemstone);

				var parameter = gemstoneLevelDesc.Parameter;
				fullList.Add(parameter);
			}

			return fullList;
		}

		/// <summary>
		/// Takes the stat modifiers derived from all the parameters and keeps those whose Stat
		/// equals the requested one, in their original order.
		/// </summary>
		public static List<UnitStatModifier> GetEquipmentStatModifier(IList<ParameterEntry> parameters, UnitStat stat)
		{
			var modifiers = new List<UnitStatModifier>();

			var parameterModifiers = DataHelperStat.GetParametersStatModifiers(parameters);
			foreach (var modifier in parameterModifiers)
			{
				if (modifier.Stat == stat)
				{
					modifiers.Add(modifier);
				}
			}

			return modifiers;
		}

		/// <summary>
		/// Only DAMAGE_PARAMETER entries contribute, each adding its damage modifier; other
		/// parameter types are ignored.
		/// </summary>
		public static List<VariableDamage> GetAdditionalDamages(IList<ParameterEntry> parameters)
		{
			var list = new List<VariableDamage>();

			foreach (var parameterEntry in parameters)
			{
				if (parameterEntry.Type == ParameterEntry.Types.Type.DAMAGE_PARAMETER)
				{
					var damageParameter = parameterEntry.GetExtension(DamageParameterEntry.Ext);
					list.Add(damageParameter.DamageModifier);
				}
			}

			return list;
		}

		/// <summary>
		/// Each mob class maps to the same role as its hero counterpart. Any other class returns
		/// UNKNOWN_ROLE without logging, unlike the ExtractBattleClass overloads.
		/// </summary>
		public WeaponRole ExtractWeaponRole(BattleClassType battleClassType)
		{
			switch (battleClassType)
			{
				case BattleClassType.TANK:
				case BattleClassType.MOBTANK:
					return WeaponRole.MELEE_ROLE;

				case BattleClassType.RANGER:
				case BattleClassType.MOBRANGER:
					return WeaponRole.RANGE_ROLE;

				case BattleClassType.MAGE:
				case BattleClassType.MOBMAGE:
					return WeaponRole.MIDDLE_ROLE;

                default:
                    return WeaponRole.UNKNOWN_ROLE;
			}
		}

		/// <summary>
		/// Four melee subroles map to TANK, two ranged ones to RANGER and three to MAGE. Anything
		/// else is logged and returns UNKNOWN_BATTLE_CLASS_TYPE.
		/// </summary>
		public BattleClassType ExtractBattleClass(WeaponSubRole weaponSubrole)
		{
			switch (weaponSubrole)
			{
				case WeaponSubRole.DAGGER:
				case WeaponSubRole.SWORD:
				case WeaponSubRole.MACE:
				case WeaponSubRole.AXE:
					return BattleClassType.TANK;

				case WeaponSubRole.BOW:
				case WeaponSubRole.CROSSBOW:
					return BattleClassType.RANGER;

				case WeaponSubRole.ROD:
				case WeaponSubRole.ORB:
				case WeaponSubRole.STICK:
					return BattleClassType.MAGE;
				default:
					PortableLog.Error(string.Format("unsupported weaponSubrole {0}", weaponSubrole));
					return BattleClassType.UNKNOWN_BATTLE_CLASS_TYPE;
			}
		}

		public BattleClassType ExtractBattleClass(ArmorType armorType)
		{
			switch (armorType)
			{
				case ArmorType.LIGHT_ARMOR:
					return BattleClassType.RANGER;

				case ArmorType.HEAVY_ARMOR:
					return BattleClassType.TANK;

				case ArmorType.MAGIC_ARMOR:
					return BattleClassType.MAGE;
				default:
					{
						PortableLog.Error(string.Format("unsupported armorType {0}", armorType));
						return BattleClassType.UNKNOWN_BATTLE_CLASS_TYPE;
					}
			}
		}

		/// <summary>
		/// Null only when neither the entry nor the equipment has a view id. An unknown view id
		/// yields the default view, whose TierId is then looked up.
		/// </summary>
		public EquipmentTier TryExtractTierFromView(Equipment equipment, EquipmentEntry entry)
		{
			var equipmentView = TryExtractEquipmentView(equipment, entry);
			return equipmentView != null ? GetEquipmentTier(equipmentView.TierId) : null;
		}

		public EquipmentView TryExtractEquipmentView(Equipment equipment, EquipmentEntry entry)
		{
			// A view id on the entry takes precedence over the one on the equipment description.
			if (entry != null && entry.HasViewId)
			{
				return GetEquipmentView(entry.ViewId);
			}
			if (equipment != null && equipment.HasViewId)
			{
				return GetEquipmentView(equipment.ViewId);
			}
			return null;
		}
	}
}
