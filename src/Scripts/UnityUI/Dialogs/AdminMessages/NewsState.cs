/*
 * Wraps one server admin message as an INewsMessage with no rewards and no expiry. Its read flag
 * is kept per account under a key built from the message id. The flag is loaded in the constructor
 * and saved the first time the message is marked read, so a message stays read in later sessions.
 * Header and text fall back to empty strings, and the two social links open through the platform's
 * URL handler.
 */
using System.Collections.Generic;
using Sh;
using Sh.News;
using Sh.Settings;
using Sh.UnityUI;
using UnityEngine;
using AdminMessage = Sh.ServerInteraction.AdminMessage;

namespace Scripts.UnityUI.Dialogs.AdminMessages
{
    /// <summary>
    /// A message, news or feature that the game's administration sent: the server's header, text,
    /// image and links, without rewards; read once shown.
    /// </summary>
    public class NewsState : INewsMessage
    {
        private readonly AdminMessage _message;
        private readonly int _receptionTime;
        private bool _wasRead;

        public NewsState(AdminMessage message)
        {
            _message = message;
            // The time the client got the message.
            _receptionTime = GameTime.ServerTime;
            // The key depends on the message id; an unset key reads false, so a new message starts
            // unread.
            _wasRead = SharedData.AccountDependent.LoadBool(WasReadSharedDataKey, false);
        }

        public int GetId()
        {
            return _message.Id;
        }

        public int ReceptionTime => _receptionTime;

        public string LocalizedHeader => _message.Header ?? string.Empty;

        public string LocalizedText => _message.Text ?? string.Empty;

        /// <summary>
        /// A new empty list on each call.
        /// </summary>
        public IList<Reward> Rewards => new List<Reward>();

        public bool RewardWasClaimed => false;

        public string Image => _message.Img;

        public bool WasRead => _wasRead;

        public bool CanExpireByTime => false;

        public string NpcImage => string.Empty;

        public string MessageBackPicture => string.Empty;

        private string WasReadSharedDataKey => "NewsState.wasRead_" + _message.Id;

        /// <summary>
        /// Only unread messages count as valuable.
        /// </summary>
        public bool IsValuable() => !_wasRead;

        public bool IsExpired() => false;

        public bool HasFacebookLink() => !string.IsNullOrEmpty(_message.FbLink);

        public void OpenFacebook()
        {
            Application.OpenURL(_message.FbLink);
        }

        public bool HasVkLink() => !string.IsNullOrEmpty(_message.VkLink);

        public void OpenVk()
        {
            Application.OpenURL(_message.VkLink);
        }

        /// <summary>
        /// The message never expires, so the time left is the largest int.
        /// </summary>
        public int GetLeftTimeToExpire() => int.MaxValue;

        public void SetWasRead()
        {
            // Saves only on the first change, so showing the message again writes nothing.
            if (!_wasRead)
                SharedData.AccountDependent.SaveBool(WasReadSharedDataKey, true);
            _wasRead = true;
        }

        /// <summary>
        /// An administration message has no rewards.
        /// </summary>
        public void CollectRewards()
        {
        }

        public INotificationMessageTrigger GetNotificationMessageTrigger()
        {
            return new NotificationMessageController.NewsTrigger(this);
        }

        public bool ShouldBeDisplayedInAdvancedContent() => false;

        public void OnRemove()
        {
        }

        /// <summary>
        /// Showing the message is what marks it read.
        /// </summary>
        public void OnShow()
        {
            SetWasRead();
        }
    }
}
