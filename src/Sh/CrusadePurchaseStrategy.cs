/*
 * Runs crusade-shop purchases. The shared resource check gets the good's TryPurchase as its
 * callback. When the check fails and the price holds more than diamonds, the crusade
 * not-enough-resources dialog is added. On success, the given action is wrapped in a
 * CrusadePurchaseAction, performed, and then reported to the good's shop.
 */
using Sh.UnityUI;

namespace Sh
{
    public class CrusadePurchaseStrategy : IPurchaseStrategy
    {
        public static readonly CrusadePurchaseStrategy Instance = new CrusadePurchaseStrategy();

        private static bool CanPerformPurchase(IShopGoodEntity shopGood)
        {
            return shopGood.CheckForHasEnoughResourcesAndShowDialogIfDiamonds(shopGood.TryPurchase);
        }
        
        public bool TryPerformPurchase(IShopGoodEntity shopGood, IPurchaseAction purchase)
        {
            var canPerformPurchase = CanPerformPurchase(shopGood);
            if (!canPerformPurchase)
            {
                // The crusade dialog is skipped for diamond-only prices, so only non-diamond
                // shortfalls reach it.
                if (!shopGood.PriceContainsOnlyDiamonds())
                {
                    Main.Instance.GuiManager.ShowDialog<CrusadeNotEnoughResourcesDialog>();
                }

                return false;
            }

            var crusadePurchaseAction = new CrusadePurchaseAction(shopGood, purchase);
            crusadePurchaseAction.Perform();
            // This runs after Perform has sent, applied and notified, so the shop learns of
            // completion last.
            shopGood.GetShop().PurchaseCompleted(shopGood);
            return true;
        }
    }
}
