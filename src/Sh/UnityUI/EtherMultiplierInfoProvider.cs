/*
 * Supplies the info dialog with an ether multiplier reward. The percentage given to the
 * constructor becomes a whole multiplier, shown both as an "x" count and, wrapped in a colour tag,
 * inside the localized description. The provider asks the dialog to replace the "you get" label
 * with its own text, leaves the background colour unchanged and has no share action.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;

namespace Sh.UnityUI
{
    public class EtherMultiplierInfoProvider : IResourceInfoProvider
    {
        private readonly int _value;
        /// <summary>
        /// Icon scale chosen by the caller, 1 by default.
        /// </summary>
        private float _scale;

        public EtherMultiplierInfoProvider(int percentValue, float scale = 1.0f)
        {
            _scale = scale;
            // Integer division: 200 gives 2, 250 also gives 2 because the remainder is dropped,
            // and anything under 100 gives 0.
            _value = percentValue / 100;            
        }
        
        public ReadOnlyCollection<KeyValuePair<string, IIconApplier>> GetCustomDescriptionContent()
        {
            return null;
        }
        
        public string GetLocalizedName()
        {
            return Localization.Get("LID.ResourceType.Ether.Multiplier.Name");
        }
        
        public string GetLocalizedDescription()
        {
            // A rich-text colour tag makes the multiplier stand out inside the localized sentence,
            // where it is passed as the format argument.
            var highlightedValue = string.Format("<color=#FFFC35FF>{0}</color>",_value);
            var description = Localization.Get("LID.ResourceType.Ether.Multiplier.Description", highlightedValue);
            return string.IsNullOrEmpty(description) ? string.Empty : Localization.Get(description);
        }
        
        public string GetSecondRowLocalizedDescription()
        {
            return string.Empty;
        }
        
        public string GetFormattedCount()
        {
            // A multiplier of 3 shows as "x3".
            return $"x{_value}";
        }
        
        public string YouGetDescription()
        {
            return Localization.Get("LID.ResourceType.Ether.Multiplier.YouGetDescription");
        }

        /// <summary>
        /// Always true, so the dialog always shows the "x" count, even when the multiplier is 0.
        /// </summary>
        public bool HasValuableCount()
        {
            return true;
        }

        public SlotBackResource GetSlotBackResource()
        {
            return SlotBackResource.Convex;
        }

        public IIconApplier GetIcon()
        {
            return new SimpleIconApplier(Main.Instance.SpriteStorages.CollectionHowToGetIcons.GetSprite("shopEtherModifier"));
        }

        public float GetIconScale()
        {
            return _scale;
        }

        public bool IsChangeColorNeeded()
        {
            return false;
        }

        public Color GetColor()
        {
            // RandomResourcesInfoDialog reads this colour only when IsChangeColorNeeded is true,
            // which it never is here.
            var rarity = Rarity.COMMON;
            return Utils.RarityColors.InventoryItem[rarity];
        }

        public bool HasShareButton()
        {
            return false;
        }

        public void HandleShareClick() { }

        /// <summary>
        /// Returning true makes RandomResourcesInfoDialog put YouGetDescription into its "you get"
        /// label and skip the second description row.
        /// </summary>
        public bool NeedReplaceGetDescription()
        {
            return true;
        }
    }
}
