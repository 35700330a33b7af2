/*
 * Supplies crusade top-award content to TopAwardsNewsMessage. It reads the player's place from the
 * notification's TopAwardNotification extension and looks up rewards and lifetimes in the crusade
 * data. The read flag lives in account-dependent shared data under a key built from the
 * notification's type and id.
 */
namespace Sh.UnityUI.Dialogs.News.TopAwards
{
    using System.Collections.Generic;
    using ServerInteraction;
    using Settings;

    public class CrusadeTopAwardNewsDataProvider : ITopAwardNewsDataProvider
    {
        private readonly Notification _notification;
        private readonly TopAwardNotification _extension;

        public CrusadeTopAwardNewsDataProvider(Notification notification)
        {
            _notification = notification;
            _extension = notification.GetExtension<TopAwardNotification>(TopAwardNotification.Ext);
        }

        public bool MessageWasRead
        {
            get { return SharedData.AccountDependent.LoadBool(WasReadSharedDataKey, false); }
        }

        public string WasReadSharedDataKey
        {
            // Enum values format by name, so type CRUSADE_TOP_AWARD with id 42 gives
            // "crusade_notification_CRUSADE_TOP_AWARD_42".
            get { return string.Format("crusade_notification_{0}_{1}", _notification.Type, _notification.Id); }
        }

        public string LocalizedHeader
        {
            get { return Localization.Get("LID.NewsDialog.CrusadeMail.Title"); }
        }

        public string LocalizedText
        {
            get { return Localization.Get("LID.NewsDialog.CrusadeMail.Message", _extension.Place); }
        }

        public IList<Reward> Rewards
        {
            // The reward list is looked up again by place on every read.
            get { return DataHelper.Crusade.GetRatingTopReward(_extension.Place); }
        }

        public string NpcImage
        {
            get { return "pirats"; }
        }

        public int ExpireNotificationTime
        {
            get
            {
                // After rewards are applied, the applied-rewards lifetime counts from the apply
                // time; before that, the rewards lifetime counts from the operation time. For
                // example, apply time 1000 plus a lifetime of 86400 gives 87400.
                return _extension.HasApplyRewardsTime
                    ? _extension.ApplyRewardsTime + DataHelper.Crusade.GetAppliedRewardsLifetime()
                    : _notification.OperationTime + DataHelper.Crusade.GetRewardsLifetime();
            }
        }

        public string MessageBackPicture
        {
            get { return "CrusadeMap"; }
        }

        public int ApplyRewardsTime
        {
            get { return _extension.ApplyRewardsTime; }
        }

        public bool HasAdvancedRewards
        {
            get { return false; }
        }

        public string Image
        {
            get { return string.Empty; }
        }
    }
}
