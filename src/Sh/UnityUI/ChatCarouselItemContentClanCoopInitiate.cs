/*
 * Shows a clan co-op invite. Awake sets the fixed labels and hooks up the accept and cancel
 * buttons. RefreshContent fills in the initiator's level, name, role and power, plus the optional
 * message. It greys out the accept button when the invite cannot be accepted. The message author
 * sees only the cancel button, and everyone else sees only the accept button. Both button handlers
 * refuse to act while the clan manager is locked. The info button opens a character tooltip whose
 * back action reopens the chat.
 */
namespace Sh.UnityUI
{

    using Sh.Chat;
    using UnityEngine;
    using UnityEngine.UI;

    public class ChatCarouselItemContentClanCoopInitiate : ChatCarouselItemContent<ClanChatMessageCoopInitiate>
    {
        [SerializeField]
        private Text _titleLabel;
        [SerializeField]
        private Text _initiatorNameLabel;
        [SerializeField]
        private Text _initiatorLevelLabel;
        [SerializeField]
        private Button _acceptButton;
        [SerializeField]
        private Text _acceptLabel;
        [SerializeField]
        private Text _message;
        [SerializeField]
        private RectTransform _messageBack;
        [SerializeField]
        private Text _clanRole;
        [SerializeField]
        private Text _power;
        [SerializeField]
        private Button _cancelButton;
        [SerializeField]
        private Text _cancelButtonLabel;
        [SerializeField]
        private RectTransform _infoButtonTransform;

        /// <summary>
        /// Listeners are added once per instance. Cached views are reused across messages, and the
        /// handlers read ChatMessage when clicked, so they act on whichever message was refreshed
        /// last.
        /// </summary>
        protected void Awake()
        {
            _titleLabel.text = Localization.Get("LID.ClanChat.CoopInvite.Label");
            _acceptLabel.text = Localization.Get("LID.ClanChat.CoopInvite.ApplyButton.Label");
            _acceptButton.onClick.AddListener(HandleClick);
            _cancelButtonLabel.text = Localization.Get("LID.ClanChat.CoopInvite.CancelButton.Cancel");
            _cancelButton.onClick.AddListener(HandleCancelClick);
        }

        /// <summary>
        /// While the clan manager is locked, a wait message is shown instead of trying to cancel.
        /// </summary>
        private void HandleCancelClick()
        {
            if (Main.Instance.Session.ClanManager.IsLocked())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Warning.Wait"));
                return;
            }

            ChatMessage.TryCancel();
        }

        protected override void RefreshContent()
        {
            _initiatorLevelLabel.text = StringUtils.FormatInt(ChatMessage.GetInitiator().Level);
            _initiatorNameLabel.text = ChatMessage.GetInitiator().Name;
            _clanRole.text = ChatMessage.GetInitiator().RoleAfterEvent.LocalizedName;
            _power.text = StringUtils.FormatInt(ChatMessage.GetInitiatorPower());

            string message = ChatMessage.GetMessage();

            // The message background is hidden when the message is null or empty.
            if (!string.IsNullOrEmpty(message))
            {
                _messageBack.gameObject.SetActive(true);
                _message.text = message;
            }
            else
            {
                _messageBack.gameObject.SetActive(false);
            }

            // Only changes the button's look; it does not disable the button.
            Desaturation.SetEnabled(_acceptButton.gameObject, !ChatMessage.CanAccept());

            // Compares the initiator's GameId with the session owner's Id. Exactly one of the two
            // buttons is shown, depending on the result.
            var isChatMessageAuthor = ChatMessage.GetInitiator().GameId == Main.Instance.Session.Owner.Id;
            _acceptButton.gameObject.SetActive(!isChatMessageAuthor);
            _cancelButton.gameObject.SetActive(isChatMessageAuthor);
        }

        private void HandleClick()
        {
            if (Main.Instance.Session.ClanManager.IsLocked())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Warning.Wait"));
                return;
            }
            ChatMessage.TryAccept();
        }

        /// <summary>
        /// Nothing is shown when there is no tooltip context or when the context has no buttons.
        /// The tooltip is placed at the info button's position inside the parent GuiBase.
        /// </summary>
        public void OnInfoButtonClicked()
        {
            var context = ChatMessage.CreateTooltipContext();
            if (context == null)
            {
                return;
            }

            context.SetBackAction(OnBackToDialog);
            if (context.HasButtons())
            {
                var target = _infoButtonTransform.position;
                var tooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(), target);
                tooltip.Init(context);
            }
        }

        private void OnBackToDialog()
        {
            Main.Instance.GuiManager.Chat.ShowChat();
        }
    }
}
