/*
 * Shows a resource share in chat. The simple message component draws the text, and the resources
 * view shows the message's resource type and count.
 */
using Sh.Chat;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    [RequireComponent(typeof(ChatCarouselItemContentSimpleMessage))]
    public class ChatCarouselItemContentResourceMessage : ChatCarouselItemContent<IResourceChatMessage>
    {
        [SerializeField]
        private ChatCarouselItemContentSimpleMessage _simpleChatComponent;
        [SerializeField]
        private ChatCarouselResourcesView            _resourcesView;

        /// <summary>
        /// Same order as the other share views: the simple component first, then the base refresh.
        /// </summary>
        public override void Refresh(IChatMessage message)
        {
            _simpleChatComponent.Refresh(message);
            base.Refresh(message);
        }

        protected override void RefreshContent()
        {
            _resourcesView.Init(ChatMessage.GetResourceType(), ChatMessage.GetCount());
        }
    }
}
