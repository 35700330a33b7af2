/*
 * Share-dialog controller for a craft piece and its count. It supplies the dialog's title,
 * placeholder text and button set, and sends the piece, message and count to the chosen chat.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.ShareToChat.Cooldown;
using Sh.UnityUI.GuiSystem;

namespace Sh.UnityUI.Dialogs.ShareToChat
{
    public class ShareCraftPieceController : IShareToChatDialogController
    {
        private readonly CraftPiece _craftPiece;
        private readonly ShareToChatDialogButtons _buttonsType;
        private readonly int _count;

        public ShareCraftPieceController(CraftPiece craftPiece, int count, ShareToChatDialogButtons buttonsType)
        {
            _craftPiece = craftPiece;
            _count = count;
            _buttonsType = buttonsType;
        }

        public void OnShare(ChatType chatType, string message)
        {
            Main.Instance.Session.Chat.TrySendCraftPieceMessage(_craftPiece, message, _count, chatType);
        }

        public string GetLocalizedTitle()
        {
            return Localization.Get("LID.ShareCraftPiece.Title");
        }

        public string GetLocalizedDescription()
        {
            return Localization.Get("LID.ShareCraftPiece.Placeholder");
        }

        public ShareToChatDialogButtons GetButtonsType()
        {
            // Returns the button set given to the constructor.
            return _buttonsType;
        }

        public IShareToChatCooldownController CreateCooldown()
        {
            // The cooldown follows the piece's rarity, so only rarities listed in the chat's
            // sharing rule are limited.
            return new ShareRareEntityCooldownController(_craftPiece.Rarity);
        }
    }
}
