/*
 * Describes a single resource from a lottery reward for the reward-info view. Only the first entry
 * of the reward's resource list is read, so the list must hold at least one entry and later
 * entries are ignored. Name, description and rarity color are looked up from resource data on each
 * call.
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
    public class ResourceLotteryRewardInfoProvider : IResourceInfoProvider
    {
        private readonly ResourcesReward _reward;
        private readonly ResourceType _resourceType;
        private readonly int _value;

        /// <summary>
        /// Type and amount are copied out once, so later changes to the reward do not affect this
        /// provider.
        /// </summary>
        public ResourceLotteryRewardInfoProvider(ResourcesReward reward)
        {
            _reward = reward;
            _resourceType = _reward.Resources.ValuesList[0].Type;
            _value = _reward.Resources.ValuesList[0].Value;
        }

        public ReadOnlyCollection<KeyValuePair<string, IIconApplier>> GetCustomDescriptionContent()
        {
            // Returning null tells callers there is no extra obtain-from content.
            return null;
        }

        public string GetLocalizedName()
        {
            return Localization.Get(DataHelper.GetResourceDescription(_resourceType).Name);
        }

        public string GetLocalizedDescription()
        {
            string description = DataHelper.GetResourceDescription(_resourceType).Description;
            // A missing description key yields an empty string instead of a localization lookup.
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
            // The count goes through StringUtils.FormatInt.
            return StringUtils.FormatInt(_value);
        }

        public string YouGetDescription()
        {
            return Localization.Get("LID.Got.Tooltip");
        }

        public bool HasValuableCount()
        {
            // Zero or negative amounts report no count worth showing.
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
            // Resources with no rarity fall back to the common color.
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
            // Always asks for the got-tooltip text to replace the default description.
            return true;
        }

        public SlotBackResource GetSlotBackResource()
        {
            return SlotBackResource.Convex;
        }
    }
}
