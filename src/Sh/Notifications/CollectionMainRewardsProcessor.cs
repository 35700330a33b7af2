/*
 * Grants a collection set's main rewards, applies the notification, and then shows feedback. If
 * any reward is equipment, a message names its tier. When the set also has a full-reward unique
 * view, a unique item dialog is shown. Otherwise the generic reward display is used.
 */
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;

namespace Sh.Notifications
{
  public class CollectionMainRewardsProcessor : INotificationProcessor
  {
    private readonly NotificationsManager _notificationsManager;
    
    public CollectionMainRewardsProcessor(NotificationsManager notificationsManager)
    {
      _notificationsManager = notificationsManager;
    }
    
    public void Process(Notification notification)
    {
      var data = notification.GetExtension(CollectionMainRewardNotification.Ext);
      RewardsManager.GiveWithoutCheck(data.RewardsList);
      _notificationsManager.Apply(notification.Id);
      
      // With an empty reward list, nothing is displayed, although the grant and Apply calls above
      // have still run.
      if (data.RewardsList.Count > 0)
      {
        // Only the first equipment reward is considered for the message and the unique dialog.
        var first = data.RewardsList.FirstOrDefault(r => r.Type == Reward.Types.Type.EQUIPMENT_REWARD);

        if (first != null)
        {
          var equipmentReward = first.GetExtension(EquipmentReward.Ext);
          var tierId = equipmentReward.Equipment.TierId;
          var cardName = Localization.Get(DataHelper.EquipmentData.GetEquipmentTier(tierId).Name);
          Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Collections.MainReward.ReceivedMessage", cardName));

          var unique = DataHelper.Collections.GetSetById(data.SetId).GetFullRewardUniqueView();
          if (unique != null)
          {
            var uniqueItemDialog = Main.Instance.GuiManager.ShowDialog<UniqueItemDialog>();
            uniqueItemDialog.Init(first, unique);
            CollectionMainPrizeUniqueItemContent.Decorate(uniqueItemDialog, true);
            
            // Returning here skips the generic reward display, so only the unique item dialog
            // appears.
            return;
          }
        }
        
        // This is reached when there is no equipment reward or the set has no unique view. It
        // shows the list's first reward, which may not be the equipment reward.
        Rewards.RewardsHelper.ShowForReward(data.RewardsList.FirstOrDefault(), Rewards.ShowRewardDialogContext.CreateDefault());
      }
    }

    public void Dispose()
    {
    }
  }
}
