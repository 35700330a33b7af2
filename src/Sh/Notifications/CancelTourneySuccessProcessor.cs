/*
 * Handles a successful tourney cancellation by showing a localized confirmation, refunding the
 * participation price as a reward when the game is in its normal location, and then applying the
 * notification.
 */
#region using directives

using Sh.Restrictions;
using Sh.ServerInteraction;

#endregion

namespace Sh.Notifications
{
  public class CancelTourneySuccessProcessor : INotificationProcessor
  {
    #region Public members

    public void Process(Notification notification)
    {
      Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Tourney.CancelSuccess"));
      // Outside that location the message is still shown and the notification is still applied,
      // but no refund is given.
      if (Game.IsOurNormalLocation())
      {
        var details = notification.GetExtension(CancelTourneySuccessNotification.Ext);
        var price = DataHelper.Tourney.GetParticipationPrice(details.ParticipationDetails);
        var reward = price.AsReward();
        
        RewardsManager.GiveWithoutCheck(new[] {reward});
      }

      NotificationCommand.Apply(notification.Id);      
    }

    #endregion

    public void Dispose()
    {
    }
  }
}
