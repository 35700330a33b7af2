using Sh.ServerInteraction;

namespace Sh.Notifications {
    /// <summary>
    /// A present bought for real money was paid: the store purchase ends and the present is kept
    /// for sending.
    /// </summary>
    public class PresentPurchasedProcessor : INotificationProcessor {
        public void Process(Notification notification) {
            PresentPurchasedNotification data = notification.GetExtension(PresentPurchasedNotification.Ext);
            ShopManager.DiamondPurchaseCompleted(true);
            IPresentData present = DataHelper.Presents.GetPresent(data.PresentId);
            if (present != null) {
                Main.Instance.Session.Presents.AddReservedPresentInRuntime(new PresentData(present.ToProto()));
            }
            NotificationCommand.Apply(notification.Id);
        }

        public void Dispose() {
        }
    }
}
