/*
 * Base for news messages backed by a server notification. The reception time is the notification's
 * operation time, and the notification id is available to subclasses for applying the notification
 * and for building storage keys.
 */
using Sh.ServerInteraction;

namespace Sh.UnityUI.Dialogs.News.CustomNews
{
    public abstract class NotificationNewsMessage : CustomNewsMessage
    {
        private readonly Notification _notification;

        protected NotificationNewsMessage(Notification notification)
        {
            _notification = notification;
        }

        override public int ReceptionTime
        {
            get
            {
                return _notification.OperationTime;
            }
        }

        protected int GetNotificationId()
        {
            return _notification.Id;
        }
    }
}
