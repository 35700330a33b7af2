/*
 * Supplies the info dialog with a random resources shop good. The general good entity gives the
 * name, description, second-row text and an optional list of obtain-from entries. The same entity,
 * viewed as RandomResourcesGood, gives the resource type, count range and icon. When the resource
 * type has a rarity, that rarity picks the background tint.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.UnityUI.Dialogs.Components;
using Sh.Utils;
using UnityEngine;

namespace Sh.UnityUI
{
    public class PurchaseResourceInfoProvider : IResourceInfoProvider
    {
        private readonly RandomRewardGoodEntity _randomRewardGood;
        /// <summary>
        /// The same object as _randomRewardGood, obtained through As at construction.
        /// </summary>
        private readonly RandomResourcesGood _randomResources;

        public PurchaseResourceInfoProvider(RandomRewardGoodEntity shopGoodEntity)
        {
            _randomRewardGood = shopGoodEntity;
            _randomResources = shopGoodEntity.As<RandomResourcesGood>();
        }
        
        /// <summary>
        /// Each obtain-from entry becomes a localized message paired with an icon looked up by its
        /// id in the how-to-get sprites, in source order. A null source returns null, so the dialog
        /// adds no rows; an empty source returns an empty collection.
        /// </summary>
        public ReadOnlyCollection<KeyValuePair<string,IIconApplier>> GetCustomDescriptionContent()
        {
            var obtainFrom = _randomRewardGood.GetObtainedFrom();
            if (obtainFrom == null) return null;

            var list = new List<KeyValuePair<string, IIconApplier>>();
            foreach (var descriptionObtain in obtainFrom)
            {
                var message = Localization.Get(descriptionObtain.Message);
                var icon = new SimpleIconApplier(Main.Instance.SpriteStorages.CollectionHowToGetIcons.GetSprite(descriptionObtain.IconId));
                list.Add(new KeyValuePair<string, IIconApplier>(message, icon));
            }
            return new ReadOnlyCollection<KeyValuePair<string, IIconApplier>>(list);
        }

        public string GetLocalizedName()
        {
            return _randomRewardGood.GetName();
        }

        public SlotBackResource GetSlotBackResource()
        {
            return SlotBackResource.Convex;
        }

        public string GetLocalizedDescription()
        {
            return _randomRewardGood.GetDescription();
        }
        
        /// <summary>
        /// Non-empty text here makes the dialog show the second description row and recolour the
        /// main description to match the "you get" label.
        /// </summary>
        public string GetSecondRowLocalizedDescription()
        {
            return _randomRewardGood.GetSecondLineDescription();
        }
        
        /// <summary>
        /// The range text comes already formatted from the good; only the "x" prefix is added here.
        /// </summary>
        public string GetFormattedCount()
        {
            return $"x{_randomResources.GetFormattedRangeCount()}";
        }

        public string YouGetDescription()
        {
            return string.Empty;
        }
        
        /// <summary>
        /// GetCount, not the range, decides whether the count label is shown.
        /// </summary>
        public bool HasValuableCount()
        {
            return _randomResources.GetCount() > 0;
        }
        
        public IIconApplier GetIcon()
        {
            return new SimpleIconApplier(Main.Instance.SpriteStorages.ResourceIcons.GetQuantityResourceSprite(_randomResources.GetResourceType()));
        }

        public float GetIconScale()
        {
            return 1;
        }
        
        public bool IsChangeColorNeeded()
        {
            return GetResourceRarity() != null;
        }

        public Color GetColor()
        {
            // With no rarity, default(Rarity) is used as the key. The dialog calls this only after
            // IsChangeColorNeeded has found a rarity.
            return RarityColors.GetRarityColors(SlotColorType.Resources)[GetResourceRarity() ?? default(Rarity)];
        }

        /// <summary>
        /// Looked up again on each call rather than cached.
        /// </summary>
        private Rarity? GetResourceRarity()
        {
            return DataHelper.GetResourceRarity(_randomResources.GetResourceType());
        }


        public bool HasShareButton()
        {
            return false;
        }

        public void HandleShareClick() { }

        public bool NeedReplaceGetDescription()
        {
            return false;
        }
    }
}
