/*
 * Shows a craft piece share in chat. The simple message component draws the shared text, and this
 * component adds the piece's small icon and formatted count.
 */
using Sh.Chat;
using Sh.Storage;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    [RequireComponent(typeof(ChatCarouselItemContentSimpleMessage))]
    public class ChatCarouselItemContentCraftPieceMessage : ChatCarouselItemContent<ICraftPieceChatMessage>
    {
        [SerializeField]
        private ChatCarouselItemContentSimpleMessage _simpleChatComponent;

        [SerializeField]
        private Image   _icon;
        [SerializeField]
        private Text    _text;

        /// <summary>
        /// The required simple component is refreshed first with the same message, then the base
        /// refresh.
        /// </summary>
        public override void Refresh(IChatMessage message)
        {
            _simpleChatComponent.Refresh(message);
            base.Refresh(message);
        }

        protected override void RefreshContent()
        {
            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(ChatMessage.GetCraftPiece().IconSmall);
            _text.text = StringUtils.FormatInt(ChatMessage.GetCount());
        }
    }
}
