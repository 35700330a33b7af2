/*
 * Describes a single resource from a present reward for the reward-info view, matching the lottery
 * provider except for its receiving text. The type and amount come from the first entry of the
 * reward's resource list, so at least one entry is required and the rest are ignored.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.Utils;
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;
using Sh.ServerInteraction;

namespace Sh.UnityUI {
    public class ResourcePresentRewardInfoProvider : IResourceInfoProvider
    {
        private readonly ResourcesReward _reward;
        private readonly ResourceType _resourceType;
        private readonly int _value;

        /// <summary>
        /// The type and amount are read once here and stay fixed.
        /// </summary>
        public ResourcePresentRewardInfoProvider(ResourcesReward reward)
        {
            _reward = reward;
            _resourceType = _reward.Resources.ValuesList[0].Type;
            _value = _reward.Resources.ValuesList[0].Value;
        }

        public ReadOnlyCollection<KeyValuePair<string, IIconApplier>> GetCustomDescriptionContent()
        {
            // Null signals that there is no obtain-from list for presents.
            return null;
        }

        public string GetLocalizedName()
        {
            return Localization.Get(DataHelper.GetResourceDescription(_resourceType).Name);
        }

        public string GetLocalizedDescription()
        {
            string description = DataHelper.GetResourceDescription(_resourceType).Description;
            // A resource with no description key shows an empty line.
            if (string.IsNullOrEmpty(description)) {
                return string.Empty;
            }

            return Localization.Get(description);
        }

        public string GetSecondRowLocalizedDescription()
        {
            return string.Empty;
        }

        public string GetFormattedCount()
        {
            // The amount is formatted with StringUtils.FormatInt.
            return StringUtils.FormatInt(_value);
        }

        public string YouGetDescription()
        {
            // The present-specific "getting" tooltip text, used because NeedReplaceGetDescription
            // returns true.
            return Localization.Get("LID.Present.Tooltip.Getting");
        }

        public bool HasValuableCount()
        {
            // A count is shown only for positive amounts.
            return _value > 0;
        }

        public IIconApplier GetIcon()
        {
            SimpleIconApplier simpleIconApplier = new SimpleIconApplier((Sprite)Main.Instance.SpriteStorages.ResourceIcons.GetQuantityResourceSprite(_resourceType));
            return (IIconApplier)simpleIconApplier;
        }

        public float GetIconScale()
        {
            return 1f;
        }

        public bool IsChangeColorNeeded()
        {
            return false;
        }

        public Color GetColor()
        {
            Rarity? resourceRarity = DataHelper.GetResourceRarity(_resourceType);
            // A resource without rarity is colored as common.
            Rarity rarity = ((!resourceRarity.HasValue) ? Rarity.COMMON : resourceRarity.Value);
            return RarityColors.InventoryItem[rarity];
        }

        public bool HasShareButton()
        {
            return false;
        }

        public void HandleShareClick()
        {
        }

        public bool NeedReplaceGetDescription()
        {
            return true;
        }

        public SlotBackResource GetSlotBackResource()
        {
            return SlotBackResource.Convex;
        }
    }
}
