using System;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Portal;

namespace Sh
{
    /// <summary>
    /// The shop good entity without its settings' types: what a shop, a button or a dialog sees
    /// of any good. BaseShopGoodEntity&lt;,&gt; fills it from the settings; each good says its
    /// content type, count and resources.
    /// </summary>
    public abstract class BaseShopGoodEntity : IShopGoodEntity
    {
        public abstract IShop GetShop();

        /// <summary>
        /// Performs the purchase when the shop and the good's purchase strategy allow it.
        /// </summary>
        public abstract bool TryCompletePurchase();

        public abstract void TryPurchase();
        public abstract IPurchaseInfoDialog TryPurchaseWithResult();
        public abstract bool HasInfoButton();
        public abstract bool HasOwnInfoButtonHandler();
        public abstract void HandleInfoButton();
        public abstract CategoryType GetCategory();
        public abstract ShopGoodContentType GetShopGoodType();
        public abstract string GetTutorialShopGoodObjectName();
        public abstract bool HasMarkAsNewSeconds();
        public abstract int GetMarkAsNewSeconds();
        public abstract ShopGoodId GetId();
        public abstract ResourcesCollection GetPrice();
        public abstract RealPurchase GetRealPurchase();
        public abstract int GetCount();
        public abstract bool IsVisibleGood();
        public abstract bool CanBuy();
        public abstract bool PurchaseExpired();
        public abstract bool IsBestChoice();
        public abstract bool IsNewGood();
        public abstract int GetGroupId();
        public abstract Rarity? GetFakeRarity();
        public abstract bool ContainsResources(ResourceType resourceType);
        public abstract bool PriceContainsOnlyDiamonds();
        public abstract bool CheckForHasEnoughResourcesAndShowDialog(Action onSuccess);
        public abstract bool CheckForHasEnoughResourcesAndShowDialogIfDiamonds(Action onSuccess);
        public abstract void PreparePortalPriceView(PortalShopGoodPriceView priceView);
        public abstract string GetLocalizedDiscount();

        public bool IsInCategory(CategoryType categoryType)
        {
            return GetCategory() == categoryType;
        }

        /// <summary>
        /// A good is locked while its shop is.
        /// </summary>
        public bool LockedForSale()
        {
            return GetShop().LockedForSale();
        }
    }
}
