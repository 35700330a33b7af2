/*
 * Clan news messages built from a server notification and the related clan data. Whether a message
 * was read is stored per account under a key made from the notification's type and id. The
 * constructor loads that flag, SetWasRead saves it and OnRemove deletes it. A message can expire
 * only when a subclass makes CanExpireByTime true; its expiry moment is the notification's
 * operation time plus GetTimeToLive. These messages carry no rewards and no social links, so the
 * matching action members just log an error.
 */
using System;
using System.Collections.Generic;
using Sh.Clans;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.Utils;
using Log = Sh.Utils.Log;

namespace Sh.News
{
    public abstract class BaseClanNewsMessage : INewsMessage
    {
        public bool WasRead { get; private set; }

        private readonly Notification _notification;
        private readonly IClanData _clanData;
        private readonly INotificationMessageTrigger _notificationMessageTrigger;

        protected BaseClanNewsMessage(Notification notification, IClanData clanData)
        {
            _notification = notification;
            _clanData = clanData;

            // The key is built from _notification, so this load must stay after the field is
            // assigned above; moved earlier, it would throw on the null notification.
            WasRead = SharedData.AccountDependent.LoadBool(WasReadSharedDataKey, false);
            // The trigger receives this instance, so it is created once per message and handed out
            // unchanged by GetNotificationMessageTrigger.
            _notificationMessageTrigger = new NotificationMessageController.NewsTrigger(this);
        }

        public void SetWasRead()
        {
            WasRead = true;
            SharedData.AccountDependent.SaveBool(WasReadSharedDataKey, true);
        }

        public virtual bool CanExpireByTime
        {
            get { return false; }
        }

        public string NpcImage
        {
            get { return string.Empty; }
        }

        public string MessageBackPicture
        {
            get { return string.Empty; }
        }

        public int ReceptionTime
        {
            get { return _notification.OperationTime; }
        }

        public abstract string LocalizedHeader { get; }

        public abstract string LocalizedText { get; }

        public bool IsValuable()
        {
            // A message stays worth showing only while it is both unread and unexpired; reading it
            // or letting it expire makes it lose value.
            return !WasRead && !IsExpired();
        }

        public bool IsExpired()
        {
            // With CanExpireByTime false this is false whatever the time is. Example with it true:
            // OperationTime 1000, time to live 3600 and server time 4600 give 0 seconds left, and
            // 0 is not greater than 0, so the message is expired.
            return CanExpireByTime && !(GetLeftTimeToExpire() > 0);
        }

        public int GetLeftTimeToExpire()
        {
            // The result turns negative once the server time passes the expiry moment; callers get
            // seconds relative to GameTime.ServerTime.
            return GetExpireServerTime() - GameTime.ServerTime;
        }

        private int GetExpireServerTime()
        {
            return _notification.OperationTime + GetTimeToLive();
        }

        /// <summary>
        /// A subclass that enables CanExpireByTime without overriding this expires as soon as the
        /// server time reaches the operation time.
        /// </summary>
        protected virtual int GetTimeToLive() { return 0; }

        private string WasReadSharedDataKey
        {
            // Including the type keeps two notifications with the same id but different types from
            // sharing one read flag.
            get { return "clan_notification_" + _notification.Type + "_" + _notification.Id; }
        }

        public int GetNotificationId()
        {
            return _notification.Id;
        }

        public IClanData GetClanData()
        {
            return _clanData;
        }

        public INotificationMessageTrigger GetNotificationMessageTrigger()
        {
            return _notificationMessageTrigger;
        }

        /// <summary>
        /// One list instance is shared by every clan message and returned by Rewards, so it must
        /// stay empty.
        /// </summary>
        private static readonly IList<Reward> EmptyList = new List<Reward>();
        public IList<Reward> Rewards
        {
            get { return EmptyList; }
        }

        public bool RewardWasClaimed
        {
            // Reporting the reward as already claimed, with an empty list, keeps the UI from
            // offering any claim.
            get { return true; }
        }

        public string Image
        {
            get
            {
                Log.Logger.Error("BaseClanNewsMessage.Image should not be called");
                return string.Empty;
            }
        }

        public bool HasFacebookLink()
        {
            return false;
        }

        public void OpenFacebook()
        {
            Log.Logger.Error("BaseClanNewsMessage.OpenFacebook");
        }

        public bool HasVkLink()
        {
            return false;
        }

        public void OpenVk()
        {
            Log.Logger.Error("BaseClanNewsMessage.OpenVk");
        }

        public void CollectRewards()
        {
            Log.Logger.Error("BaseClanNewsMessage.CollectRewards");
        }

        public bool ShouldBeDisplayedInAdvancedContent()
        {
            return false;
        }

        public void OnRemove()
        {
            // Deletes the persisted read flag so the key does not outlive the message.
            SharedData.AccountDependent.Delete(WasReadSharedDataKey);
        }

        public void OnShow() {}
    }
}
