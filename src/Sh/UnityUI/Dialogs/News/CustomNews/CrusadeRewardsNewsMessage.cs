/*
 * Presents a crusade reward notification as a news entry. Each read of Rewards builds a new list
 * from the server rewards and passes it to the festival helper. The read flag is kept per account
 * under a key built from the notification id. Collecting grants the rewards, refreshes the main
 * screen's resources when that screen exists, applies the notification, marks the message claimed
 * and deletes the key. It then opens a chest dialog with the same list of rewards.
 */
using System;
using System.Collections.Generic;
using Sh.News;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Screens;
using Sh.Utils.Log;
using Festival = Sh.Settings.Festival;

namespace Sh.UnityUI.Dialogs.News.CustomNews
{
    public class CrusadeRewardsNewsMessage : NotificationNewsMessage
    {
        private readonly CrusadeRewardNotification _crusadeReward;

        public CrusadeRewardsNewsMessage(Notification notification, CrusadeRewardNotification crusadeReward)
            : base(notification)
        {
            _crusadeReward = crusadeReward;
            RewardWasClaimed = false;
            WasRead = SharedData.AccountDependent.LoadBool(WasReadSharedDataKey);
        }
        
        public override string LocalizedHeader
        {
            get { return Localization.Get("LID.Crusade.News.Reward.Title"); }
        }

        public override string LocalizedText 
        {
            get { return string.Empty; }
        }

        public override string Image
        {
            get { return null; }
        }

        public override IList<Reward> Rewards
        {
            get
            {
                return CreateRewards();
            }
        }

        /// <summary>
        /// A new list is built on every call, so callers can change it freely. The festival helper
        /// decides on its own whether to add festival rewards.
        /// </summary>
        private IList<Reward> CreateRewards()
        {
            var rewards = new List<Reward>();

            foreach (var reward in _crusadeReward.RewardsList)
            {
                rewards.Add(reward);
            }

            Festival.AddFestivalRewardsToListIfNeeded(rewards, _crusadeReward.FestivalRewardsList);

            return rewards;
        }

        private string WasReadSharedDataKey
        {
            get { return "CrusadeRewardNewsMessage.WasReadSharedDataKey_" + GetNotificationId(); }
        }

        override public void SetWasRead()
        {
            if (!WasRead)
            {
                SharedData.AccountDependent.SaveBool(WasReadSharedDataKey, true);
            }

            WasRead = true;
        }

        override public void CollectRewards()
        {
            if (RewardWasClaimed)
            {
                Logger.Error("CrusadeRewardNewsMessage.CollectRewards already applied");
                return;
            }

            // Rewards is read once into a local variable, so the granted rewards and the ones
            // shown in the chest dialog are the same list.
            var rewards = Rewards;
            RewardsManager.GiveWithoutCheck(rewards);
            // The refresh is forced only when the main screen is present, so the resources it
            // displays include what was just granted.
            if (Main.Instance.ScreenManager.HasScreen<MainScreen>())
            {
                var mainScreen = Main.Instance.ScreenManager.GetScreen<MainScreen>();
                mainScreen.ForceUpdateResources();
            }
            
            NotificationCommand.Apply(GetNotificationId());
            RewardWasClaimed = true;
            SharedData.AccountDependent.Delete(WasReadSharedDataKey);
            
            // The chest dialog opens only after the notification is applied and the message is
            // marked claimed. The null check covers ShowDialog returning nothing.
            var openChestDialog = Main.Instance.GuiManager.ShowDialog<OpenChestDialog>();
            if (openChestDialog != null)
            {
                openChestDialog.Init("Chest_Kraken", "HC_Chest_Sources_Open", rewards);
            }
        }
        
        override public Type GetMessageType()
        {
            return typeof(CrusadeRewardNewsMessageContent);
        }
    }
}
