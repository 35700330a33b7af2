/*
 * Adapts a server notification about a portal rating top award into a news message. The
 * constructor reads the award extension from the notification and restores the read flag from
 * account-dependent shared data. A nonzero reward apply time counts as already claimed. Header,
 * text and reward list are looked up on each access from localization and portal settings keyed by
 * the award place. Expiry counts from the apply time when the extension has one, otherwise from
 * the notification time, and each case uses its own lifetime.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.News;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;

namespace Sh.News
{
    public class PortalTopAwardsNewsMessage : NotificationToNewsAdapter.INotificationMessage, INewsMessage
    {
        public PortalTopAwardsNewsMessage(Notification notification)
        {
            _notification = notification;
            _extension = _notification.GetExtension<PortalTopAwardNotification>(PortalTopAwardNotification.Ext);
            // The read state is kept across sessions under a key built from the notification type
            // and id.
            WasRead = SharedData.AccountDependent.LoadBool(WasReadSharedDataKey, false);
            RewardWasClaimed = _extension.ApplyRewardsTime > 0;
        }

        public int GetNotificationId()
        {
            return _notification.Id;
        }

        public int ReceptionTime
        {
            get
            {
                return _notification.OperationTime;
            }
        }

        public string LocalizedHeader
        {
            get
            {
                return Localization.Get("LID.NewsDialog.PortalMail.Title");
            }
        }

        public string LocalizedText
        {
            get
            {
                return Localization.Get("LID.NewsDialog.PortalMail.Message", _extension.Place);
            }
        }

        public IList<Reward> Rewards
        {
            get
            {
                // A new read-only list is built on every access, so two reads return different
                // objects.
                return DataHelper.Portal.GetRatingTopReward(_extension.Place).ToList().AsReadOnly();
            }
        }

        public bool RewardWasClaimed { get; private set; }

        public string Image
        {
            get
            {
                return string.Empty;
            }
        }

        public bool WasRead { get; private set; }

        public bool CanExpireByTime
        {
            get
            {
                return true;
            }
        }

        public string NpcImage
        {
            get
            {
                return "Trader";
            }
        }

        /// <summary>
        /// Valuable only while the rewards have not been applied.
        /// </summary>
        public bool IsValuable()
        {
            return _extension.ApplyRewardsTime == 0;
        }

        public bool IsExpired()
        {
            return GameTime.ServerTime > GetExpireNotificationTime();
        }

        public bool HasFacebookLink()
        {
            return false;
        }
        public void OpenFacebook()
        {

        }
        public bool HasVkLink()
        {
            return false;
        }
        public void OpenVk()
        {

        }

        /// <summary>
        /// Goes negative once the expire time has passed.
        /// </summary>
        public int GetLeftTimeToExpire()
        {
            return GetExpireNotificationTime() - GameTime.ServerTime;
        }

        public void SetWasRead()
        {
            WasRead = true;
            SharedData.AccountDependent.SaveBool(WasReadSharedDataKey, true);
        }

        /// <summary>
        /// If capacity is short, a yes/no dialog asks first. On yes, or with enough capacity, the
        /// message is applied and removed from news before the rewards are granted without a
        /// capacity check. Answering no leaves the message as it was.
        /// </summary>
        public void CollectRewards()
        {
            System.Action<bool> process = result =>
            {
                if (!result)
                {
                    return;
                }
                Main.Instance.Session.Notifications.News.ApplyAndRemoveMessage(this);
                RewardsManager.GiveWithoutCheck(Rewards);
            };
            if (!RewardsManager.EnoughCapacity(Rewards))
            {
                var dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
                dialog.InitYesNoDialog(Localization.Get("LID.Attention"), Localization.Get("LID.Achievement.Resources.Overflow"), Localization.Get("LID.Yes"), Localization.Get("LID.No"));
                dialog.OnYesNo += process;
            }
            else
            {
                process(true);
            }
        }

        private string WasReadSharedDataKey
        {
            get
            {
                // For a notification with id 42 the key is "portal_notification_", then its type,
                // then "_42".
                return string.Format("portal_notification_{0}_{1}", _notification.Type, _notification.Id);
            }
        }

        /// <summary>
        /// Example: apply time 1000 plus an applied-rewards lifetime of 500 gives 1500; without an
        /// apply time, the notification time plus the rewards lifetime is used.
        /// </summary>
        private int GetExpireNotificationTime()
        {
            return _extension.HasApplyRewardsTime ?
                _extension.ApplyRewardsTime + DataHelper.Portal.GetAppliedRewardsLifetime() :
                _notification.OperationTime + DataHelper.Portal.GetRewardsLifetime();
        }

        private readonly Notification _notification;
        private readonly PortalTopAwardNotification _extension;
    }
}
