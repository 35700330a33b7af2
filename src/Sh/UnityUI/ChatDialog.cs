/*
 * Chat window that shows one chat channel at a time in a carousel and moves itself and its input
 * panel when the on-screen keyboard opens or closes. Awake subscribes to the keyboard and
 * dialog-show events and OnDestroy removes them. SetChatType swaps which channel's container
 * events are handled and reloads the carousel. Before new messages arrive, the dialog records
 * whether the newest message is visible; afterwards it either scrolls to that message or just
 * refreshes. Sending goes through HideKeyboardAndSendMessageIfNeeded, which filters the trimmed
 * text and clears the input only on a successful send.
 */
using System;
using System.Collections.Generic;
using Sh.ServerInteraction;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class ChatDialog : BaseDialog
    {
        [SerializeField] private RectTransform _dialogRectTransform;
        [SerializeField] private ChatCarousel _carousel;
        [SerializeField] private Button _openKeyboardButton;
        [SerializeField] private ChatInputPanel _inputPanel;
        [SerializeField] private RectTransform _carouselTransfrom;
        [SerializeField] private ClanChatContent _clanContent;
        [SerializeField] private ChatToLastMessageButton _toLastMessageButton;

        public delegate void ChatDialogPageChangedDelegate(
            ChatType previousChatType, ChatType currentChatType);

        public static event ChatDialogPageChangedDelegate OnPageChanged;

        /// <summary>
        /// Starts as GLOBAL. The unsubscribe in SetChatType and OnDestroy works on this value, so
        /// it must change only after unsubscribing.
        /// </summary>
        private ChatType _currentChatType = ChatType.GLOBAL;
        private bool _isKeyboardOpened;
        /// <summary>
        /// Dialog position captured in Start, before any keyboard shift, and restored whenever the
        /// keyboard closes.
        /// </summary>
        private Vector3 _defaultDialogPosition;

        /// <summary>
        /// Set by OnBeforeNewMessages and read by OnAfterNewMessages.
        /// </summary>
        private bool _isScrollToLastMessageNeeded;

        public static event Action OnHided;

        protected void Awake()
        {            
            Main.Instance.NativeEditBoxHandler.OnShowKeyboard += OnKeyboardShown;
            Main.Instance.Session.Chat.Subscribe();
            _inputPanel.TextChanged(string.Empty);
            _toLastMessageButton.Init(_carousel);
            Main.Instance.GuiManager.OnShowDialog += OnShowDialog;
        }

        private void OnKeyboardShown(bool show, Rect keyboardArea)
        {
            ManageKeyboard(show, keyboardArea, false);
        }

        protected void Start()
        {
            _defaultDialogPosition = _dialogRectTransform.position;
            // With the default position just captured, this call moves nothing; it only puts the
            // input panel and buttons into the closed-keyboard state.
            ManageKeyboard(false, new Rect(0, 0, Screen.width, 0), true);
        }

        protected void OnApplicationPause(bool pause)
        {
            if (pause) { base.Hide(true); }
        }

        private static bool IsTouchScreenKeyboardSupported()
        {
            return TouchScreenKeyboard.isSupported;
        }

        protected void OnDestroy()
        {
            Main.Instance.GuiManager.OnShowDialog -= OnShowDialog;
            Main.Instance.NativeEditBoxHandler.OnShowKeyboard -= OnKeyboardShown;
            UnsubscribeFromCurrentChatMessages();
            // OnHided is raised here as well as in Hide.
            if (OnHided != null) { OnHided(); }
        }

        /// <summary>
        /// Another dialog opening closes the keyboard without sending, and a full-screen dialog
        /// hides the chat immediately.
        /// </summary>
        private void OnShowDialog(BaseDialog dialog)
        {
            if (_isKeyboardOpened) { HideKeyboardAndSendMessageIfNeeded(false); }
            if (dialog.IsFoolScreenWindow()) { Hide(true); }
        }

        /// <summary>
        /// Element 0 is the message TryScrollToBottom scrolls to. Auto-scroll is wanted only if the
        /// container is empty or that message is visible now, so a reader scrolled back through
        /// history is not pulled away.
        /// </summary>
        private void OnBeforeNewMessages()
        {
            var container = Main.Instance.Session.Chat.GetMessages(_currentChatType);
            _isScrollToLastMessageNeeded = container.Count == 0 || _carousel.IsElementVisible(container[0]);
        }

        private void OnAfterNewMessages(List<Chat.IChatMessage> newMessages)
        {
            if (_isScrollToLastMessageNeeded)
            {
                TryScrollToBottom();
            }
            else
            {
                _carousel.Refresh();
            }
            // The flash effect on the to-last-message button plays for every batch, whether or not
            // the carousel scrolled.
            _toLastMessageButton.PlayFlashEffect();
        }

        private void TryScrollToBottom()
        {
            var container = Main.Instance.Session.Chat.GetMessages(_currentChatType);
            if (container.Count > 0)
            {
                _carousel.ScrollTo(container[0], false);
                _carousel.SmoothScrollTo(container[0]);
            }
        }

        private void OnMessagesRemoved()
        {
            _carousel.Refresh();
        }

        /// <summary>
        /// The old container's handlers are removed before _currentChatType changes. The carousel's
        /// top offset is -60 for GLOBAL and -130 for other types, and the clan content panel is
        /// shown only for CLAN. OnPageChanged is raised even when the type did not change, with
        /// equal previous and current values.
        /// </summary>
        public void SetChatType(ChatType chatType)
        {
            UnsubscribeFromCurrentChatMessages();
            var previous_chat_type = _currentChatType;

            _currentChatType = chatType;
            _carouselTransfrom.offsetMax = _currentChatType == ChatType.GLOBAL ? new Vector2(-4f, -60f) : new Vector2(-4f, -130f);
            var controller = Main.Instance.Session.Chat;            
            controller.GetMessages(_currentChatType).OnBeforeNewMessages += OnBeforeNewMessages;
            controller.GetMessages(_currentChatType).OnAfterNewMessages += OnAfterNewMessages;
            controller.GetMessages(_currentChatType).MessagesRemoved += OnMessagesRemoved;
            _carousel.Init(Main.Instance.Session.Chat.GetMessages(_currentChatType).AsList(), null);
            _toLastMessageButton.SetChatType(chatType);
            _clanContent.gameObject.SetActive(_currentChatType == ChatType.CLAN);
            if (_currentChatType == ChatType.CLAN)
            {
                // The dialog's own panel content (if its prefab has one) handles the message of the day.
                _clanContent.Init(GetComponentInChildren<ChatPanelContent>(), HideKeyboardAndSendMessageIfNeeded);
            }
            ManageOpenKeyboardButtonVisibility();
            TryScrollToBottom();

            if (OnPageChanged != null) { OnPageChanged(previous_chat_type, _currentChatType); }
        }

        private void UnsubscribeFromCurrentChatMessages()
        {
            Main.Instance.Session.Chat.GetMessages(_currentChatType).OnBeforeNewMessages -= OnBeforeNewMessages;
            Main.Instance.Session.Chat.GetMessages(_currentChatType).OnAfterNewMessages -= OnAfterNewMessages;
            Main.Instance.Session.Chat.GetMessages(_currentChatType).MessagesRemoved -= OnMessagesRemoved;
        }

        /// <summary>
        /// While the keyboard is shown with a height in [0, Screen.height), the offset lifts the
        /// input panel to the keyboard's top edge: a height of 600 with the panel at y 100 gives an
        /// offset of 500. Otherwise the offset returns the dialog to _defaultDialogPosition. The
        /// dialog and the input panel always move by the same amount.
        /// </summary>
        private void ManageKeyboard(bool show, Rect keyboardArea, bool setFocus)
        {
            _isKeyboardOpened = show;
            ManageOpenKeyboardButtonVisibility();
            _inputPanel.SetVisibility(show, setFocus);
            var offset = new Vector3();
            if (show && keyboardArea.height < Screen.height && keyboardArea.height >= 0)
            {
                offset = new Vector3(0, keyboardArea.height - _inputPanel.RectTransform.position.y, 0);
            }
            else
            {
                offset = _defaultDialogPosition - _dialogRectTransform.position;
            }

            _dialogRectTransform.position += offset;
            _inputPanel.RectTransform.position += offset;

            _inputPanel.UpdateNativeRect(keyboardArea);
            _carousel.OnKeyboardShown(show, keyboardArea.height);
        }

        /// <summary>
        /// The open-keyboard button is hidden while the keyboard is open, and in clan chat when the
        /// player is in no clan.
        /// </summary>
        private void ManageOpenKeyboardButtonVisibility()
        {
            var should_be_active = !_isKeyboardOpened;
            if (_currentChatType == ChatType.CLAN && !Main.Instance.Session.ClanManager.IsPlayerInClan())
            {
                should_be_active = false;
            }
            _openKeyboardButton.gameObject.SetActive(should_be_active);
        }

        /// <summary>
        /// Where no touch-screen keyboard is supported, the layout is reset here directly instead
        /// of through OnKeyboardShown. The text is trimmed and filtered; an empty result or a
        /// failed send returns early and leaves the input text in place.
        /// </summary>
        private void HideKeyboardAndSendMessageIfNeeded(bool sendMessage)
        {
            _inputPanel.SetVisibility(false, true);
            if (!IsTouchScreenKeyboardSupported()) { ManageKeyboard(false, new Rect(), true); }
            if (!sendMessage) { return; }
            var message = BadWordsFilter.ReplaceBadWords(_inputPanel.GetText().Trim());
            if (message.Length == 0) { return; }
            if (!Main.Instance.Session.Chat.TrySendSimpleChatMessage(message, _currentChatType)) { return; }
            _inputPanel.SetText(string.Empty);
        }

        public void OnMessageTextChanged(string text)
        {
            _inputPanel.TextChanged(text);
        }

        /// <summary>
        /// The character limit is reapplied from global settings on each open. Without touch-screen
        /// keyboard support, ManageKeyboard gets a zero-height rect, which moves the input panel to
        /// y 0.
        /// </summary>
        public void OnOpenKeyboardClicked()
        {
            _inputPanel.SetCharacterLimit(DataHelper.GlobalSettings.MaxChatMessageLength);
            _inputPanel.SetVisibility(true, true);
            if (!IsTouchScreenKeyboardSupported()) { ManageKeyboard(true, new Rect(), true); }
        }

        public void OnEndEditMessage()
        {
            HideKeyboardAndSendMessageIfNeeded(true);
        }

        public void OnSubmitClicked()
        {
            OnEndEditMessage();
        }

        /// <summary>
        /// Closes an open keyboard without sending before hiding.
        /// </summary>
        public override void Hide(bool immediate = false)
        {
            if (_isKeyboardOpened) { HideKeyboardAndSendMessageIfNeeded(false); }
            base.Hide(immediate);
            if (OnHided != null) { OnHided(); }
        }

        public override bool ShadowBackgroundNeeded()
        {
            return false;
        }

        public override bool IsNeedBackgroundClickHandler()
        {
            return false;
        }
    }

}
