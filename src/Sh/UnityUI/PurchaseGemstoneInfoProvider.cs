/*
 * Supplies the info dialog with a random gemstone shop good. Name, description and count come from
 * the good, but the icon is one generic gemstone sprite whatever the good is. When the good has a
 * fake rarity, that rarity selects the background tint from the resources colour table.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.UnityUI.Dialogs.Components;
using Sh.Utils;
using UnityEngine;

namespace Sh.UnityUI
{
    public class PurchaseGemstoneInfoProvider : IResourceInfoProvider
    {
        private readonly RandomRewardGoodEntity _shopGood;

        public PurchaseGemstoneInfoProvider(RandomRewardGoodEntity shopGood)
        {
            _shopGood = shopGood;
        }

        public ReadOnlyCollection<KeyValuePair<string,IIconApplier>> GetCustomDescriptionContent()
        {
            return null;
        }
        
        public string GetLocalizedName()
        {
            return _shopGood.GetName();
        }
        
        public string GetLocalizedDescription()
        {
            return _shopGood.GetDescription();
        }
        
        public SlotBackResource GetSlotBackResource()
        {
            return SlotBackResource.Convex;
        }

        public string GetSecondRowLocalizedDescription()
        {
            return string.Empty;
        }
        
        /// <summary>
        /// Uses the same "x" prefix as the other purchase providers, so a count of 3 shows as "x3".
        /// </summary>
        public string GetFormattedCount()
        {
            return $"x{_shopGood.GetCount()}";
        }
        
        public string YouGetDescription()
        {
            return string.Empty;
        }

        /// <summary>
        /// Always true, so the count label stays visible even when the good's count is zero.
        /// </summary>
        public bool HasValuableCount()
        {
            return true;
        }
        
        public IIconApplier GetIcon()
        {
            return new SimpleIconApplier(Main.Instance.SpriteStorages.GenericGemstoneSprite);
        }
        
        public float GetIconScale()
        {
            return 1;
        }
        
        /// <summary>
        /// The tint is applied only when the good has a fake rarity; otherwise the prefab colour
        /// stays.
        /// </summary>
        public bool IsChangeColorNeeded()
        {
            return _shopGood.GetFakeRarity() != null;
        }
        
        public Color GetColor()
        {
            // With no fake rarity, the default Rarity value is used as the key, so the lookup
            // stays defined. RandomResourcesInfoDialog only calls this when a rarity is present.
            return RarityColors.GetRarityColors(SlotColorType.Resources)[_shopGood.GetFakeRarity() ?? default(Rarity)];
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
