/*
 * Manages the clan message-of-the-day area: a persistent view showing the current message, and a
 * temporary view used while a new message is typed. Init sets the area's visibility from
 * membership and role and loads the current message. MessageOfTheDayChanged events and accepted
 * sends both go through UpdateMessage. Edit hides the persistent view, sets _isHidden, builds the
 * temporary view and opens the keyboard through the chat panel. SetTempMessage mirrors typed text
 * into that view, and RemoveTempMessage destroys it, clears the flag and redraws the persistent
 * view.
 */
using Sh.Clans;
using Sh.UnityUI.Dialogs.Clans;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class MessageOfTheDayViewController : MonoBehaviour
    {
#pragma warning disable 649
        [SerializeField]
        private RectTransform _messageOfTheDayContentContainer;
        [SerializeField]
        private RectTransform _messageOfTheDayButtonContainer;
        [SerializeField]
        private Button _messageOfTheDayButton;
        [SerializeField]
        private MessageOfTheDayView _messageOfTheDayPrefab;
#pragma warning restore 649

        private ChatPanelContent _chatPanelContent;
        private MessageOfTheDayView _tempMessageOfTheDay;
        private MessageOfTheDayView _messageOfTheDay;
        private IClanManager _clanManager;
        /// <summary>
        /// Never null, because UpdateMessage maps null to empty; an empty value means no message
        /// and removes the persistent view.
        /// </summary>
        private string _currentMessage = string.Empty;
        /// <summary>
        /// True while editing; UpdateMessage then records the text but does not show the persistent
        /// view until RemoveTempMessage clears the flag.
        /// </summary>
        private bool _isHidden;

        private void Awake()
        {
            _clanManager = Main.Instance.Session.ClanManager;
            _clanManager.EventDispatcher.MessageOfTheDayChanged += OnMessageChanged;
        }

        private void OnDestroy()
        {
            if (_clanManager != null)
            {
                _clanManager.EventDispatcher.MessageOfTheDayChanged -= OnMessageChanged;
            }
        }

        public void Init(ChatPanelContent chatPanelContent)
        {
            _chatPanelContent = chatPanelContent;

            var clanManager = Main.Instance.Session.ClanManager;

            if (clanManager.IsPlayerInClan())
            {
                _messageOfTheDayContentContainer.gameObject.SetActive(true);
                // The edit button container is shown only for roles allowed to set the message.
                _messageOfTheDayButtonContainer.gameObject.SetActive(clanManager.GetPlayerRole().CanSetMessageOfTheDay);
                UpdateMessage(clanManager.GetMessageOfTheDay());
            }
            else
            {
                _messageOfTheDayContentContainer.gameObject.SetActive(false);
                _messageOfTheDayButtonContainer.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Any earlier temporary view is destroyed first so only one exists, and the new one and
        /// the keyboard both start from the current message.
        /// </summary>
        public void Edit()
        {
            if (_messageOfTheDay != null)
            {
                _isHidden = true;
                _messageOfTheDay.gameObject.SetActive(false);
            }

            if (_tempMessageOfTheDay != null)
            {
                Destroy(_tempMessageOfTheDay.gameObject);
            }

            _tempMessageOfTheDay = CreateView();
            _tempMessageOfTheDay.InitTemporary();
            _tempMessageOfTheDay.SetMessageText(_currentMessage);

            _chatPanelContent.OpenKeyboardForMessageOfTheDay(_currentMessage);
        }

        public void Delete()
        {
            // Sending null clears the message: if it is accepted, UpdateMessage maps it to empty
            // and destroys the persistent view.
            TrySendMessage(null);
        }

        /// <summary>
        /// When the clan manager accepts, the view is updated at once without waiting for
        /// MessageOfTheDayChanged, and ShowImmediate expands it even if the player had collapsed
        /// it. A rejection returns false and changes nothing.
        /// </summary>
        public bool TrySendMessage(string message)
        {
            if (Main.Instance.Session.ClanManager.TrySendClanMessageOfTheDay(message))
            {
                UpdateMessage(message);
                if (_messageOfTheDay != null)
                {
                    _messageOfTheDay.ShowImmediate();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// With no message the button goes straight to editing. Otherwise a tooltip opens at the
        /// button's position moved left by half its width and down by half its height plus 7, e.g.
        /// a 100×40 button at (500,300) gives (450,273).
        /// </summary>
        public void OnButtonClicked()
        {
            if (string.IsNullOrEmpty(_currentMessage))
            {
                Edit();
                return;
            }

            var buttonRectTransform = (RectTransform)_messageOfTheDayButton.transform;
            var tooltip = Main.Instance.GuiManager.ShowTooltip<MessageOfTheDayTooltip>(GetComponentInParent<GuiBase>(),
                buttonRectTransform.position + new Vector3(-buttonRectTransform.rect.size.x / 2, -buttonRectTransform.rect.size.y / 2 - 7));

            tooltip.Init(this);
        }

        /// <summary>
        /// Checks run in order: an empty message destroys the view, a hidden state only records the
        /// text, and otherwise the view is created lazily with its collapsed or expanded state
        /// taken from the clan manager, then activated and given the text.
        /// </summary>
        private void UpdateMessage(string text)
        {
            _currentMessage = text ?? string.Empty;

            if (string.IsNullOrEmpty(_currentMessage))
            {
                if (_messageOfTheDay != null)
                {
                    Destroy(_messageOfTheDay.gameObject);
                }
                _messageOfTheDay = null;
                return;
            }

            if (_isHidden)
            {
                return;
            }

            if (_messageOfTheDay == null)
            {
                _messageOfTheDay = CreateView();
                UpdateMessageOfTheDayVisibility();
            }
            _messageOfTheDay.gameObject.SetActive(true);
            _messageOfTheDay.SetMessageText(text);
        }

        /// <summary>
        /// Does nothing unless an edit has created the temporary view.
        /// </summary>
        public void SetTempMessage(string text)
        {
            if (_tempMessageOfTheDay == null)
                return;

            _tempMessageOfTheDay.SetMessageText(text);
        }

        public void RemoveTempMessage()
        {
            if (_tempMessageOfTheDay == null)
                return;

            Destroy(_tempMessageOfTheDay.gameObject);
            _tempMessageOfTheDay = null;
            _isHidden = false;
            UpdateMessage(_currentMessage);
        }

        private void OnMessageChanged(string message)
        {
            UpdateMessage(message);
        }

        /// <summary>
        /// SetParent here keeps the world transform, so scale and anchored position are reset
        /// afterwards, and zero offsets make the view fill its container.
        /// </summary>
        private MessageOfTheDayView CreateView()
        {
            var view = Instantiate(_messageOfTheDayPrefab);
            view.transform.SetParent(_messageOfTheDayContentContainer);

            var rectT = (RectTransform)view.transform;
            rectT.localScale = Vector3.one;
            rectT.anchoredPosition = Vector3.zero;
            rectT.offsetMin = rectT.offsetMax = Vector2.zero;

            return view;
        }

        /// <summary>
        /// Does nothing without a persistent view; whether it shows or hides is left to the clan
        /// manager.
        /// </summary>
        public void UpdateMessageOfTheDayVisibility()
        {
            if (_messageOfTheDay == null)
                return;

            var clanManager = Main.Instance.Session.ClanManager;
            if (clanManager.ShouldShowMessageOfTheDay())
                _messageOfTheDay.ShowImmediate();
            else
                _messageOfTheDay.HideImmediate();
        }
    }
}
