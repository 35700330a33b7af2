/*
 * Orders inventory items for display, with negative results putting the first argument earlier, as
 * List.Sort expects. Comparator walks a fixed priority list of item types. If both items have the
 * type, a per-type tie-breaker decides; if only one has it, that item goes first, or last in the
 * inverted group; if neither has it, the next type is tried. Items of none of the listed types are
 * treated as equipment and ordered by sort index, rarity, battle or production class, slot and
 * LastSortOrder. The resulting order is chests, runes, craft pieces, presents, tourney tickets,
 * equipment views, hero tokens, relic cards, equipment, gem dust, gem scrolls and gemstones.
 */
namespace Sh.UnityUI.Dialogs.UnitInfo {
    public static class InventoryItemsSorter {
        /// <summary>
        /// If either item has an unknown type, the pair compares equal after logging, so such items
        /// get no defined place relative to their neighbours.
        /// </summary>
        public static int Comparator(Sh.Storage.StoredItem slot1, Sh.Storage.StoredItem slot2) {
            if (slot1.GetItemType() == Sh.Settings.ItemEntry.Types.Type.UNKNOWN_ITEM || slot2.GetItemType() == Sh.Settings.ItemEntry.Types.Type.UNKNOWN_ITEM) {
                Sh.Utils.Log.Logger.Error("unknown item type!");
                return 0;
            }
            // The checks run in priority order, so the earliest type that either item has decides
            // the pair, and later checks see only items of neither earlier type.
            System.Nullable<int> result = CompareByItemTypeAndRarityAndId(Sh.Settings.ItemEntry.Types.Type.CHEST_ITEM, slot1, slot2, CompareByRarityAndId);
            if (result.HasValue) {
                return result.Value;
            }
            result = CompareByItemTypeAndRarityAndId(Sh.Settings.ItemEntry.Types.Type.RUNE_ITEM, slot1, slot2, CompareByRarityAndId);
            if (result.HasValue) {
                return result.Value;
            }
            result = CompareByItemTypeAndRarityAndId(Sh.Settings.ItemEntry.Types.Type.CRAFT_PIECE_ITEM, slot1, slot2, CompareByRarityAndId);
            if (result.HasValue) {
                return result.Value;
            }
            result = CompareByItemTypeAndRarityAndId(Sh.Settings.ItemEntry.Types.Type.FAKE_PRESENT_ITEM, slot1, slot2, CompareByRarityAndId);
            if (result.HasValue) {
                return result.Value;
            }
            result = CompareByItemTypeAndRarityAndId(Sh.Settings.ItemEntry.Types.Type.FAKE_TOURNEY_TICKET, slot1, slot2, CompareByRarityAndId);
            if (result.HasValue) {
                return result.Value;
            }
            result = CompareByItemTypeAndRarityAndId(Sh.Settings.ItemEntry.Types.Type.EQUIPMENT_VIEW_ITEM, slot1, slot2, CompareByRarityAndId);
            if (result.HasValue) {
                return result.Value;
            }
            // Hero tokens order by rarity and then by resource kind instead of by item id.
            result = CompareByItemTypeAndRarityAndId(Sh.Settings.ItemEntry.Types.Type.FAKE_HERO_TOKEN, slot1, slot2, CompareResourceStoredItem);
            if (result.HasValue) {
                return result.Value;
            }
            // Relic cards use the ascending tie-breaker, so lower rarity and lower ids come first
            // within the group.
            result = CompareByItemTypeAndRarityAndId(Sh.Settings.ItemEntry.Types.Type.FAKE_RELIC_CARD, slot1, slot2, CompareByRarityAndIdInvert);
            if (result.HasValue) {
                return result.Value;
            }
            // The inverted helper sends its type after everything not yet decided. Gemstones are
            // checked first, so against gem dust or scrolls they lose and end up last, giving the
            // tail order gem dust, gem scrolls, gemstones.
            result = CompareByItemTypeAndRarityAndIdInvert(Sh.Settings.ItemEntry.Types.Type.GEM_STONE_ITEM, slot1, slot2, CompareByRarityAndId);
            if (result.HasValue) {
                return result.Value;
            }
            result = CompareByItemTypeAndRarityAndIdInvert(Sh.Settings.ItemEntry.Types.Type.FAKE_GEM_SCROLL, slot1, slot2, CompareByRarityAndId);
            if (result.HasValue) {
                return result.Value;
            }
            result = CompareByItemTypeAndRarityAndIdInvert(Sh.Settings.ItemEntry.Types.Type.FAKE_GEM_DUST, slot1, slot2, CompareByRarityAndId);
            if (result.HasValue) {
                return result.Value;
            }
            // Reaching this point means neither item matched any listed type. Both are cast to
            // StoredEquipment, and the cast throws InvalidCastException for any other runtime
            // type.
            Sh.Storage.StoredEquipment equipment1 = (Sh.Storage.StoredEquipment) slot1;
            Sh.Storage.StoredEquipment equipment2 = (Sh.Storage.StoredEquipment) slot2;
            int sortIndex1 = equipment1.Description.SortIndex;
            int sortIndex2 = equipment2.Description.SortIndex;
            // A higher SortIndex comes first: 5 against 3 returns -1, so the item with 5 is placed
            // earlier.
            if (sortIndex1 > sortIndex2) {
                return -1;
            }
            if (sortIndex1 < sortIndex2) {
                return 1;
            }
            return StoredEquipmentComparator(equipment1, equipment2);
        }

