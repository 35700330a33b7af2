using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Notifications {
    /// <summary>
    /// A paid diamond pack or a bonus from the server: ends the store purchase in progress and
    /// credits the diamonds or resources on our location (elsewhere they come with its next load).
    /// </summary>
    public class PaymentNotificationProcessor : INotificationProcessor {
        public void Process(Notification notification) {
            Resources resources = null;
            if (notification.Type == Notification.Types.NotificationType.DIAMOND_PAYMENT) {
                DiamondPaymentNotification data = notification.GetExtension(DiamondPaymentNotification.Ext);
                Diamond diamond = DataHelper.Diamonds.GetDiamond(data.DiamondId);
                resources = diamond != null ? diamond.Value : null;
                ShopManager.DiamondPurchaseCompleted(true);
            } else {
                BonusNotification data = notification.GetExtension(BonusNotification.Ext);
                resources = data.Resources;
            }

            if (resources != null && Game.IsOurNormalLocation()) {
                RewardsManager.GiveWithoutCheck(RewardsManager.CreateResourceReward(resources));
            }
            NotificationCommand.Apply(notification.Id);
        }

        public void Dispose() {
        }
    }
}
