/*
 * Runs global-shop purchases in the same order as the crusade flow. The resource check gets the
 * good's TryPurchase as its callback. When it fails and the price holds more than diamonds, the
 * coop not-enough-resources dialog is added. On success, a GlobalShopPurchaseAction built with the
 * constructor's shop is performed, and completion is reported to the good's own shop.
 */
using Sh.Shop.Shops;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Coop;

namespace Sh
{
    public class GlobalShopPurchaseStrategy : IPurchaseStrategy
    {
        private readonly IGlobalShop _shop;

        public GlobalShopPurchaseStrategy(IGlobalShop shop)
        {
            _shop = shop;
        }
        
        private static bool CanPerformPurchase(IShopGoodEntity shopGood)
        {
            return shopGood.CheckForHasEnoughResourcesAndShowDialogIfDiamonds(shopGood.TryPurchase);
        }

        public bool TryPerformPurchase(IShopGoodEntity shopGood, IPurchaseAction purchase)
        {
            var canPerformPurchase = CanPerformPurchase(shopGood);
            if (!canPerformPurchase)
            {
                // Diamond-only shortfalls get no coop dialog from this branch.
                if (!shopGood.PriceContainsOnlyDiamonds())
                {
                    Main.Instance.GuiManager.ShowDialog<CoopNotEnoughResourcesDialog>();
                }

                return false;
            }

            // The request uses _shop for the shop id, while completion below is reported to
            // shopGood.GetShop().
            var purchaseAction = new GlobalShopPurchaseAction(_shop, shopGood, purchase);
            purchaseAction.Perform();
            shopGood.GetShop().PurchaseCompleted(shopGood);
            return true;
        }
    }
}