        /// <summary>
        /// Returns null only when neither item has the type, which tells Comparator to go on to the
        /// next type. If only one has it, that item is placed first.
        /// </summary>
        private static System.Nullable<int> CompareByItemTypeAndRarityAndId(Sh.Settings.ItemEntry.Types.Type itemType, Sh.Storage.StoredItem slot1, Sh.Storage.StoredItem slot2, System.Func<Sh.Storage.StoredItem, Sh.Storage.StoredItem, int> comparator) {
            if (slot1.GetItemType() == itemType && slot2.GetItemType() == itemType) {
                return comparator.Invoke(slot1, slot2);
            }
            if (slot1.GetItemType() == itemType && slot2.GetItemType() != itemType) {
                return -1;
            }
            if (slot1.GetItemType() != itemType && slot2.GetItemType() == itemType) {
                return 1;
            }
            return default(System.Nullable<int>);
        }

        /// <summary>
        /// Same as the helper above, except that a lone item of the type is placed after the other.
        /// </summary>
        private static System.Nullable<int> CompareByItemTypeAndRarityAndIdInvert(Sh.Settings.ItemEntry.Types.Type itemType, Sh.Storage.StoredItem slot1, Sh.Storage.StoredItem slot2, System.Func<Sh.Storage.StoredItem, Sh.Storage.StoredItem, int> comparator) {
            if (slot1.GetItemType() == itemType && slot2.GetItemType() == itemType) {
                return comparator.Invoke(slot1, slot2);
            }
            if (slot1.GetItemType() == itemType && slot2.GetItemType() != itemType) {
                return 1;
            }
            if (slot1.GetItemType() != itemType && slot2.GetItemType() == itemType) {
                return -1;
            }
            return default(System.Nullable<int>);
        }

        /// <summary>
        /// Higher rarity comes first, by the enum's numeric value, and equal rarities fall back to
        /// higher item id first.
        /// </summary>
        private static int CompareByRarityAndId(Sh.Storage.StoredItem slot1, Sh.Storage.StoredItem slot2) {
            if (slot1.GetRarity() == slot2.GetRarity()) {
                if (slot1.GetItemId() == slot2.GetItemId()) {
                    return 0;
                }
                if (slot1.GetItemId() > slot2.GetItemId()) {
                    return -1;
                }
                return 1;
            }
            if ((int) slot1.GetRarity() > (int) slot2.GetRarity()) {
                return -1;
            }
            return 1;
        }

