/*
 * Share-dialog controller for an equipment entry. It supplies the title, placeholder and button
 * set, and sends the entry with the message to the chosen chat.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.ShareToChat.Cooldown;
using Sh.UnityUI.GuiSystem;

namespace Sh.UnityUI.Dialogs.ShareToChat
{
    public class ShareEquipmentController : IShareToChatDialogController
    {
        private readonly EquipmentEntry _equipment;
        private readonly ShareToChatDialogButtons _buttonsType;

        public ShareEquipmentController(EquipmentEntry equipment, ShareToChatDialogButtons buttonsType)
        {
            _equipment = equipment;
            _buttonsType = buttonsType;
        }

        public void OnShare(ChatType chatType, string message)
        {
            // Only the entry and the message are sent; there is no count.
            Main.Instance.Session.Chat.TrySendEquipmentMessage(_equipment, message, chatType);
        }

        public string GetLocalizedTitle()
        {
            return Localization.Get("LID.ShareEquipment.Title");
        }

        public string GetLocalizedDescription()
        {
            return Localization.Get("LID.ShareEquipment.Placeholder");
        }

        public ShareToChatDialogButtons GetButtonsType()
        {
            return _buttonsType;
        }

        public IShareToChatCooldownController CreateCooldown()
        {
            // The rarity is looked up in the equipment data by EquipmentId on each call, and that
            // rarity decides whether the chat's sharing rule limits this share.
            return new ShareRareEntityCooldownController(DataHelper.EquipmentData.GetEquipment(_equipment.EquipmentId).Rarity);
        }
    }
}
