/*
 * Share-dialog controller for a count of one resource type. Gem dust and gem scroll get their own
 * title and placeholder keys, and every other resource gets the generic ones. The optional rarity
 * only picks the cooldown and is not sent with the message.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.ShareToChat.Cooldown;
using Sh.UnityUI.GuiSystem;

namespace Sh.UnityUI.Dialogs.ShareToChat
{
    public class ShareResourceController : IShareToChatDialogController
    {
        private readonly ResourceType _resource;
        private readonly ShareToChatDialogButtons _buttonsType;
        private readonly int _count;
        /// <summary>
        /// Null means no rarity-based cooldown for this resource.
        /// </summary>
        private Rarity? _rarity;
        
        public ShareResourceController(ResourceType resource, int count, ShareToChatDialogButtons buttonsType, Rarity? rarity)
        {
            _resource = resource;
            _count = count;
            _buttonsType = buttonsType;
            _rarity = rarity;
        }

        public void OnShare(ChatType chatType, string message)
        {
            Main.Instance.Session.Chat.TrySendResourceMessage(_resource, message, _count, chatType);
        }

        public string GetLocalizedTitle()
        {
            // Gem dust is checked first, so a resource that passes both checks gets the gem dust
            // text.
            if (_resource.IsGemDust())
            {
                return Localization.Get("LID.ShareGemDust.Title");
            }
            
            if (_resource.IsGemScroll())
            {
                return Localization.Get("LID.ShareGemScroll.Title");
            }

            return Localization.Get("LID.ShareResources.Title");
        }

        public string GetLocalizedDescription()
        {
            if (_resource.IsGemDust())
            {
                return Localization.Get("LID.ShareGemDust.Placeholder");
            }
            
            if (_resource.IsGemScroll())
            {
                return Localization.Get("LID.ShareGemScroll.Placeholder");
            }

            return Localization.Get("LID.ShareResources.Placeholder");
        }

        public ShareToChatDialogButtons GetButtonsType()
        {
            return _buttonsType;
        }

        public IShareToChatCooldownController CreateCooldown()
        {
            // With a rarity, the rare-entity rules apply; with null, sharing is never blocked. The
            // cast gives both branches a common interface type so the conditional expression
            // compiles.
            return _rarity.HasValue
                ? new ShareRareEntityCooldownController(_rarity.Value)
                : (IShareToChatCooldownController)new ShareWithoutCooldownController();
        }
    }
}
