/*
 * Handles server notifications one at a time and can be disposed.
 */
using Sh.ServerInteraction;

namespace Sh.Notifications
{
    public interface INotificationProcessor
    {
        void Process(Notification notification);
        void Dispose();
    }
}
