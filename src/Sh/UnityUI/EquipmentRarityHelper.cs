using Sh.Settings;
using Sh.Utils;
using UnityEngine;

namespace Sh.UnityUI
{
    /// <summary>
    /// The rarity tape of the equipment and rune info views: its colour and its text. The rarity
    /// name is the same for every slot and main stat.
    /// </summary>
    public static class EquipmentRarityHelper
    {
        private const string RarityLidPrefix = "LID.Equipment.Rarity.";

        public static Color GetTapeColor(Rarity rarity)
        {
            return RarityColors.RewardSlot[rarity];
        }

        public static string GetLocalizedRarityName(Rarity rarity, EquipmentType equipmentType, EquipmentMainStatType mainStatType)
        {
            return Localization.Get(RarityLidPrefix + rarity);
        }

        public static string GetLocalizedRuneRarityName(Rarity rarity)
        {
            return Localization.Get(RarityLidPrefix + rarity);
        }
    }
}
