/*
 * Runs portal-shop purchases. The resource check comes first, with the good's TryPurchase as its
 * callback; non-diamond shortfalls also get the portal not-enough-resources dialog. Next the
 * travel map's portal must report its shop available, or a localized event-ended message is shown.
 * Only then is a PortalPurchaseAction performed and completion reported to the shop.
 */
using Sh.UnityUI;
using Sh.UnityUI.Portal;
using Sh.Utils;

namespace Sh
{
    public class PortalPurchaseStrategy : IPurchaseStrategy
    {
        public static readonly PortalPurchaseStrategy Instance = new PortalPurchaseStrategy();

        private static bool CanPerformPurchase(IShopGoodEntity shopGood)
        {
            return shopGood.CheckForHasEnoughResourcesAndShowDialogIfDiamonds(shopGood.TryPurchase);
        }
        
        public bool TryPerformPurchase(IShopGoodEntity shopGood, IPurchaseAction purchase)
        {
            var canPerformPurchase = CanPerformPurchase(shopGood);
            if (!canPerformPurchase)
            {
                // No portal dialog is shown when the price consists only of diamonds.
                if (!shopGood.PriceContainsOnlyDiamonds())
                {
                    Main.Instance.GuiManager.ShowDialog<PortalNotEnoughResourcesDialog>();
                }
                return false;
            }

            // Availability is tested only after resources pass, so an ended event with too few
            // resources shows the resource dialog, not the ended message.
            if (!Main.Instance.Session.TravelMap.Portal.IsShopAvailable())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Portal.Event.Ended"));
                return false;
            }

            var portalPurchaseAction = new PortalPurchaseAction(shopGood, purchase);
            portalPurchaseAction.Perform();
            shopGood.GetShop().PurchaseCompleted(shopGood);
            return true;
        }
    }
}
