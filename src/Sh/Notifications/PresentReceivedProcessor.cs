using Sh.ServerInteraction;

namespace Sh.Notifications {
    /// <summary>
    /// A present from another player: added to our presents as unseen; the notification is applied
    /// when the present is viewed.
    /// </summary>
    public class PresentReceivedProcessor : INotificationProcessor {
        public void Process(Notification notification) {
            PresentReceivedNotification data = notification.GetExtension(PresentReceivedNotification.Ext);
            IPresentData present = DataHelper.Presents.GetPresent(data.Present.PresentId);
            if (present == null) {
                Utils.Log.Logger.Error("PresentReceivedProcessor: unknown present " + data.Present.PresentId);
                NotificationCommand.Apply(notification.Id);
                return;
            }
            Main.Instance.Session.Presents.AddReceivedPresentFromNotification(new PresentData(present.ToProto(), data.Present), notification.Id);
        }

        public void Dispose() {
        }
    }
}
