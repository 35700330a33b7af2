/*
 * Share-to-chat controller for a rune. It sends the rune's id together with the typed message to
 * the chosen chat type, and reports which share buttons the dialog should show. It also returns a
 * new ShareWithoutCooldownController as the dialog's cooldown object.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.ShareToChat.Cooldown;

namespace Sh.UnityUI.Dialogs.ShareToChat
{
    public class ShareRuneController : IShareToChatDialogController
    {
        private readonly Rune _rune;
        private readonly ShareToChatDialogButtons _buttonsType;

        public ShareRuneController(Rune rune, ShareToChatDialogButtons buttonsType)
        {
            _rune = rune;
            _buttonsType = buttonsType;
        }

        public void OnShare(ChatType chatType, string message)
        {
            Main.Instance.Session.Chat.TrySendRuneMessage(_rune.Id, message, chatType);
        }

        public string GetLocalizedTitle()
        {
            return Localization.Get("LID.ShareEquipmentView.Title");
        }

        public string GetLocalizedDescription()
        {
            return Localization.Get("LID.ShareEquipmentView.Title");
        }

        public ShareToChatDialogButtons GetButtonsType()
        {
            return _buttonsType;
        }

        /// <summary>
        /// Creates a fresh instance on each call; ShareToChatDialog calls this once, in Init.
        /// </summary>
        public IShareToChatCooldownController CreateCooldown()
        {
            return new ShareWithoutCooldownController();
        }
    }
}
