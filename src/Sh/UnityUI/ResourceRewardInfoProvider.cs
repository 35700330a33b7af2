/*
 * Supplies reward-info view data for an amount of one resource type. The resource description is
 * cached at construction and drives the obtain-from list and the overriding title. Name and main
 * description are fetched again on each call. showValueCount switches between count mode and
 * obtain-from mode, and the slot back and icon scale come from the caller.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.Utils;
using Sh.Utils.Log;
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;

namespace Sh.UnityUI {
    public class ResourceRewardInfoProvider : IResourceInfoProvider
    {
        private readonly ResourceType _resourceType;
        private readonly int _value;
        private readonly ResourceDescription _resourceDescription;
        private readonly bool _showValueCount;
        private readonly SlotBackResource _slotBackResource;
        private readonly float _scale;

        /// <summary>
        /// Defaults give count mode, scale 1 and the convex slot back.
        /// </summary>
        public ResourceRewardInfoProvider(ResourceType resourceType, int count, bool showValueCount = true, float scale = 1f, SlotBackResource slotBackResource = SlotBackResource.Convex)
        {
            _scale = scale;
            _showValueCount = showValueCount;
            _slotBackResource = slotBackResource;
            _resourceType = resourceType;
            _resourceDescription = DataHelper.GetResourceDescription(_resourceType);
            _value = count;
        }

        /// <summary>
        /// Each obtain-from entry becomes a localized message paired with its how-to-get icon. An
        /// empty list gives an empty collection, not null.
        /// </summary>
        public ReadOnlyCollection<KeyValuePair<string, IIconApplier>> GetCustomDescriptionContent()
        {
            ReadOnlyCollection<ResourceDescription.Types.ObtainFrom> obtainFromList = _resourceDescription.ObtainFromList;
            List<KeyValuePair<string, IIconApplier>> list = new List<KeyValuePair<string, IIconApplier>>();
            foreach (ResourceDescription.Types.ObtainFrom item in obtainFromList) {
                string s = Localization.Get(item.Message);
                SimpleIconApplier simpleIconApplier = new SimpleIconApplier((Sprite)Main.Instance.SpriteStorages.CollectionHowToGetIcons.GetSprite(item.IconId));
                list.Add(new KeyValuePair<string, IIconApplier>(s, (IIconApplier)simpleIconApplier));
            }

            return new ReadOnlyCollection<KeyValuePair<string, IIconApplier>>(list);
        }

        public SlotBackResource GetSlotBackResource()
        {
            return _slotBackResource;
        }

        public string GetLocalizedName()
        {
            return Localization.Get(DataHelper.GetResourceDescription(_resourceType).Name);
        }

        public string GetLocalizedDescription()
        {
            // In obtain-from mode the overriding title is used, and in count mode the regular
            // description is used. Either empty key yields an empty string.
            string empty = (!_showValueCount)
                ? _resourceDescription.OverridedObtainFromTitle
                : DataHelper.GetResourceDescription(_resourceType).Description;
            if (string.IsNullOrEmpty(empty)) {
                return string.Empty;
            }
            return Localization.Get(empty);
        }

        public string GetSecondRowLocalizedDescription()
        {
            // The second row shows the overriding title in both modes, or nothing when it is
            // empty.
            string overridedObtainFromTitle = _resourceDescription.OverridedObtainFromTitle;
            if (string.IsNullOrEmpty(overridedObtainFromTitle)) {
                return string.Empty;
            }

            return Localization.Get(overridedObtainFromTitle);
        }

        public string GetFormattedCount()
        {
            return StringUtils.FormatInt(_value);
        }

        public string YouGetDescription()
        {
            // Unlike GetLocalizedDescription, this always uses the regular description and does
            // not check for an empty key.
            return Localization.Get(DataHelper.GetResourceDescription(_resourceType).Description);
        }

        public bool HasValuableCount()
        {
            // True only for a positive amount in count mode, so a hidden count of 10 still reports
            // false.
            return _value > 0 && _showValueCount;
        }

        public IIconApplier GetIcon()
        {
            SimpleIconApplier simpleIconApplier = new SimpleIconApplier((Sprite)Main.Instance.SpriteStorages.ResourceIcons.GetQuantityResourceSprite(_resourceType));
            return (IIconApplier)simpleIconApplier;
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
            Rarity? resourceRarity = DataHelper.GetResourceRarity(_resourceType);
            // Resources without rarity use the common color.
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
            // Replacement is requested exactly when the count is hidden.
            return !_showValueCount;
        }
    }
}
