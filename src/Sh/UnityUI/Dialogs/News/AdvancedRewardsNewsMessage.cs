/*
 * Base for news messages that carry rewards and are shown in the advanced content area. It keeps
 * the server notification for the reception time and id, and these messages never expire.
 * Subclasses supply the header, text, image and rewards, and they decide how the read flag is
 * stored and how rewards are granted, writing WasRead and RewardWasClaimed through the protected
 * setters. IsValuable combines those two flags with the reward count.
 */
using System.Collections.Generic;
using Sh.News;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.UnityUI.Dialogs.News
{
    public abstract class AdvancedRewardsNewsMessage : INewsMessage
    {
        /// <summary>
        /// Not set here; each subclass sets it and decides whether it is stored anywhere.
        /// </summary>
        public bool RewardWasClaimed { get; protected set; }
        public bool WasRead { get; protected set; }

        private readonly Notification _notification;
        private readonly INotificationMessageTrigger _notificationMessageTrigger;

        public string MessageBackPicture
        {
            get { return string.Empty; }
        }

        protected AdvancedRewardsNewsMessage(Notification notification)
        {
            _notification = notification;
            _notificationMessageTrigger = new NotificationMessageController.NewsTrigger(this);
        }

        public INotificationMessageTrigger GetNotificationMessageTrigger()
        {
            return _notificationMessageTrigger;
        }

        public int ReceptionTime
        {
            get { return _notification.OperationTime; }
        }

        protected Notification GetNotification()
        {
            return _notification;
        }

        public abstract string LocalizedHeader { get; }
        public abstract string LocalizedText { get; }
        public abstract IList<Reward> Rewards { get; }
        public abstract string Image { get; }

        public bool IsExpired()
        {
            // These messages never expire, so GetLeftTimeToExpire returning 0 has no effect on
            // IsExpired.
            return false;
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
            return 0;
        }

        public bool IsValuable()
        {
            // Example: a read message with 2 unclaimed rewards is still valuable, while a read
            // message with no rewards, or with its rewards claimed, is not.
            bool hasRewardToClaim = Rewards.Count > 0 && !RewardWasClaimed;
            return !WasRead || hasRewardToClaim;
        }

        public bool CanExpireByTime
        {
            get { return false; }
        }

        public string NpcImage
        {
            // Returns null, not an empty string as the clan messages do, so callers must handle a
            // null image name.
            get { return null; }
        }

        public bool ShouldBeDisplayedInAdvancedContent()
        {
            // Returning true routes every reward message into the advanced content area.
            return true;
        }

        public void OnRemove()
        {
        }

        public abstract void SetWasRead();

        public virtual void OnShow()
        {
        }

        protected int GetNotificationId()
        {
            return _notification.Id;
        }

        public abstract void CollectRewards();

        public virtual IList<Reward> HeroRewards
        {
            // Returns a new empty list on every call unless overridden;
            // AdvancedRewardsNewsMessageContent adds a bonus slot for each entry.
            get { return new List<Reward>(); }
        }
    }
}
