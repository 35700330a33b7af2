/*
 * Share-dialog controller for an equipment view, sending only the view's Id with the message to
 * the chat. The title key is used for both the title and the description, and sharing has no
 * cooldown.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.ShareToChat.Cooldown;

namespace Sh.UnityUI.Dialogs.ShareToChat
{
    public class ShareEquipmentViewController : IShareToChatDialogController
    {
        private readonly EquipmentView _equipmentView;
        private readonly ShareToChatDialogButtons _buttonsType;

        public ShareEquipmentViewController(EquipmentView equipmentView, ShareToChatDialogButtons buttonsType)
        {
            _equipmentView = equipmentView;
            _buttonsType = buttonsType;
        }

        public void OnShare(ChatType chatType, string message)
        {
            // Only the Id is sent, not the view object.
            Main.Instance.Session.Chat.TrySendEquipmentViewMessage(_equipmentView.Id, message, chatType);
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

        public IShareToChatCooldownController CreateCooldown()
        {
            // No cooldown, so UnderCooldown is always false for this share.
            return new ShareWithoutCooldownController();
        }
    }
}
