/*
 * Turns a tourney notification into a news message. Its title, description and image come from the
 * supplied display settings, and its main and hero reward lists come from delegates called on
 * every access. CollectRewards grants both lists and then applies the notification. When there is
 * nothing to grant, OnShow applies the notification as soon as the message is shown.
 */
namespace Sh.UnityUI.Dialogs.News
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using ServerInteraction;
    using Settings;
    using Utils.Log;

    public class TourneyRewardsNewsMessage : AdvancedRewardsNewsMessage
    {
        /// <summary>
        /// The delegates are called on every read of Rewards or HeroRewards, so each read reflects
        /// whatever the delegate returns at that moment.
        /// </summary>
        public delegate ReadOnlyCollection<Reward> GetRewardsDelegate();

        private readonly NewsMessage _displaySettings;
        private readonly GetRewardsDelegate _getRewardsDelegate;
        private readonly GetRewardsDelegate _getHeroRewardsDelegate;

        public TourneyRewardsNewsMessage(Notification notification, NewsMessage displaySettings, GetRewardsDelegate getRewardsDelegate, GetRewardsDelegate getHeroRewardsDelegate)
            : base(notification)
        {
            _displaySettings = displaySettings;
            _getRewardsDelegate = getRewardsDelegate;
            _getHeroRewardsDelegate = getHeroRewardsDelegate;

            // The claimed state is not persisted, and each new instance starts unclaimed.
            RewardWasClaimed = false;
            WasRead = SharedData.AccountDependent.LoadBool(WasReadSharedDataKey, false);
        }

        public override string LocalizedHeader
        {
            get { return Localization.Get(_displaySettings.Title); }
        }

        public override string LocalizedText
        {
            get { return Localization.Get(_displaySettings.Description); }
        }

        public override string Image
        {
            get { return _displaySettings.Image; }
        }

        public override IList<Reward> Rewards
        {
            get { return _getRewardsDelegate(); }
        }

        public override IList<Reward> HeroRewards
        {
            get { return _getHeroRewardsDelegate(); }
        }

        public override void SetWasRead()
        {
            // The flag is written only on the first change to read.
            if (!WasRead)
            {
                SharedData.AccountDependent.SaveBool(WasReadSharedDataKey, true);
            }
            WasRead = true;
        }

        public override void CollectRewards()
        {
            // A repeated call on the same instance only logs an error, so neither reward list is
            // granted twice.
            if (RewardWasClaimed)
            {
                Logger.Error("TourneyRewardsNewsMessage.CollectRewards already applied");
                return;
            }

            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Tourney.News.RewardReceived"));
            RewardsManager.GiveWithoutCheck(Rewards);
            // Hero rewards are granted in the same step as the main rewards, and the notification
            // is applied only after both.
            RewardsManager.GiveWithoutCheck(HeroRewards);
            ApplyNotification();
        }

        private void ApplyNotification()
        {
            // This guard makes applying idempotent per instance, whether it is reached from
            // CollectRewards or from OnShow.
            if (RewardWasClaimed)
            {
                return;
            }

            NotificationCommand.Apply(GetNotificationId());
            RewardWasClaimed = true;
            // The read flag is removed once the notification is applied, because it is no longer
            // needed.
            SharedData.AccountDependent.Delete(WasReadSharedDataKey);
        }

        public override void OnShow()
        {
            base.OnShow();
            // When the main reward list is empty, the notification is applied on display and does
            // not wait for a claim. Hero rewards are not checked here.
            if (!Rewards.Any())
            {
                ApplyNotification();
            }
        }

        private string WasReadSharedDataKey
        {
            get { return "TourneyRewardsNewsMessage.WasReadSharedDataKey_" + GetNotificationId(); }
        }
    }
}
