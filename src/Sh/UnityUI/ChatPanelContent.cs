/*
 * Drives the chat panel: it binds a carousel to the message list of the selected chat type, shows
 * or hides an input panel and the on-screen keyboard, and sends typed text either as a chat
 * message or as a clan message of the day. SetChatType is the hub: it moves the message
 * subscriptions to the new type, lays out the carousel, and rechecks the keyboard button, the
 * per-type availability watchers and the send cooldown. The shared fields _currentChatType,
 * _isKeyboardOpened and _sendMessageHandler steer every later step. Init must supply the input
 * panel before Start runs, because Start already calls ManageKeyboard, which uses it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sh.Chat;
using Sh.ServerInteraction;
using Sh.Tourney.States;
using Sh.Tutorial;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class ChatPanelContent : GuiBase
	{
		/// <summary>
		/// Raised at the end of SetChatType with the old and new type, even when both are the same.
		/// </summary>
		public static event ChatDialogPageChangedDelegate OnPageChanged;

		/// <summary>
		/// Raised from OnDestroy, and from Hide only when the keyboard is already closed.
		/// </summary>
		public static event Action OnHided;

		[SerializeField]
		private ChatCarousel _carousel;

		[SerializeField]
		private Button _openKeyboardButton;

		[SerializeField]
		private RectTransform _carouselTransfrom;

		[SerializeField]
		private ClanChatContent _clanContent;

		[SerializeField]
		private ChatToLastMessageButton _toLastMessageButton;

		private ChatType _currentChatType = ChatType.GLOBAL;

		private bool _isKeyboardOpened;

		/// <summary>
		/// Set just before a batch of new messages arrives. It is true when the list was empty or
		/// its index-0 element, the one the to-last-message button targets, was on screen, so the
		/// view follows new messages only for a reader already at that end.
		/// </summary>
		private bool _isScrollToLastMessageNeeded;

		private ChatInputPanel _inputPanel;

		private RectTransform _rectTransform;

		/// <summary>
		/// Decides where submitted text goes: TrySendSimpleChatMessage for normal chat or
		/// TrySendMessageOfTheDay for the clan message. It stays null until the keyboard is first
		/// opened, and while it is null nothing is sent.
		/// </summary>
		private Func<string, bool> _sendMessageHandler;

		private Coroutine _tourneyChatCoroutine;

		private Coroutine _clanWarChatCoroutine;

		private Coroutine _activeCoopChatCoroutine;

		/// <summary>
		/// Held as an IEnumerator so UpdateCooldownState can stop a pending restore before it
		/// schedules a new one.
		/// </summary>
		private IEnumerator _disabledSendMessageCoroutine;

		public void Init(ChatInputPanel inputPanel)
		{
			_inputPanel = inputPanel;

			// Starts with empty text and a hidden input panel that does not take focus.
			_inputPanel.TextChanged(string.Empty);
			_inputPanel.SetVisibility(false, false);
			_clanContent.UpdateMessageOfDayVisibility();
		}

		private void OnKeyboardShown(bool show, Rect keyboardArea)
		{
			ManageKeyboard(show, keyboardArea, false);
		}

		private void Awake()
		{
			// On touch-screen platforms the native edit box reports keyboard show and hide through
			// this event. Elsewhere, OpenKeyboard and HideKeyboardAndSendMessageIfNeeded call
			// ManageKeyboard directly.
			Main.Instance.NativeEditBoxHandler.OnShowKeyboard += OnKeyboardShown;
			Main.Instance.Session.Chat.Global.Subscribe();

			_toLastMessageButton.Init(_carousel);

			_rectTransform = GetComponent<RectTransform>();
		}

		protected void Start()
		{
			// Starts collapsed: a screen-wide rect of zero height gives the carousel no keyboard
			// offset.
			ManageKeyboard(false, new Rect(0.0f, 0.0f, Screen.width, 0.0f), true);

			_clanContent.OnClanChatStateChanged += ManageOpenKeyboardButtonVisibility;
			Main.Instance.Session.TourneyManager.StateChanged += CheckTourneyChatState;
			Main.Instance.Session.Coop.BattleMap.OnStateChanged += CheckActiveCoopChatState;
		}

		/// <summary>
		/// Restarts the coop watcher. Any running watcher is stopped, and a new one starts only
		/// while the coop page is shown and that chat is available.
		/// </summary>
		private void CheckActiveCoopChatState()
		{
			if (_activeCoopChatCoroutine != null)
			{
				StopCoroutine(_activeCoopChatCoroutine);
			}

			_activeCoopChatCoroutine = null;

			if (_currentChatType == ChatType.COOP && Main.Instance.Session.Chat.ActiveCoop.IsAvailable())
			{
				_activeCoopChatCoroutine = StartCoroutine(UpdateActiveCoopChatState());
			}
		}

		/// <summary>
		/// Polls once a second until the battle map is inactive or finishing. It then has the coop
		/// chat recheck its state and refreshes the keyboard button, which may now hide.
		/// </summary>
		private IEnumerator UpdateActiveCoopChatState()
		{
			var coop = Main.Instance.Session.Coop;

			while (coop.BattleMap.IsActive() && !coop.BattleMap.IsFinishing())
			{
				yield return new WaitForSeconds(1.0f);
			}

			while (coop.BattleMap.IsActive() && !coop.BattleMap.IsFinishing())
			{
				yield return null;
			}
		
			_activeCoopChatCoroutine = null;
			Main.Instance.Session.Chat.ActiveCoop.CheckState();

			ManageOpenKeyboardButtonVisibility();
		}

		private static bool IsTouchScreenKeyboardSupported()
		{
			return TouchScreenKeyboard.isSupported;
		}

		protected void OnDisable()
		{
			if (_isKeyboardOpened)
			{
				// Closes the input without sending what was typed.
				HideKeyboardAndSendMessageIfNeeded(false);
			}
		}

		protected void OnDestroy()
		{
			Main.Instance.Session.TourneyManager.StateChanged -= CheckTourneyChatState;
			Main.Instance.Session.Coop.BattleMap.OnStateChanged -= CheckActiveCoopChatState;
			_clanContent.OnClanChatStateChanged -= ManageOpenKeyboardButtonVisibility;
			Main.Instance.NativeEditBoxHandler.OnShowKeyboard -= OnKeyboardShown;
			// Uses _currentChatType, so only the list of the page shown last is unsubscribed.
			UnsubscribeFromCurrentChatMessages();

			if (OnHided != null)
			{
				OnHided();
			}

			// Passing show as false resets the panel offset and the carousel keyboard offset to
			// zero.
			ManageKeyboard(false, Rect.zero, true);

			ScheduledTutorialEntity.Resume();
		}

		private void OnBeforeNewMessages()
		{
			var messages = Main.Instance.Session.Chat.GetMessages(_currentChatType);
			_isScrollToLastMessageNeeded = messages.Count == 0 || _carousel.IsElementVisible(messages[0]);
		}

		private void OnAfterNewMessages(List<IChatMessage> newMessages)
		{
			if (_isScrollToLastMessageNeeded)
			{
				// Scrolls to the bottom only when the reader was already at the latest message.
				// Otherwise the refresh keeps the current position, and the button flash signals
				// that new messages arrived.
				TryScrollToBottom();
			}
			else
			{
				_carousel.Refresh(CarouselRefreshStrategy.RememberRectIndex);
			}

			_toLastMessageButton.PlayFlashEffect();
		}

		private void TryScrollToBottom()
		{
			var messages = Main.Instance.Session.Chat.GetMessages(_currentChatType);

			if (messages.Count <= 0)
			{
				return;
			}

			// Jumps to the element, then also requests a smooth scroll to the same element.
			_carousel.ScrollTo(messages[0]);
			_carousel.SmoothScrollTo(messages[0]);
		}

		private void OnMessagesRemoved()
		{
			_carousel.Refresh(CarouselRefreshStrategy.RememberRectIndex);
		}

		private void UpdateCooldownState()
		{
			if (_disabledSendMessageCoroutine != null)
			{
				StopCoroutine(_disabledSendMessageCoroutine);

				if (_openKeyboardButton.gameObject.activeInHierarchy)
				{
					Desaturation.SetEnabled(_openKeyboardButton.gameObject, false);
				}
			}

			var cooldown = Main.Instance.Session.Chat[_currentChatType].GetSimpleMessageCooldown();
			if (!cooldown.IsUnderCooldown())
			{
				return;
			}

			// Worked example: an end time of 100 with a server time of 95 gives a delay of 5, and
			// the coroutine below waits 6 seconds before it un-greys the button.
			var delay = cooldown.GetEndTime() - GameTime.ServerTime;
			if (delay <= 0)
			{
				return;
			}

			Desaturation.SetEnabled(_openKeyboardButton.gameObject, true);
			_disabledSendMessageCoroutine = RestoreOpenKeyboardAfterCooldown(delay + 1);
			StartCoroutine(_disabledSendMessageCoroutine);
		}

		private IEnumerator RestoreOpenKeyboardAfterCooldown(int delay)
		{
			yield return new WaitForSeconds(delay);
			if (_openKeyboardButton != null)
			{
				Desaturation.SetEnabled(_openKeyboardButton.gameObject, false);
			}
		}

		public void SetChatType(ChatType chatType)
		{
			// This must run before _currentChatType changes, because it finds the list by the
			// current type.
			UnsubscribeFromCurrentChatMessages();

			var previousChatType = _currentChatType;
			_currentChatType = chatType;

			// The clan page leaves 130 units at the top instead of 60, which makes room for the
			// clan content switched on below.
			_carouselTransfrom.offsetMax = _currentChatType == ChatType.CLAN
				? new Vector2(-4.0f, -130.0f)
				: new Vector2(-4.0f, -60.0f);

			// Leaving a page while the message of the day is being edited closes the input without
			// sending it.
			if (IsTrySendMessageOfTheDayNow())
			{
				HideKeyboardAndSendMessageIfNeeded(false);
			}

			var messages = Main.Instance.Session.Chat.GetMessages(_currentChatType);
			messages.OnBeforeNewMessages += OnBeforeNewMessages;
			messages.OnAfterNewMessages += OnAfterNewMessages;
			messages.MessagesRemoved += OnMessagesRemoved;

			_carousel.Init(messages.AsList());

			_toLastMessageButton.SetChatType(chatType);

			_clanContent.gameObject.SetActive(_currentChatType == ChatType.CLAN);
			if (_currentChatType == ChatType.CLAN)
			{
				// Hands the clan content this panel and the hide/send callback so it can drive its
				// own editing.
				_clanContent.Init(this, HideKeyboardAndSendMessageIfNeeded);
			}
			// The button visibility and the tourney, clan war and coop watchers are all
			// re-evaluated for the new type. The view is then moved to the latest message and the
			// cooldown greying is refreshed.
			ManageOpenKeyboardButtonVisibility();
			CheckTourneyChatState();
			CheckClanWarState();
			CheckActiveCoopChatState();
			TryScrollToBottom();
			UpdateCooldownState();

			if (OnPageChanged != null)
			{
				OnPageChanged(previousChatType, _currentChatType);
			}
		}

		private void CheckTourneyChatState()
		{
			if (_tourneyChatCoroutine != null)
			{
				StopCoroutine(_tourneyChatCoroutine);
			}

			_tourneyChatCoroutine = null;

			if (_currentChatType == ChatType.TOURNEY && Main.Instance.Session.Chat[ChatType.TOURNEY].IsAvailable())
			{
				_tourneyChatCoroutine = StartCoroutine(UpdateTourneyChatState());
			}
		}

		/// <summary>
		/// Waits, checking once a second, until the tourney state no longer allows sending. It then
		/// rechecks the tourney chat and the keyboard button.
		/// </summary>
		private IEnumerator UpdateTourneyChatState()
		{
			var uiHelper = Main.Instance.Session.TourneyManager.GetState().GetUiHelper();

			while (uiHelper.CanSendChatMessages())
			{
				yield return new WaitForSeconds(1.0f);
			}

			while (uiHelper.CanSendChatMessages())
			{
				yield return null;
			}
		
			_tourneyChatCoroutine = null;
			Main.Instance.Session.Chat.Tourney.CheckState();

			ManageOpenKeyboardButtonVisibility();
		}

		private void CheckClanWarState()
		{
			if (_clanWarChatCoroutine != null)
			{
				StopCoroutine(_clanWarChatCoroutine);
			}

			_clanWarChatCoroutine = null;

			if (_currentChatType == ChatType.CLAN_WAR && Main.Instance.Session.Chat[ChatType.CLAN_WAR].IsAvailable())
			{
				_clanWarChatCoroutine = StartCoroutine(UpdateClanWarChatState());
			}
		}

		/// <summary>
		/// Waits once a second until the clan war chat delay reaches zero, then waits frame by
		/// frame while that chat still reports itself available, before rechecking it.
		/// </summary>
		private IEnumerator UpdateClanWarChatState()
		{
			while (Main.Instance.Session.ClanManager.ClanWars.ShortInfo.GetChatDieDelay() > 0)
			{
				yield return new WaitForSeconds(1.0f);
			}

			while (Main.Instance.Session.Chat.ClanWar.IsAvailable())
			{
				yield return null;
			}
		
			_clanWarChatCoroutine = null;
			Main.Instance.Session.Chat.ClanWar.CheckState();

			ManageOpenKeyboardButtonVisibility();
		}

		private void UnsubscribeFromCurrentChatMessages()
		{
			var messages = Main.Instance.Session.Chat.GetMessages(_currentChatType);
			messages.OnBeforeNewMessages -= OnBeforeNewMessages;
			messages.OnAfterNewMessages -= OnAfterNewMessages;
			messages.MessagesRemoved -= OnMessagesRemoved;
		}

		private void ManageKeyboard(bool show, Rect keyboardArea, bool setFocus)
		{
			_isKeyboardOpened = show;

			ManageOpenKeyboardButtonVisibility();

			_inputPanel.SetVisibility(show, setFocus);

			// While the keyboard is shown, the panel's top offset is 230 on the clan page and 160
			// elsewhere. No offset is applied while the message of the day is being edited.
			var clanChatHeight = _currentChatType == ChatType.CLAN ? 230 : 160;
			if (!IsTrySendMessageOfTheDayNow())
			{
				_rectTransform.offsetMax = new Vector2(_rectTransform.offsetMax.x, show ? clanChatHeight : 0);
			}

			_inputPanel.UpdateNativeRect(keyboardArea);

			// Worked example: a keyboard height of 600 with an input panel 100 units high at a
			// lossy scale of 2 gives the carousel an offset of 600 + 100 = 700.
			_carousel.OnKeyboardShown(show, show ? keyboardArea.height + _inputPanel.RectTransform.sizeDelta.y * _inputPanel.RectTransform.lossyScale.y / 2.0f : 0.0f);

			HideTooltip();
		}

		private void ManageOpenKeyboardButtonVisibility()
		{
			// The button needs a closed keyboard. It stays hidden on the clan page outside a clan
			// and always on coop invites. On tourney, clan war and coop pages, that chat must also
			// be available.
			var shouldBeVisible = !_isKeyboardOpened;

			if (_currentChatType == ChatType.CLAN && !Main.Instance.Session.ClanManager.IsPlayerInClan())
			{
				shouldBeVisible = false;
			}

			if (_currentChatType == ChatType.TOURNEY)
			{
				var tourneyState = Main.Instance.Session.TourneyManager.GetState().GetUiHelper();
				shouldBeVisible = shouldBeVisible && tourneyState.ChatAvailable() && tourneyState.CanSendChatMessages();
			}

			if (_currentChatType == ChatType.CLAN_WAR)
			{
				shouldBeVisible = shouldBeVisible && Main.Instance.Session.Chat.ClanWar.IsAvailable();
			}

			if (_currentChatType == ChatType.COOP_INVITES)
			{
				shouldBeVisible = false;
			}

			if (_currentChatType == ChatType.COOP)
			{
				shouldBeVisible = shouldBeVisible && Main.Instance.Session.Chat.ActiveCoop.IsAvailable();
			}

			_openKeyboardButton.gameObject.SetActive(shouldBeVisible);

		}

		public void HideKeyboardAndSendMessageIfNeeded(bool sendMessage)
		{
			_clanContent.RemoveTempMessageOfTheDay();

			_inputPanel.SetVisibility(false, true);

			// Without touch-screen keyboard support there is no native callback, so the layout is
			// collapsed here.
			if (!IsTouchScreenKeyboardSupported())
			{
				ManageKeyboard(false, Rect.zero, true);
			}

			if (!sendMessage)
			{
				return;
			}

			// Text is only sent when the chat is off cooldown, the filtered and trimmed text is
			// not empty, and the handler reports success. Otherwise the typed text is kept.
			var cooldown = Main.Instance.Session.Chat[_currentChatType].GetSimpleMessageCooldown();
			if (cooldown.IsUnderCooldown())
			{
				return;
			}

			var text = BadWordsFilter.ReplaceBadWords(_inputPanel.GetText().Trim());
			if (text.Length == 0)
			{
				return;
			}

			if (_sendMessageHandler == null || !_sendMessageHandler(text))
			{
				return;
			}

			// After a successful send, the cooldown greying is restarted and the input is cleared.
			UpdateCooldownState();

			_inputPanel.SetText(string.Empty);
			_inputPanel.TextChanged(string.Empty);
		}

		private bool TrySendSimpleChatMessage(string message)
		{
			return Main.Instance.Session.Chat.TrySendSimpleChatMessage(message, _currentChatType);
		}

		private bool IsTrySendMessageOfTheDayNow()
		{
			// Delegate equality is true when the handler currently points at this instance's
			// TrySendMessageOfTheDay.
			return _sendMessageHandler == TrySendMessageOfTheDay;
		}

		private bool TrySendMessageOfTheDay(string message)
		{
			return _clanContent.TrySendMessageOfTheDay(message);
		}

		public void OnMessageTextChanged(string text)
		{
			_inputPanel.TextChanged(text);
			_clanContent.SetTempMessageOfTheDayText(text);
		}

		public void OnOpenKeyboardClicked()
		{
			var cooldown = Main.Instance.Session.Chat[_currentChatType].GetSimpleMessageCooldown();
			if (cooldown.IsUnderCooldown())
			{
				// The remaining time is clamped at zero before it is formatted for the message.
				var remainingTime = Math.Max(0, cooldown.GetEndTime() - GameTime.ServerTime);
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Chat.SendMessage.UnderCooldown", DateUtils.FormatSeconds(remainingTime)));
				return;
			}

			if (IsTrySendMessageOfTheDayNow())
			{
				_inputPanel.SetText(string.Empty);
			}

			_sendMessageHandler = TrySendSimpleChatMessage;
			_inputPanel.SetCharacterLimit(DataHelper.GlobalSettings.MaxChatMessageLength);

			OpenKeyboard();
		}

		public void OpenKeyboardForMessageOfTheDay(string currentMessage)
		{
			// Clears the text only when switching from normal chat. After opening, the current
			// message is placed in the input anyway.
			if (!IsTrySendMessageOfTheDayNow())
			{
				_inputPanel.SetText(string.Empty);
			}

			_sendMessageHandler = TrySendMessageOfTheDay;
			_inputPanel.SetCharacterLimit(DataHelper.Clans.MaxMessageOfTheDayLength);

			OpenKeyboard();
			_inputPanel.SetText(currentMessage);
		}

		private void OpenKeyboard()
		{
			_inputPanel.SetVisibility(true, true);

			if (!IsTouchScreenKeyboardSupported())
			{
				ManageKeyboard(true, Rect.zero, true);
			}	
		}

		public void OnEndEditMessage()
		{
			HideKeyboardAndSendMessageIfNeeded(true);
		}

		public void Hide(bool immediate = false)
		{
			// With the keyboard open, this only closes it without sending, and OnHided is not
			// raised.
			if (_isKeyboardOpened)
			{
				HideKeyboardAndSendMessageIfNeeded(false);
			}
			else if (OnHided != null)
			{
				OnHided();
			}
		}

		public delegate void ChatDialogPageChangedDelegate(ChatType previousChatType, ChatType currentChatType);
	}
}
