/*
 * Translates storage items and unit equipment into the inventory's own item categories, converts
 * equipment categories back to equipment types, and maps categories onto inventory page tabs. A
 * stored item is classified by its item type first and by its equipment description only after
 * that, while unit equipment goes straight to its equipment type. The two equipment switches map
 * the same six equipment types to the same six categories, so a change to one should be mirrored
 * in the other and in the reverse mapping. Every method throws ArgumentOutOfRangeException for a
 * value it has no case for instead of returning a default.
 */
using System;
using Sh.Settings;

namespace Sh.UnityUI
{
    /// <summary>
    /// Maps stored items and unit equipment onto inventory item types and tabs.
    /// </summary>
    public static class InventoryItemHelper
    {
        public static InventoryItemType GetInventoryItemType(Storage.StoredItem storedItem)
        {
            // Chests and craft pieces are checked first because only equipment can be cast below.
            if (storedItem.GetItemType() == Settings.ItemEntry.Types.Type.CHEST_ITEM)
            {
                return InventoryItemType.Chest;
            }

            if (storedItem.GetItemType() == Settings.ItemEntry.Types.Type.CRAFT_PIECE_ITEM)
            {
                return InventoryItemType.CraftPiece;
            }

            // Any other item type must be StoredEquipment; otherwise the cast yields null and
            // reading Description throws.
            var storedEquipment = storedItem as Storage.StoredEquipment;
            switch (storedEquipment.Description.Type)
            {
                // UNKNOWN_EQUIPMENT is still accepted here and yields None, which the tab mapping
                // further down places under the All tab.
                case EquipmentType.UNKNOWN_EQUIPMENT:
                    return InventoryItemType.None;
                case EquipmentType.WEAPON_EQUIPMENT:
                    return InventoryItemType.Weapon;
                case EquipmentType.ARMOR_EQUIPMENT:
                    return InventoryItemType.Armor;
                case EquipmentType.SUPPLY_EQUIPMENT_1:
                    return InventoryItemType.Supply1;
                case EquipmentType.SUPPLY_EQUIPMENT_2:
                    return InventoryItemType.Supply2;
                case EquipmentType.SUPPLY_EQUIPMENT_3:
                    return InventoryItemType.Supply3;
                default:
                    // An equipment type added later lands here and throws instead of falling back
                    // to None.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Unlike the stored-item overload there is no chest or craft-piece branch, so this can
        /// only return None or one of the five equipment categories.
        /// </summary>
        public static InventoryItemType GetInventoryItemType(Units.UnitEquipment unitEquipment)
        {
            switch (unitEquipment.Equipment.Type)
            {
                case EquipmentType.UNKNOWN_EQUIPMENT:
                    return InventoryItemType.None;
                case EquipmentType.WEAPON_EQUIPMENT:
                    return InventoryItemType.Weapon;
                case EquipmentType.ARMOR_EQUIPMENT:
                    return InventoryItemType.Armor;
                case EquipmentType.SUPPLY_EQUIPMENT_1:
                    return InventoryItemType.Supply1;
                case EquipmentType.SUPPLY_EQUIPMENT_2:
                    return InventoryItemType.Supply2;
                case EquipmentType.SUPPLY_EQUIPMENT_3:
                    return InventoryItemType.Supply3;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Inverse of the equipment mapping; Chest and CraftPiece have no equipment type and throw.
        /// </summary>
        public static EquipmentType inventoryToEquipmentType(InventoryItemType type)
        {
            // Each equipment category round-trips with the mappings above; for example Supply2
            // gives SUPPLY_EQUIPMENT_2, which either overload turns back into Supply2.
            switch (type)
            {
                case InventoryItemType.None:
                    return EquipmentType.UNKNOWN_EQUIPMENT;
                case InventoryItemType.Weapon:
                    return EquipmentType.WEAPON_EQUIPMENT;
                case InventoryItemType.Armor:
                    return EquipmentType.ARMOR_EQUIPMENT;
                case InventoryItemType.Supply1:
                    return EquipmentType.SUPPLY_EQUIPMENT_1;
                case InventoryItemType.Supply2:
                    return EquipmentType.SUPPLY_EQUIPMENT_2;
                case InventoryItemType.Supply3:
                    return EquipmentType.SUPPLY_EQUIPMENT_3;
                // This explicit case behaves exactly like the default branch, which is also where
                // CraftPiece ends up.
                case InventoryItemType.Chest:
                    throw new ArgumentOutOfRangeException("type", type, null);
                default:
                    throw new ArgumentOutOfRangeException("type", type, null);
            }
        }

        /// <summary>
        /// Several categories share one tab, so the mapping is many-to-one and a tab alone does not
        /// tell which category an item came from.
        /// </summary>
        public static InventoryPageControl.InventoryTab GetInventoryTabByItemType(InventoryItemType type)
        {
            switch (type)
            {
                case InventoryItemType.None:
                    // Items with no type fall under the All tab.
                    return InventoryPageControl.InventoryTab.All;
                case InventoryItemType.Weapon:
                    return InventoryPageControl.InventoryTab.Weapon;
                case InventoryItemType.Armor:
                    return InventoryPageControl.InventoryTab.Armor;
                case InventoryItemType.Supply1:
                // All three supply slots share the Accessories tab.
                case InventoryItemType.Supply2:
                case InventoryItemType.Supply3:
                    return InventoryPageControl.InventoryTab.Accessories;
                case InventoryItemType.Chest:
                    return InventoryPageControl.InventoryTab.Chest;
                case InventoryItemType.CraftPiece:
                    return InventoryPageControl.InventoryTab.CraftPiece;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
