using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.Settings;
using Sh.UnityUI;

namespace Sh.News
{
    /// <summary>
    /// One message in the news list, possibly carrying rewards and social links.
    /// </summary>
    public interface INewsMessage
    {
        /// <summary>
        /// Time the message arrived, used together with expiry checks.
        /// </summary>
        int ReceptionTime { get; }
        [NotNull]
        string LocalizedHeader { get; }
        [NotNull]
        string LocalizedText { get; }
        /// <summary>
        /// Never null; a message without rewards has an empty list.
        /// </summary>
        [NotNull]
        IList<Reward> Rewards { get; }
        /// <summary>
        /// Set once CollectRewards has succeeded, so rewards are never claimed twice.
        /// </summary>
        bool RewardWasClaimed { get; }
        string Image { get; }
        bool WasRead { get; }
        /// <summary>
        /// Only messages with this flag are checked against IsExpired and GetLeftTimeToExpire.
        /// </summary>
        bool CanExpireByTime { get; }
        string NpcImage { get; }
        string MessageBackPicture { get; }

        /// <summary>
        ///     Определяет, что сообщение важно/ценно и его нельзя удалить в процессе ручного удаления сообщений
        /// </summary>
        bool IsValuable();
        bool IsExpired();
        /// <summary>
        /// Check HasFacebookLink before calling OpenFacebook; the same goes for HasVkLink and
        /// OpenVk.
        /// </summary>
        bool HasFacebookLink();
        void OpenFacebook();
        bool HasVkLink();
        void OpenVk();
        int GetLeftTimeToExpire();
        void SetWasRead();
        void CollectRewards();
        INotificationMessageTrigger GetNotificationMessageTrigger();

        /// <summary>
        ///     Определяет, будет ли окно с сообщением отображаться во вкладке Мои баланы в КВ
        ///     либо просто перейдёт по кнопке в стандартное игровое окно
        /// </summary>
        bool ShouldBeDisplayedInAdvancedContent();
        /// <summary>
        /// Called when the message is deleted from the list.
        /// </summary>
        void OnRemove();
        void OnShow();
    }
}
