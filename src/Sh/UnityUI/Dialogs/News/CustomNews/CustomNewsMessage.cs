/*
 * Base class for news entries built on the client. It gives fixed answers to most of INewsMessage:
 * no back picture, no social links, no NPC image, no expiry and no advanced content. Subclasses
 * supply the text, image, rewards, reception time, read marking and reward collection. Only
 * subclasses can set the read and claimed flags. Each instance makes its own news trigger when it
 * is constructed.
 */
using System;
using System.Collections.Generic;
using Sh.News;
using Sh.Settings;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.News.CustomNews
{
    public abstract class CustomNewsMessage : INewsMessage
    {
        private readonly INotificationMessageTrigger _notificationMessageTrigger;

        protected CustomNewsMessage()
        {
            // The trigger gets this object while the base constructor runs, before any derived
            // constructor has assigned its fields.
            _notificationMessageTrigger = new NotificationMessageController.NewsTrigger(this);
        }

        public abstract Type GetMessageType();

        public string MessageBackPicture
        {
            get
            {
                return string.Empty;
            }
        }

        public abstract string LocalizedHeader { get; }

        public abstract string LocalizedText { get; }

        public abstract IList<Reward> Rewards { get; }

        public bool RewardWasClaimed { get; protected set; }

        public abstract string Image { get; }

        public abstract int ReceptionTime { get; }

        public bool WasRead { get; protected set; }
        
        public INotificationMessageTrigger GetNotificationMessageTrigger()
        {
            return _notificationMessageTrigger;
        }

        /// <summary>
        /// IsExpired, GetLeftTimeToExpire and CanExpireByTime return false, 0 and false, so a
        /// message does not expire unless a subclass overrides them.
        /// </summary>
        virtual public bool IsExpired()
        {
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

        public abstract void SetWasRead();

        virtual public int GetLeftTimeToExpire()
        {
            return 0;
        }
        
        /// <summary>
        /// A message is valuable while it is unread, or while it has rewards that are not yet
        /// claimed. For example, read with 2 unclaimed rewards gives true, while read with 0
        /// rewards gives false. Rewards is read each time, and some subclasses build a new list on
        /// every read.
        /// </summary>
        virtual public bool IsValuable()
        {
            var hasRewards = Rewards.Count > 0 && !RewardWasClaimed;
            return !WasRead || hasRewards;
        }

        public abstract void CollectRewards();

        virtual public bool CanExpireByTime
        {
            get { return false; }
        }

        public string NpcImage
        {
            get { return null; }
        }

        public virtual bool ShouldBeDisplayedInAdvancedContent()
        {
            return false;
        }

        virtual public void OnRemove()
        {
        }

        virtual public void OnShow()
        {
            
        }
    }
}
