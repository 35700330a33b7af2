/*
 * Wraps a collectors-pass reward notification as a news message. The constructor reads the
 * notification's extension, resolves the title, description and image through the matching
 * collection set, and restores the read flag from account-dependent shared data. CollectRewards
 * shows a message, grants the rewards and applies the notification through NotificationCommand. It
 * then marks the reward claimed and deletes the stored read flag.
 */
namespace Sh.UnityUI.Dialogs.News
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using ServerInteraction;
    using Settings;
    using Utils.Log;

    public class RewardForCollectorsPassMessage : AdvancedRewardsNewsMessage
    {
        private readonly ReadOnlyCollection<Reward> _rewards;
        private readonly NewsMessage _displaySettings;

        /// <summary>
        /// This constructor is private, so instances come only from Create.
        /// </summary>
        private RewardForCollectorsPassMessage(Notification notification) : base(notification)
        {
            var ext = notification.GetExtension<RewardForCollectorsPassNotification>(RewardForCollectorsPassNotification.Ext);
            // The display settings are resolved once here, so later changes to collection data do
            // not affect an existing instance.
            _displaySettings = GetDisplay(ext);
            _rewards = ext.RewardsList;
            // The claimed flag is not persisted: every new instance starts unclaimed, and only
            // CollectRewards sets it.
            RewardWasClaimed = false;
            WasRead = SharedData.AccountDependent.LoadBool(WasReadSharedDataKey, false);
        }

        private static NewsMessage GetDisplay(RewardForCollectorsPassNotification ext)
        {
            global::Sh.Collections.Data.CollectionSet set = DataHelper.Collections.GetSetById(ext.CollectionSetId);
            // When the set is missing, the default NewsMessage is returned, so the header, text
            // and image read its default fields instead of failing.
            if (set == null)
            {
                Logger.Error("RewardForCollectorsPassMessage.GetDisplay no data set");
                return NewsMessage.DefaultInstance;
            }

            return set.GetRewardNewsDisplayMessage(ext.Reason);
        }

        public static Sh.News.INewsMessage Create(Notification notification)
        {
            return new RewardForCollectorsPassMessage(notification);
        }

        public override string LocalizedHeader
        {
            get { return Localization.Get(_displaySettings.Title); }
        }

        public override string LocalizedText
        {
            get { return Localization.Get(_displaySettings.Description); }
        }

        public override IList<Reward> Rewards
        {
            get { return _rewards; }
        }

        public override string Image
        {
            get { return _displaySettings.Image; }
        }

        public override void SetWasRead()
        {
            // The flag is saved on every call, even when it was already true.
            WasRead = true;
            SharedData.AccountDependent.SaveBool(WasReadSharedDataKey, true);
        }

        public override void CollectRewards()
        {
            // A second call on the same instance only logs an error, so the rewards are not
            // granted twice.
            if (RewardWasClaimed)
            {
                Logger.Error("RewardForCollectorsPassMessage.CollectRewards already applied");
                return;
            }

            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Collections.CollectorsPass.RewardTaken"));
            RewardsManager.GiveWithoutCheck(Rewards);
            NotificationCommand.Apply(GetNotificationId());
            RewardWasClaimed = true;
            // The stored read flag is removed once the reward is claimed, because it is no longer
            // needed.
            SharedData.AccountDependent.Delete(WasReadSharedDataKey);
        }

        private string WasReadSharedDataKey
        {
            // The key includes the notification id, so each notification keeps its own read flag.
            get { return "RewardForCollectorsPassMessage.WasReadSharedDataKey_" + GetNotificationId(); }
        }
    }
}