        /// <summary>
        /// Rarity is compared descending. At equal rarity, items that are not StoredResourceItem
        /// come before resource items, and resource items are ordered by ascending resource type:
        /// types 3 and 5 give 3 - 5 = -2, so type 3 comes first.
        /// </summary>
        private static int CompareResourceStoredItem(Sh.Storage.StoredItem slot1, Sh.Storage.StoredItem slot2) {
            if (slot1.GetRarity() == slot2.GetRarity()) {
                Sh.Storage.StoredResourceItem a = slot1 as Sh.Storage.StoredResourceItem;
                Sh.Storage.StoredResourceItem b = slot2 as Sh.Storage.StoredResourceItem;
                if (a == null && b == null) {
                    return 0;
                }
                if (a == null && b != null) {
                    return -1;
                }
                if (a != null && b == null) {
                    return 1;
                }
                return (int) a.Type - (int) b.Type;
            }
            if ((int) slot1.GetRarity() > (int) slot2.GetRarity()) {
                return -1;
            }
            return 1;
        }

        /// <summary>
        /// This is the mirror of CompareByRarityAndId, with lower rarity and then lower item id
        /// coming first.
        /// </summary>
        private static int CompareByRarityAndIdInvert(Sh.Storage.StoredItem slot1, Sh.Storage.StoredItem slot2) {
            if (slot1.GetRarity() == slot2.GetRarity()) {
                if (slot1.GetItemId() == slot2.GetItemId()) {
                    return 0;
                }
                if (slot1.GetItemId() > slot2.GetItemId()) {
                    return 1;
                }
                return -1;
            }
            if ((int) slot1.GetRarity() > (int) slot2.GetRarity()) {
                return 1;
            }
            return -1;
        }

        /// <summary>
        /// Gives each slot a rank where larger values sort earlier, from weapon at 2 down to the
        /// third supply slot at -2. Any other type logs a warning and gets int.MinValue, which
        /// places it after all known slots.
        /// </summary>
        private static int GetComparedValueFromWeaponType(Sh.Settings.EquipmentType equipmentType) {
            switch (equipmentType) {
                case Sh.Settings.EquipmentType.WEAPON_EQUIPMENT: {
                    return 2;
                }
                case Sh.Settings.EquipmentType.ARMOR_EQUIPMENT: {
                    return 1;
                }
                case Sh.Settings.EquipmentType.SUPPLY_EQUIPMENT_1: {
                    return 0;
                }
                case Sh.Settings.EquipmentType.SUPPLY_EQUIPMENT_2: {
                    return -1;
                }
                case Sh.Settings.EquipmentType.SUPPLY_EQUIPMENT_3: {
                    return -2;
                }
                default: {
                    Sh.Utils.Log.Logger.WarningFormat("Unknown EquipmentType for compare {0}", new object[]{equipmentType});
                    return int.MinValue;
                }
            }
        }

        /// <summary>
        /// Only the slot ranks are compared: weapon before armor before the supply slots 1, 2 and
        /// 3. Equal ranks give 0.
        /// </summary>
        private static int CompareByWeaponType(Sh.Storage.StoredEquipment lhs, Sh.Storage.StoredEquipment rhs) {
            int a = GetComparedValueFromWeaponType(lhs.Description.Type);
            int b = GetComparedValueFromWeaponType(rhs.Description.Type);
            if (a == b) {
                return 0;
            }
            return a > b ? -1 : 1;
        }

        /// <summary>
        /// Gives each production stat a rank where larger values sort earlier. UNKNOWN_UNIT_STAT,
        /// and any other value, falls to the default case, logs a warning and ranks lowest.
        /// </summary>
        private static int GetComparedValueFromProductionStat(Sh.Settings.UnitStat unitStat) {
            switch (unitStat) {
                case Sh.Settings.UnitStat.TREASURER: {
                    return 2;
                }
                case Sh.Settings.UnitStat.COOK: {
                    return 1;
                }
                case Sh.Settings.UnitStat.ALCHEMIST: {
                    return 0;
                }
                case Sh.Settings.UnitStat.CARPENTER: {
                    return -1;
                }
                case Sh.Settings.UnitStat.BLACKSMITH: {
                    return -2;
                }
                case Sh.Settings.UnitStat.SCRIBE: {
                    return -3;
                }
                default: {
                    Sh.Utils.Log.Logger.WarningFormat("Unknown UnitStat for compare {0}", new object[]{unitStat});
                    return int.MinValue;
                }
            }
        }

