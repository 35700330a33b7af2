/*
 * Share-dialog controller for a gemstone entry. It supplies the title, placeholder and button set,
 * and sends the entry with the message to the chosen chat.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.ShareToChat.Cooldown;
using Sh.UnityUI.GuiSystem;

namespace Sh.UnityUI.Dialogs.ShareToChat
{
    public class ShareGemstoneController : IShareToChatDialogController
    {
        private readonly GemstoneEntry _gemstone;
        private readonly ShareToChatDialogButtons _buttonsType;

        public ShareGemstoneController(GemstoneEntry gemstone, ShareToChatDialogButtons buttonsType)
        {
            _gemstone = gemstone;
            _buttonsType = buttonsType;
        }

        public void OnShare(ChatType chatType, string message)
        {
            Main.Instance.Session.Chat.TrySendGemstoneMessage(_gemstone, message, chatType);
        }

        public string GetLocalizedTitle()
        {
            return Localization.Get("LID.ShareGemstone.Title");
        }

        public string GetLocalizedDescription()
        {
            return Localization.Get("LID.ShareGemstone.Placeholder");
        }

        public ShareToChatDialogButtons GetButtonsType()
        {
            // Returns the button set given to the constructor.
            return _buttonsType;
        }

        public IShareToChatCooldownController CreateCooldown()
        {
            // The entry's GemstoneId is resolved to its gemstone data for the rarity; the cooldown
            // then applies only if the chat's rule lists that rarity.
            var gemstone = DataHelper.Gemstones.GetGemstone(_gemstone.GemstoneId);
            return new ShareRareEntityCooldownController(gemstone.Rarity);
        }
    }
}
