using Sh.ServerInteraction;

namespace Sh.Notifications {
    /// <summary>
    /// Rewards the server grants without a message: given at once, without effects.
    /// </summary>
    public class SilentServerRewardsProcessor : INotificationProcessor {
        public void Process(Notification notification) {
            SilentRewardsNotification data = notification.GetExtension(SilentRewardsNotification.Ext);
            RewardsManager.GiveWithoutCheck(data.RewardsList);
            NotificationCommand.Apply(notification.Id);
        }

        public void Dispose() {
        }
    }
}
