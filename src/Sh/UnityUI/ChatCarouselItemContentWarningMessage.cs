/*
 * Shows a warning chat item by putting the message's localized text into a single label.
 */
using Sh.Chat;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class ChatCarouselItemContentWarningMessage : ChatCarouselItemContent<IWarningChatMessage>
    {
        [SerializeField] private Text _text;

        protected override void RefreshContent()
        {
            _text.text = ChatMessage.GetLocalizedText();
        }
    }
}
