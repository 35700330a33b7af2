/*
 * Static lookup tables that map each item Rarity to a UI Color, built from hex strings via
 * UIUtils.HexToColor when the class's statics initialise. Fourteen tables of six entries each make
 * 84 conversions up front. If HexToColor throws, the type initialiser fails and every later access
 * to RarityColors throws TypeInitializationException. GetRarityColors picks one of seven tables by
 * SlotColorType, and the rest are read by name. Every table has entries for the same six rarities,
 * so indexing any of them with one of those succeeds.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.UI;
using UnityEngine;

namespace Sh.Utils {
    public static class RarityColors {
        /// <summary>
        /// This returns the shared dictionary instance itself, not a copy. Readonly fixes only the
        /// reference, so adding or changing an entry through the result alters it for every caller.
        /// </summary>
        public static Dictionary<Rarity, Color> GetRarityColors(SlotColorType slotColorType) {
            switch (slotColorType) {
                case SlotColorType.Inventory:
                    return InventoryItem;
                case SlotColorType.Reward:
                    return RewardSlot;
                case SlotColorType.Craft:
                    return CraftSlot;
                case SlotColorType.Quest:
                    return QuestSlot;
                case SlotColorType.Resources:
                    return ResourcesSlot;
                case SlotColorType.Chat:
                    return Chat;
                case SlotColorType.CraftTooltip:
                    return CraftTooltip;
                default:
                    // Any SlotColorType without a case here, including a new enum member, throws
                    // instead of falling back to a default table.
                    throw new System.ArgumentOutOfRangeException("slotColorType", slotColorType, null);
            }
        }

        // 'Bright' colors for items on a gemstones, like 'Mining' or 'Quarry'
        public static readonly Dictionary<Rarity, Color> GemstoneSmall = new Dictionary<Rarity, Color>() {
            {Rarity.COMMON,        UIUtils.HexToColor("#74c5f8")},
            {Rarity.UNCOMMON,      UIUtils.HexToColor("#78f100")},
            {Rarity.RARE,          UIUtils.HexToColor("#007fff")},
            {Rarity.EPIC,          UIUtils.HexToColor("#ba00f9")},
            {Rarity.LEGENDARY,     UIUtils.HexToColor("#ff3807")},
            {Rarity.ANCIENT,       UIUtils.HexToColor("#e60101")}
        };
        
        // 'Strong' colors for items on a gemstones, like 'Artisan' or 'Troll'
        public static readonly Dictionary<Rarity, Color> Gemstone = new Dictionary<Rarity, Color>() {
            {Rarity.COMMON,        UIUtils.HexToColor("#50befb")},
            {Rarity.UNCOMMON,      UIUtils.HexToColor("#00e800")},
            {Rarity.RARE,          UIUtils.HexToColor("#0083ff")},
            {Rarity.EPIC,          UIUtils.HexToColor("#b700ff")},
            {Rarity.LEGENDARY,     UIUtils.HexToColor("#fc6200")},
            {Rarity.ANCIENT,       UIUtils.HexToColor("#e60101")}
        };
        
        /// <summary>
        /// Read only by name: GetRarityColors never returns this table, nor the two gemstone tables
        /// above.
        /// </summary>
        public static readonly Dictionary<Rarity, Color> TrophyItemGlow = new Dictionary<Rarity, Color>() {
            {Rarity.COMMON, UIUtils.HexToColor("#a6e4ff")},
            {Rarity.UNCOMMON, UIUtils.HexToColor("#b2ff67")},
            {Rarity.RARE, UIUtils.HexToColor("#83c2ff")},
            {Rarity.EPIC, UIUtils.HexToColor("#9a98ff")},
            {Rarity.LEGENDARY, UIUtils.HexToColor("#fdbf01")},
            {Rarity.ANCIENT, UIUtils.HexToColor("#e60101")},
        };

        /// <summary>
        /// This table is also outside GetRarityColors. ANCIENT uses the same hex value in both
        /// trophy tables and both gemstone tables.
        /// </summary>
        public static readonly Dictionary<Rarity, Color> TrophyItemGradient = new Dictionary<Rarity, Color>() {
            {Rarity.COMMON, UIUtils.HexToColor("#91c9e2")},
            {Rarity.UNCOMMON, UIUtils.HexToColor("#8bec0c")},
            {Rarity.RARE, UIUtils.HexToColor("#4aa3ff")},
            {Rarity.EPIC, UIUtils.HexToColor("#927bff")},
            {Rarity.LEGENDARY, UIUtils.HexToColor("#fd7d01")},
            {Rarity.ANCIENT, UIUtils.HexToColor("#e60101")},
        };

        /// <summary>
        /// Entries here run from ANCIENT down to COMMON while the tables above run upward;
        /// dictionary lookup ignores initialiser order, so either layout works.
        /// </summary>
        public static readonly Dictionary<Rarity, Color> TextOnDarkBg = new Dictionary<Rarity, Color>() {
            {Rarity.ANCIENT, UIUtils.HexToColor("#FD5757")},
            {Rarity.LEGENDARY, UIUtils.HexToColor("#fd9100")},
            {Rarity.EPIC, UIUtils.HexToColor("#af9fff")},
            {Rarity.RARE, UIUtils.HexToColor("#49a3ff")},
            {Rarity.UNCOMMON, UIUtils.HexToColor("#9ff332")},
            {Rarity.COMMON, UIUtils.HexToColor("#90caf5")},
        };

        /// <summary>
        /// Not reachable via GetRarityColors; it shares only its ANCIENT value with TextOnDarkBg.
        /// </summary>
        public static readonly Dictionary<Rarity, Color> TextOnWhiteBg = new Dictionary<Rarity, Color>() {
            {Rarity.ANCIENT, UIUtils.HexToColor("#FD5757")},
            {Rarity.LEGENDARY, UIUtils.HexToColor("#f07e0e")},
            {Rarity.EPIC, UIUtils.HexToColor("#8b75f0")},
            {Rarity.RARE, UIUtils.HexToColor("#2e94df")},
            {Rarity.UNCOMMON, UIUtils.HexToColor("#5cc400")},
            {Rarity.COMMON, UIUtils.HexToColor("#6a88a7")},
        };


        /// <summary>
        /// Returned for SlotColorType.Inventory. It matches RewardSlot, CraftSlot, QuestSlot and
        /// ResourcesSlot except for RARE, so a change meant for every slot type must be made in all
        /// five tables.
        /// </summary>
        public static readonly Dictionary<Rarity, Color> InventoryItem = new Dictionary<Rarity, Color>() {
            {Rarity.ANCIENT, UIUtils.HexToColor("#e60101")},
            {Rarity.LEGENDARY, UIUtils.HexToColor("#F07D0C")},
            {Rarity.EPIC, UIUtils.HexToColor("#AD9AFF")},
            {Rarity.RARE, UIUtils.HexToColor("#2181CA")},
            {Rarity.UNCOMMON, UIUtils.HexToColor("#86CC2B")},
            {Rarity.COMMON, UIUtils.HexToColor("#99D4EE")}
        };

        /// <summary>
        /// Returned for SlotColorType.Reward. It holds the same entries as CraftSlot, QuestSlot and
        /// ResourcesSlot, but each is a separate dictionary, so editing one leaves the others
        /// unchanged.
        /// </summary>
        public static readonly Dictionary<Rarity, Color> RewardSlot = new Dictionary<Rarity, Color>() {
            {Rarity.ANCIENT, UIUtils.HexToColor("#e60101")},
            {Rarity.LEGENDARY, UIUtils.HexToColor("#F07D0C")},
            {Rarity.EPIC, UIUtils.HexToColor("#AD9AFF")},
            {Rarity.RARE, UIUtils.HexToColor("#219EFF")},
            {Rarity.UNCOMMON, UIUtils.HexToColor("#86CC2B")},
            {Rarity.COMMON, UIUtils.HexToColor("#99D4EE")}
        };

        /// <summary>
        /// Returned for SlotColorType.Craft; it is edited independently of CraftTooltip.
        /// </summary>
        public static readonly Dictionary<Rarity, Color> CraftSlot = new Dictionary<Rarity, Color>() {
            {Rarity.ANCIENT, UIUtils.HexToColor("#e60101")},
            {Rarity.LEGENDARY, UIUtils.HexToColor("#F07D0C")},
            {Rarity.EPIC, UIUtils.HexToColor("#AD9AFF")},
            {Rarity.RARE, UIUtils.HexToColor("#219EFF")},
            {Rarity.UNCOMMON, UIUtils.HexToColor("#86CC2B")},
            {Rarity.COMMON, UIUtils.HexToColor("#99D4EE")}
        };

        /// <summary>
        /// Returned for SlotColorType.Quest.
        /// </summary>
        public static readonly Dictionary<Rarity, Color> QuestSlot = new Dictionary<Rarity, Color>() {
            {Rarity.ANCIENT, UIUtils.HexToColor("#e60101")},
            {Rarity.LEGENDARY, UIUtils.HexToColor("#F07D0C")},
            {Rarity.EPIC, UIUtils.HexToColor("#AD9AFF")},
            {Rarity.RARE, UIUtils.HexToColor("#219EFF")},
            {Rarity.UNCOMMON, UIUtils.HexToColor("#86CC2B")},
            {Rarity.COMMON, UIUtils.HexToColor("#99D4EE")}
        };

        /// <summary>
        /// Returned for SlotColorType.Resources.
        /// </summary>
        public static readonly Dictionary<Rarity, Color> ResourcesSlot = new Dictionary<Rarity, Color>() {
            {Rarity.ANCIENT, UIUtils.HexToColor("#e60101")},
            {Rarity.LEGENDARY, UIUtils.HexToColor("#F07D0C")},
            {Rarity.EPIC, UIUtils.HexToColor("#AD9AFF")},
            {Rarity.RARE, UIUtils.HexToColor("#219EFF")},
            {Rarity.UNCOMMON, UIUtils.HexToColor("#86CC2B")},
            {Rarity.COMMON, UIUtils.HexToColor("#99D4EE")}
        };

        /// <summary>
        /// Returned for SlotColorType.Chat; it is a separate dictionary from TextOnDarkBg, although
        /// both cover the same rarities.
        /// </summary>
        public static readonly Dictionary<Rarity, Color> Chat = new Dictionary<Rarity, Color>() {
            {Rarity.ANCIENT, UIUtils.HexToColor("#fe2424")},
            {Rarity.LEGENDARY, UIUtils.HexToColor("#FE9100")},
            {Rarity.EPIC, UIUtils.HexToColor("#AFA0FF")},
            {Rarity.RARE, UIUtils.HexToColor("#4AA3FF")},
            {Rarity.UNCOMMON, UIUtils.HexToColor("#A0F333")},
            {Rarity.COMMON, UIUtils.HexToColor("#91CAF5")}
        };

        /// <summary>
        /// Returned for SlotColorType.CraftTooltip. It shares its ANCIENT and COMMON values with
        /// CraftSlot but differs for the other four rarities.
        /// </summary>
        public static readonly Dictionary<Rarity, Color> CraftTooltip = new Dictionary<Rarity, Color>() {
            {Rarity.ANCIENT, UIUtils.HexToColor("#e60101")},
            {Rarity.LEGENDARY, UIUtils.HexToColor("#F07E0E")},
            {Rarity.EPIC, UIUtils.HexToColor("#897CCC")},
            {Rarity.RARE, UIUtils.HexToColor("#2182C9")},
            {Rarity.UNCOMMON, UIUtils.HexToColor("#53AE01")},
            {Rarity.COMMON, UIUtils.HexToColor("#99D4EE")}
        };

        /// <summary>
        /// Not selectable through GetRarityColors; callers index it directly by rarity.
        /// </summary>
        public static readonly Dictionary<Rarity, Color> SlotFlash = new Dictionary<Rarity, Color>() {
            {Rarity.ANCIENT, UIUtils.HexToColor("#ff9a9a")},
            {Rarity.LEGENDARY, UIUtils.HexToColor("#FFAE00")},
            {Rarity.EPIC, UIUtils.HexToColor("#D0C0FE")},
            {Rarity.RARE, UIUtils.HexToColor("#70D8FF")},
            {Rarity.UNCOMMON, UIUtils.HexToColor("#B5FD57")},
            {Rarity.COMMON, UIUtils.HexToColor("#BEFAFF")}
        };
    }
}
