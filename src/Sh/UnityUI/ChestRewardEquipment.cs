using Sh.Settings;
using UnityEngine;

namespace Sh.UnityUI
{
    /// <summary>
    /// Chest content view of equipment; it names the equipment's rarity for the info dialogs too.
    /// </summary>
    public class ChestRewardEquipment : MonoBehaviour
    {
        /// <summary>
        /// The localized name of equipment of that rarity, e.g. "Epic equipment".
        /// </summary>
        public static string GetLocalizedEquipmentDescription(Rarity rarity)
        {
            return Localization.Get("LID.Equipment.Rarity." + rarity);
        }
    }
}
