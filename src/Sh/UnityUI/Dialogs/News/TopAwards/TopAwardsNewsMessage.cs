/*
 * Presents crusade, portal and festival top-award notifications as a single news message type. The
 * constructor picks a provider by notification type, and nearly all content, the read-flag key and
 * the expiry time are delegated to that provider. A positive ApplyRewardsTime means the reward is
 * already claimed, and such a message also counts as read. CollectRewards checks reward capacity
 * and either grants the rewards at once or first asks the player in a yes/no dialog.
 */
namespace Sh.UnityUI.Dialogs.News.TopAwards
{
    using System.Collections.Generic;
    using GuiSystem;
    using ServerInteraction;
    using Settings;
    using Utils.Log;

    public class TopAwardsNewsMessage : Sh.News.INewsMessage
    {
        private readonly Notification _notification;
        private readonly INotificationMessageTrigger _notificationMessageTrigger;
        private readonly ITopAwardNewsDataProvider _provider;

        public TopAwardsNewsMessage(Notification notification)
        {
            _notification = notification;
            // The provider must exist before the lines below, because they read ApplyRewardsTime
            // and the stored read flag through it.
            _provider = CreateProvider();

            // A nonzero apply time means the rewards were already applied. Such a message starts
            // claimed and read without checking the stored flag.
            RewardWasClaimed = _provider.ApplyRewardsTime > 0;
            WasRead = RewardWasClaimed || _provider.MessageWasRead;
            // The trigger is created last and receives this fully set-up message.
            _notificationMessageTrigger = new NotificationMessageController.NewsTrigger(this);
        }

        private ITopAwardNewsDataProvider CreateProvider()
        {
            // Any other notification type is logged and yields no provider.
            switch (_notification.Type)
            {
                case Notification.Types.NotificationType.CRUSADE_TOP_AWARD:
                    return new CrusadeTopAwardNewsDataProvider(_notification);
                case Notification.Types.NotificationType.PORTAL_TOP_AWARD:
                    return new PortalTopAwardNewsDataProvider(_notification);
                case Notification.Types.NotificationType.FESTIVAL_TOP_AWARD:
                    return new FestivalTopAwardNewsDataProvider(_notification);
                default:
                    Logger.Error("Unexpected notification type for topAwardsNewsMessage " + _notification.Type);
                    break;
            }

            return null;
        }

        public int ReceptionTime
        {
            get { return _notification.OperationTime; }
        }

        public string LocalizedHeader
        {
            get { return _provider.LocalizedHeader; }
        }

        public string LocalizedText
        {
            get { return _provider.LocalizedText; }
        }

        public IList<Reward> Rewards
        {
            get { return _provider.Rewards; }
        }

        public bool RewardWasClaimed { get; private set; }

        public string Image
        {
            get { return _provider.Image; }
        }

        public bool WasRead { get; private set; }

        public bool CanExpireByTime
        {
            get { return true; }
        }

        public string NpcImage
        {
            get { return _provider.NpcImage; }
        }

        public bool IsValuable()
        {
            // The message counts as valuable only while its rewards have not been applied.
            return _provider.ApplyRewardsTime == 0;
        }

        public bool IsExpired()
        {
            // The comparison is strict: at exactly the expiry time the message is not yet expired,
            // and GetLeftTimeToExpire returns 0.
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

        public int GetLeftTimeToExpire()
        {
            // This turns negative once the expiry time has passed. For example, expiry 1500 at
            // server time 1600 gives -100.
            return GetExpireNotificationTime() - GameTime.ServerTime;
        }

        public void SetWasRead()
        {
            // The flag is written only on the first change to read, which avoids repeated
            // shared-data writes.
            if (!WasRead)
            {
                SharedData.AccountDependent.SaveBool(_provider.WasReadSharedDataKey, true);
            }

            WasRead = true;
        }

        public void CollectRewards()
        {
            // A No answer does nothing. A Yes answer applies and removes the message through the
            // session first, then grants the rewards.
            System.Action<bool> onYes = result =>
            {
                if (!result)
                {
                    return;
                }

                Main.Instance.Session.Notifications.ApplyAndRemoveMessage(this, _notification.Id);
                RewardsManager.GiveWithoutCheck(Rewards);
            };
            // With enough capacity, the rewards are given straight away with no dialog.
            if (RewardsManager.EnoughCapacity(Rewards))
            {
                onYes(true);
            }
            else
            {
                SimpleDialog dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
                dialog.InitYesNoDialog(Localization.Get("LID.Attention"), Localization.Get("LID.Achievement.Resources.Overflow"), Localization.Get("LID.Yes"), Localization.Get("LID.No"));
                // When capacity is short, the rewards are granted only when the dialog reports
                // Yes, because granting them overflows resources.
                dialog.OnYesNo += onYes;
            }
        }

        public INotificationMessageTrigger GetNotificationMessageTrigger()
        {
            return _notificationMessageTrigger;
        }

        public bool ShouldBeDisplayedInAdvancedContent()
        {
            return _provider.HasAdvancedRewards;
        }

        public void OnRemove()
        {
            // The stored read flag is dropped once the message is removed, so it does not stay in
            // shared data.
            SharedData.AccountDependent.Delete(_provider.WasReadSharedDataKey);
        }

        public void OnShow()
        {
        }

        private int GetExpireNotificationTime()
        {
            return _provider.ExpireNotificationTime;
        }

        public string MessageBackPicture
        {
            get { return _provider.MessageBackPicture; }
        }
    }
}
