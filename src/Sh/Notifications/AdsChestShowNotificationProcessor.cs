/*
 * Acknowledges an ad-chest-show notification by applying it, without reading its extension or
 * granting anything.
 */
#region using directives

using Sh.ServerInteraction;

#endregion

namespace Sh.Notifications
{
  public class AdsChestShowNotificationProcessor : INotificationProcessor
  {
    #region Public members

    public void Process(Notification notification)
    {
      NotificationCommand.Apply(notification.Id);
    }

    #endregion

    public void Dispose()
    {
    }
  }
}
