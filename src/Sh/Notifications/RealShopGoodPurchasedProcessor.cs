using Sh.ServerInteraction;

namespace Sh.Notifications {
    /// <summary>
    /// A shop good bought for real money was paid: the good waiting for the store is completed.
    /// </summary>
    public class RealShopGoodPurchasedProcessor : INotificationProcessor {
        public void Process(Notification notification) {
            ShopManager.DiamondPurchaseCompleted(true);
            NotificationCommand.Apply(notification.Id);
        }

        public void Dispose() {
        }
    }
}
