/*
 * Handles an ad-watch notification by granting any attached rewards for that ad, applying the
 * notification, and then resetting the ad video manager's waiting state for the ad id.
 */
#region using directives

using Sh.Ad;
using Sh.ServerInteraction;

#endregion

namespace Sh.Notifications
{
  public class AdVideoNotificationProcessor : INotificationProcessor
  {
    #region Public members

    public void Process(Notification notification)
    {
      AdsWatchNotification ext = notification.GetExtension(AdsWatchNotification.Ext);
      if (!ext.RewardsNullOrEmpty)
      {
        AdvertisingVideoManager.GiveRewards(ext.Id, ext.RewardsList);
      }

      NotificationCommand.Apply(notification.Id);

      // This runs whether or not rewards were attached, so the waiting state is cleared in both
      // cases.
      Main.Instance.Session.AdVideoManager.ResetWaitingState(ext.Id);
    }

    #endregion

    public void Dispose()
    {
    }
  }
}
