using Sh.Settings;
using Sh.UnityUI;
using Sh.Utils;
using Sh.UnityUI.Portal;
using JetBrains.Annotations;

namespace Sh {
    public interface IShopGoodEntity {
        IShop GetShop();
        void TryPurchase();
        IPurchaseInfoDialog TryPurchaseWithResult();
        bool HasInfoButton();
        /// <summary>
        /// When true, HandleInfoButton supplies the behaviour for the info button.
        /// </summary>
        bool HasOwnInfoButtonHandler();
        void HandleInfoButton();
        CategoryType GetCategory();
        bool IsInCategory(CategoryType categoryType);
        ShopGoodContentType GetShopGoodType();
        string GetTutorialShopGoodObjectName();
        bool HasMarkAsNewSeconds();
        /// <summary>
        /// Check HasMarkAsNewSeconds first; this value only has meaning when it returns true.
        /// </summary>
        int GetMarkAsNewSeconds();
        ShopGoodId GetId();
        /// The resulting price can also include diamonds. If there is nothing to buy, return null.
        /// may include other price currencies besides coins
        ResourcesCollection GetPrice();
        /// Returns null if the shop item is not a server real purchase
        [CanBeNull] RealPurchase GetRealPurchase();
        int GetCount();
        bool IsVisibleGood();
        bool CanBuy();
        bool PurchaseExpired();
        bool IsBestChoice();
        bool IsNewGood();
        int GetGroupId();
        // if gem, rarity is "fake"
        Rarity? GetFakeRarity();
        bool ContainsResources(ResourceType resourceType);
        bool PriceContainsOnlyDiamonds();
        /// Checks for hasEnoughResources, otherwise — show dialog with "missing resources message"
        bool CheckForHasEnoughResourcesAndShowDialog(System.Action onSuccess);
        /// checks for hasEnoughResources (onlyDiamonds), otherwise — show dialog with "missing resources message"
        bool CheckForHasEnoughResourcesAndShowDialogIfDiamonds(System.Action onSuccess);
		void PreparePortalPriceView(PortalShopGoodPriceView priceView);
		bool LockedForSale();
		/// <summary>
		/// The annotation allows null, so check the result before showing any discount text.
		/// </summary>
		[CanBeNull] string GetLocalizedDiscount();
    }
}
