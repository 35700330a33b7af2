/*
 * Shows a welcome chat item. The header container is shown only when the message has a header, and
 * both header and description go through localization.
 */
using Sh.Chat;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class ChatCarouselItemContentWelcomeMessage : ChatCarouselItemContent<WelcomeChatMessage>
    {
        [SerializeField] private Text _headerLabel;
        [SerializeField] private Text _descriptionLabel;
        [SerializeField] private RectTransform _headerContainer;

        protected override void RefreshContent()
        {
            _headerContainer.gameObject.SetActive(ChatMessage.HasHeader);
            if (ChatMessage.HasHeader)
            {
                _headerLabel.text = Localization.Get(ChatMessage.GetHeader());
            }

            _descriptionLabel.text = Localization.Get(ChatMessage.GetText());
        }
    }
}
