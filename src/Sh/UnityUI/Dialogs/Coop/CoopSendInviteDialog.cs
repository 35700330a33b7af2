/*
 * A passive ICoopSendInviteView that the presenter drives: title, the message field's placeholder
 * and change callback, the send button's text and click callback, and the friend info. Each setter
 * checks its serialized field and skips it when it is unassigned. Setting a callback first removes
 * all earlier listeners, so calling the setter again replaces the handler instead of adding a
 * second one.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop
{
	/// <summary>
	/// The dialog that sends a dungeon invite: a title, the invited friend (when it is one), a
	/// message to write and the send button; its presenter fills it.
	/// </summary>
	public class CoopSendInviteDialog : BaseDialog, ICoopSendInviteView
	{
		[SerializeField] private Text _title;
		[SerializeField] private InputField _messageInput;
		[SerializeField] private Text _messagePlaceholder;
		[SerializeField] private Button _sendButton;
		[SerializeField] private Text _sendButtonText;
		[SerializeField] private GameObject _friendInfo;
		[SerializeField] private Text _friendLevel;
		[SerializeField] private Text _friendName;

		public void SetTitle(string text)
		{
			if (_title != null)
				_title.text = text;
		}

		public void SetMessageInputField(string placeholder, Action<string> onTextChange)
		{
			if (_messagePlaceholder != null)
				_messagePlaceholder.text = placeholder;
			if (_messageInput != null)
			{
				_messageInput.onValueChanged.RemoveAllListeners();
				// The wrapper calls onTextChange only when the event fires, so a null callback
				// passes here and fails only once the text changes.
				_messageInput.onValueChanged.AddListener(text => onTextChange(text));
			}
		}

		public void SetSendButton(string text, Action clickHandler)
		{
			if (_sendButtonText != null)
				_sendButtonText.text = text;
			if (_sendButton != null)
			{
				_sendButton.onClick.RemoveAllListeners();
				_sendButton.onClick.AddListener(() => clickHandler());
			}
		}

		public void ShowFriendInfo(int level, string friendName)
		{
			// The friend info is only ever switched on here; otherwise its state comes from the
			// prefab.
			if (_friendInfo != null)
				_friendInfo.SetActive(true);
			if (_friendLevel != null)
				_friendLevel.text = StringUtils.FormatInt(level);
			if (_friendName != null)
				_friendName.text = friendName;
		}

		public void Close()
		{
			Hide(false);
		}
	}
}
