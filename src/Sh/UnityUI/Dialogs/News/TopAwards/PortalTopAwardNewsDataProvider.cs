/*
 * Supplies portal top-award content to TopAwardsNewsMessage. It reads the player's place from the
 * TopAwardNotification extension, uses it for both the message text and the reward lookup in the
 * portal data, and stores the read flag under a key built from the notification's type and id.
 */
namespace Sh.UnityUI.Dialogs.News.TopAwards
{
    using System.Collections.Generic;
    using ServerInteraction;
    using Settings;

    public class PortalTopAwardNewsDataProvider : ITopAwardNewsDataProvider
    {
        private readonly Notification _notification;
        private readonly TopAwardNotification _extension;

        public PortalTopAwardNewsDataProvider(Notification notification)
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
            // The key uses the enum name and the id, for example
            // "portal_notification_PORTAL_TOP_AWARD_42".
            get { return string.Format("portal_notification_{0}_{1}", _notification.Type, _notification.Id); }
        }

        public string LocalizedHeader
        {
            get { return Localization.Get("LID.NewsDialog.PortalMail.Title"); }
        }

        public string LocalizedText
        {
            get { return Localization.Get("LID.NewsDialog.PortalMail.Message", _extension.Place); }
        }

        public IList<Reward> Rewards
        {
            // The reward list is looked up again by place on every read.
            get { return DataHelper.Portal.GetRatingTopReward(_extension.Place); }
        }

        public string NpcImage
        {
            get { return "Trader"; }
        }

        public int ExpireNotificationTime
        {
            get
            {
                // Once rewards are applied, expiry is the apply time plus the applied-rewards
                // lifetime; otherwise it is the operation time plus the rewards lifetime. For
                // example, an operation time of 500 plus a lifetime of 1000 gives 1500.
                return _extension.HasApplyRewardsTime
                    ? _extension.ApplyRewardsTime + DataHelper.Portal.GetAppliedRewardsLifetime()
                    : _notification.OperationTime + DataHelper.Portal.GetRewardsLifetime();
            }
        }

        public string MessageBackPicture
        {
            get { return string.Empty; }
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