        private static Sh.Settings.UnitStat GetProductionStatFromEquipment(Sh.Storage.StoredEquipment equipment) {
            // A main stat that is not a MainStatProduction, including a null one, yields
            // UNKNOWN_UNIT_STAT.
            MainStatProduction productionStat = equipment.GetMainStat() as MainStatProduction;
            return productionStat != null ? productionStat.Stat : Sh.Settings.UnitStat.UNKNOWN_UNIT_STAT;
        }

        /// <summary>
        /// A higher production rank comes first. Equal ranks, including two unknown stats, are
        /// decided by slot.
        /// </summary>
        private static int CompareByProductionClass(Sh.Storage.StoredEquipment lhs, Sh.Storage.StoredEquipment rhs) {
            int a = GetComparedValueFromProductionStat(GetProductionStatFromEquipment(lhs));
            int b = GetComparedValueFromProductionStat(GetProductionStatFromEquipment(rhs));
            if (a == b) {
                return CompareByWeaponType(lhs, rhs);
            }
            return a > b ? -1 : 1;
        }

        /// <summary>
        /// Production ordering applies only when both main stats are Production. Mixed pairs and
        /// battle pairs are ordered by battle class.
        /// </summary>
        private static int CompareByBattleOrProduction(Sh.Storage.StoredEquipment lhs, Sh.Storage.StoredEquipment rhs) {
            IMainStat a = lhs.GetMainStat();
            IMainStat b = rhs.GetMainStat();
            if (a.Type == b.Type && a.Type == EquipmentMainStatType.Production) {
                return CompareByProductionClass(lhs, rhs);
            }
            return CompareByBattleClass(lhs, rhs);
        }

        /// <summary>
        /// Higher rarity comes first. Within one rarity, class and then slot decide, and if both
        /// tie a higher LastSortOrder comes first.
        /// </summary>
        private static int StoredEquipmentComparator(Sh.Storage.StoredEquipment lhs, Sh.Storage.StoredEquipment rhs) {
            if (lhs.GetRarity() == rhs.GetRarity()) {
                int result = CompareByBattleOrProduction(lhs, rhs);
                if (result != 0) {
                    return result;
                }
                if (lhs.LastSortOrder == rhs.LastSortOrder) {
                    return 0;
                }
                if (lhs.LastSortOrder > rhs.LastSortOrder) {
                    return -1;
                }
                return 1;
            }
            if ((int) lhs.GetRarity() > (int) rhs.GetRarity()) {
                return -1;
            }
            return 1;
        }

        /// <summary>
        /// A higher battle class rank comes first, and equal ranks are decided by slot.
        /// </summary>
        private static int CompareByBattleClass(Sh.Storage.StoredEquipment lhs, Sh.Storage.StoredEquipment rhs) {
            int a = GetComparedValueFromBattleClass(lhs);
            int b = GetComparedValueFromBattleClass(rhs);
            if (a == b) {
                return CompareByWeaponType(lhs, rhs);
            }
            return a > b ? -1 : 1;
        }

        /// <summary>
        /// Tank is ranked above ranger, which is above mage. Mob variants share the rank of their
        /// class. Equipment without a battle class, or with an unknown one, gets int.MinValue and
        /// sorts after all classed equipment.
        /// </summary>
        private static int GetComparedValueFromBattleClass(Sh.Storage.StoredEquipment storedEquipment) {
            if (!storedEquipment.Description.HasBattleClass) {
                return int.MinValue;
            }
            switch (storedEquipment.Description.BattleClass) {
                case Sh.Settings.BattleClassType.TANK:
                case Sh.Settings.BattleClassType.MOBTANK: {
                    return 1;
                }
                case Sh.Settings.BattleClassType.RANGER:
                case Sh.Settings.BattleClassType.MOBRANGER: {
                    return 0;
                }
                case Sh.Settings.BattleClassType.MAGE:
                case Sh.Settings.BattleClassType.MOBMAGE: {
                    return -1;
                }
                case Sh.Settings.BattleClassType.UNKNOWN_BATTLE_CLASS_TYPE: {
                    return int.MinValue;
                }
                default: {
                    Sh.Utils.Log.Logger.WarningFormat("Unknown BattleClassType for compare {0}", new object[]{storedEquipment.Description.BattleClass});
                    return int.MinValue;
                }
            }
        }
    }
}
