/*
 * Shows a system chat message: the time elapsed since the message by server time, its text and the
 * author's name. An empty elapsed-time string leaves the time label blank.
 */
using Sh.Chat;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class ChatCarouselItemContentSystemMessage : ChatCarouselItemContent<SystemChatMessage>
    {
        [SerializeField] private Text _nameLabel;
        [SerializeField] private Text _timeAgoLabel;
        [SerializeField] private Text _textLabel;

        protected override void RefreshContent()
        {
            string timeAgo = DateUtils.FormatChatSeconds(GameTime.ServerTime - ChatMessage.GetTime());
            _timeAgoLabel.text = !string.IsNullOrEmpty(timeAgo)
                ? Localization.Get("LID.AttackLog.Time.Ago", timeAgo)
                : string.Empty;
            _textLabel.text = ChatMessage.GetText();
            _nameLabel.text = ChatMessage.GetAuthor().GetName();
        }
    }
}
