/*
 * Supplies the info dialog with a diamond shop good. Name, description and count come from the
 * good, and the icon is the diamond quantity sprite. No tint, second row or share action is used.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;

namespace Sh.UnityUI
{
    public class PurchaseDiamondInfoProvider : IResourceInfoProvider
    {
        /// <summary>
        /// All text and the count are read from this entity on each call rather than cached.
        /// </summary>
        private readonly DiamondGoodEntity _shopGood;

        public PurchaseDiamondInfoProvider(DiamondGoodEntity shopGoodEntity)
        {
            _shopGood = shopGoodEntity;
        }
        
        public string GetLocalizedName()
        {
            return _shopGood.GetLocalizedName();
        }

        public ReadOnlyCollection<KeyValuePair<string,IIconApplier>> GetCustomDescriptionContent()
        {
            return null;
        }
        
        public SlotBackResource GetSlotBackResource()
        {
            return SlotBackResource.Convex;
        }
        
        public string GetSecondRowLocalizedDescription()
        {
            return string.Empty;
        }
        
        public string GetLocalizedDescription()
        {
            return _shopGood.GetLocalizedDescription();
        }
        
        public string GetFormattedCount()
        {
            // Prefixed with "x", so a count of 500 shows as "x500".
            return $"x{_shopGood.GetCount()}";
        }
        
        public string YouGetDescription()
        {
            return string.Empty;
        }
        
        /// <summary>
        /// A count of zero or less hides the count label in the dialog.
        /// </summary>
        public bool HasValuableCount()
        {
            return _shopGood.GetCount() > 0;
        }
        
        public IIconApplier GetIcon()
        {
            return new SimpleIconApplier(Main.Instance.SpriteStorages.ResourceIcons.GetQuantityResourceSprite(ResourceType.DIAMOND));
        }
        
        public float GetIconScale()
        {
            return 1;
        }

        public bool IsChangeColorNeeded()
        {
            return false;
        }

        public Color GetColor()
        {
            // The default Color is all zeros, which is transparent black.
            // RandomResourcesInfoDialog never applies it because IsChangeColorNeeded returns
            // false.
            return default(Color);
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
