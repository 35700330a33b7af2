/*
 * Shows who donated whenever this notification arrives. The resource is credited only in our
 * normal location, and the notification is acknowledged in both cases.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;

namespace Sh.Notifications {
    public class DonateWasReceivedNotificationProcessor : INotificationProcessor {
        public void Process(Notification notification) {
            DonateWasReceivedNotification data =
                notification.GetExtension<DonateWasReceivedNotification>(DonateWasReceivedNotification.Ext);
            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.RequestResources.DonatedBy$1", data.Character.Name));
            // In any other location the message still shows and the notification is still applied,
            // but no resource is given.
            if (Game.IsOurNormalLocation()) {
                Reward resourcesReward = RewardsManager.CreateResourceReward(data.ReceivedResource);
                List<Reward> rewards = new List<Reward> {resourcesReward};
                RewardsManager.GiveWithoutCheck(rewards);
            }

            NotificationCommand.Apply(notification.Id);
        }

        public void Dispose() {
        }
    }
}
