/*
 * Reports a completed diamond purchase to the shop and passes the notification to the session's
 * offers.
 */
namespace Sh.Notifications {
    public class OfferPurchasedProcessor : INotificationProcessor {
        public void Process(Sh.ServerInteraction.Notification notification) {
            ShopManager.DiamondPurchaseCompleted(true);
            Main.Instance.Session.Offers.ProcessPurchased(notification);
        }

        public void Dispose() {
        }
    }
}
