/*
 * Grants the chest from a friends-gifts notification and acknowledges it. If the rating and
 * friends dialog is open, it then plays the gift animation with the same reward array.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;

namespace Sh.Notifications {
    public class FriendsGiftsRewardProcessor : INotificationProcessor {
        public void Process(Notification notification) { 
            FriendsGiftsRewardNotification data =
                notification.GetExtension<FriendsGiftsRewardNotification>(FriendsGiftsRewardNotification.Ext);
            var rewards = new[] {RewardsManager.CreateChestReward(data.ChestId)};
            RewardsManager.GiveWithoutCheck(rewards);
            NotificationCommand.Apply(notification.Id);
            // The animation runs only when that dialog is the active one.
            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<RatingAndFriendsDialog>(dialog => {
                dialog.PlayFriendGiftsRewardAnimation(rewards);
            });
        }

        public void Dispose() {
        }
    }
}
