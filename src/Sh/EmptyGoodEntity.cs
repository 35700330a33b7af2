/*
 * Serves as a shared do-nothing shop good wherever an IShopGoodEntity is required but no real good
 * exists. Every query gives a neutral answer: no price, no shop, not visible, not buyable, an
 * Unknown type and the default category. Every action does nothing. Unlike BaseShopGoodEntity,
 * whose resource checks return true for a null price, the check methods here return false.
 */
using System;
using Sh.Rewards;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Portal;

namespace Sh
{
    public class EmptyGoodEntity : IShopGoodEntity
    {
        /// <summary>
        /// Created lazily on the first access to Instance, then shared by all callers.
        /// </summary>
        private static EmptyGoodEntity _instance;

        public static EmptyGoodEntity Instance
        {
            get { return _instance ?? (_instance = new EmptyGoodEntity()); }
        }

        public ShopGoodId GetId()
        {
            return EmptyShopGoodId.Instance;
        }

        public bool IsInCategory(CategoryType categoryType)
        {
            return false;
        }

        public ShopGoodContentType GetShopGoodType()
        {
            return ShopGoodContentType.Unknown;
        }

        public void HandleInfoButton()
        {
        }

        public CategoryType GetCategory()
        {
            // The default CategoryType value; it is not taken from any record.
            return default(CategoryType);
        }

        public string GetTutorialShopGoodObjectName()
        {
            // A fixed name, used in place of the category-and-id name that real goods build.
            return "empty_shop_good";
        }

        public ResourcesCollection GetPrice()
        {
            // Пустой товар не имеет цены
            return null;
        }

        public RealPurchase GetRealPurchase()
        {
            return null;
        }

        public int GetCount()
        {
            // Counts as one item even though nothing can be bought.
            return 1;
        }

        public bool IsVisibleGood()
        {
            return false;
        }

        public IShop GetShop()
        {
            return null;
        }

        public void TryPurchase()
        {
        }

        public IPurchaseInfoDialog TryPurchaseWithResult()
        {
            // No dialog is shown and nothing is bought, so callers get null just as when a real
            // good shows no dialog.
            return null;
        }

        public bool HasInfoButton()
        {
            return false;
        }

        public bool HasOwnInfoButtonHandler()
        {
            return false;
        }

        public bool HasMarkAsNewSeconds()
        {
            return false;
        }

        public int GetMarkAsNewSeconds()
        {
            return 0;
        }

        public bool CanBuy()
        {
            return false;
        }

        public bool PurchaseExpired()
        {
            return false;
        }

        public bool IsBestChoice()
        {
            return false;
        }

        public bool IsNewGood()
        {
            return false;
        }

        public int GetGroupId()
        {
            return 0;
        }

        public Rarity? GetFakeRarity()
        {
            return null;
        }

        public bool ContainsResources(ResourceType resourceType)
        {
            return false;
        }

        public bool PriceContainsOnlyDiamonds()
        {
            return false;
        }

        public bool CheckForHasEnoughResourcesAndShowDialog(Action onSuccess)
        {
            return false;
        }

        public bool CheckForHasEnoughResourcesAndShowDialogIfDiamonds(Action onSuccess)
        {
            return false;
        }

        public void PreparePortalPriceView(PortalShopGoodPriceView priceView)
        {
        }

        public bool LockedForSale()
        {
            return false;
        }

        public string GetLocalizedDiscount()
        {
            return null;
        }

        public bool CheckForHasEnoughResourcesAndShowDialog()
        {
            return false;
        }
    }
}
