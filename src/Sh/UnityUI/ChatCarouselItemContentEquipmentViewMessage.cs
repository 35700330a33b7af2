/*
 * Shows an equipment view (appearance) shared in chat. The simple message component draws the
 * text, and this one adds the battle class icon and the localized view name. The one-item
 * candidate built on refresh is kept for the info dialog.
 */
using Sh.Chat;
using Sh.Settings;
using Sh.Storage;
using UnityEngine;
using UnityEngine.UI;
using Sh.UnityUI.Dialogs.ShareToChat;

namespace Sh.UnityUI
{
    [RequireComponent(typeof(ChatCarouselItemContentSimpleMessage))]
    public class ChatCarouselItemContentEquipmentViewMessage : ChatCarouselItemContent<IEquipmentViewChatMessage>
    {
        [SerializeField]
        private ChatCarouselItemContentSimpleMessage _simpleChatComponent;
        [Header("Equipment view params")]
        [SerializeField]
        private Image           _equipmentClassIcon;
        [SerializeField]
        private Text            _equipmentName;

        private StoredEquipmentView _equipmentView;

        public override void Refresh(IChatMessage message)
        {
            _simpleChatComponent.Refresh(message);
            base.Refresh(message);
        }

        protected override void RefreshContent()
        {
            EquipmentView entry     = ChatMessage.GetEquipmentView();
            // Kept so OnInfoClicked opens the dialog for the view from the last refresh.
            _equipmentView          = StoredItemFactory.CreateEquipmentViewCandidate(entry, 1);
            BattleClass battleClass = _equipmentView.GetBattleClass();
            _equipmentClassIcon.sprite  = Main.Instance.SpriteStorages.BattleClasses.GetSprite(battleClass.Icon);
            _equipmentName.text         = Localization.Get("LID.EquipmentView$1", _equipmentView.GetName());
        }

        public void OnInfoClicked()
        {
            EquipmentViewInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<EquipmentViewInfoDialog>();
            // The dialog gets every share button, ShareToChatDialogButtons.All.
            dialog.Init(_equipmentView, true, false, ShareToChatDialogButtons.All);
        }
    }
}
