/*
 * Runs tourney-shop purchases. The tourney manager's shop availability is checked first, and an
 * unavailable shop shows its message. Next comes the resource check, with the good's TryPurchase
 * as callback; non-diamond shortfalls add the tourney not-enough-resources dialog. On success a
 * TourneyPurchaseAction is performed and completion reported to the shop.
 */
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Tourney;

namespace Sh
{
    public class TourneyPurchaseStrategy : IPurchaseStrategy
    {
        public static readonly TourneyPurchaseStrategy Instance = new TourneyPurchaseStrategy();

        private static bool CanPerformPurchase(IShopGoodEntity shopGood)
        {
            return shopGood.CheckForHasEnoughResourcesAndShowDialogIfDiamonds(shopGood.TryPurchase);
        }

        public bool TryPerformPurchase(IShopGoodEntity shopGood, IPurchaseAction purchase)
        {
            // Checked before resources, unlike the portal strategy, so a closed shop never reaches
            // the resource dialogs.
            if (!Main.Instance.Session.TourneyManager.IsShopAvailable())
            {
                Main.Instance.Session.TourneyManager.DisplayUnavailableMessage();
                return false;
            }

            var canPerformPurchase = CanPerformPurchase(shopGood);
            if (!canPerformPurchase)
            {
                // Diamond-only prices get no tourney dialog from this branch.
                if (!shopGood.PriceContainsOnlyDiamonds())
                {
                    Main.Instance.GuiManager.ShowDialog<TourneyNotEnoughResourcesDialog>();
                }
                return false;
            }

            var tourneyPurchaseAction = new TourneyPurchaseAction(shopGood, purchase);
            tourneyPurchaseAction.Perform();
            // Reported only after Perform has sent, applied and notified.
            shopGood.GetShop().PurchaseCompleted(shopGood);
            return true;
        }
    }
}
