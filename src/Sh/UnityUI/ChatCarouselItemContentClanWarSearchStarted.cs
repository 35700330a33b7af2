/*
 * Shows that a clan war search has started, naming the initiator, with a countdown to the event's
 * end time. The timer is hidden once the message is canceled or no time is left.
 */
namespace Sh.UnityUI
{
    using Chat;
    using UnityEngine;
    using UnityEngine.UI;

    public class ChatCarouselItemContentClanWarSearchStarted : ChatCarouselItemContent<ClanChatMessageClanWarSearchStarted>
    {
        [SerializeField]
        private Text _text;
        [SerializeField]
        private Timer _timer;
        [SerializeField]
        private GameObject _timerRootObject;

        protected override void RefreshContent()
        {
            _text.text = Localization.Get("LID.ClanWar.Chat.StartMatching", ChatMessage.Event.Initiator.Name);

            // Stops coroutines from an earlier refresh before the timer may be started again.
            StopAllCoroutines();
            // Example: EndTime 1000 and ServerTime 940 give 60, so the timer starts at 60; at 1000
            // or later it is hidden.
            int timeLeft = this.ChatMessage.Event.EndTime - GameTime.ServerTime;
            if (this.ChatMessage.Canceled || (timeLeft <= 0))
            {
                this.ShowTimer(false);
            }
            else
            {
                this.ShowTimer(true);
                this._timer.Init(timeLeft, null);
            }
        }

        private void ShowTimer(bool show)
        {
            this._timerRootObject.SetActive(show);
        }
    }
}
