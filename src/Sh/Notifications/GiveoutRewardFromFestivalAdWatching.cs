/*
 * Passes the festival ad data to the session's festival and then acknowledges the notification.
 */
using Sh.ServerInteraction;

namespace Sh.Notifications {
    public class GiveoutRewardFromFestivalAdWatching : INotificationProcessor {
        public void Process(Notification notification) {
            var data = notification.GetExtension<ShowFestivalAdsNotification>(ShowFestivalAdsNotification.Ext);
            Main.Instance.Session.Festival.ProcessAdWatching(data);
            NotificationCommand.Apply(notification.Id);
        }

        public void Dispose() {
        }
    }
}
