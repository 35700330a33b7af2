using System;
using Sh.ServerInteraction;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	/// <summary>
	/// The chat button that a screen carries: it opens the chat dialog and shows the count of
	/// unread messages. ChatManager puts one on each screen that has a chat.
	/// </summary>
	public class ChatPanel : MonoBehaviour, IChatLifeCycle
	{
		[SerializeField] private GameObject _counterRoot;
		[SerializeField] private Text _counter;

		private ChatDialog _dialog;
		private Action<IChatLifeCycle> _onDestroy;

		event Action<IChatLifeCycle> IChatLifeCycle.OnDestroy
		{
			add { _onDestroy += value; }
			remove { _onDestroy -= value; }
		}

		public static IChatLifeCycle InstantiateChatPanel(Transform parent)
		{
			return Main.Instance.GuiFactory.CreateGuiInParent<ChatPanel>(parent);
		}

		/// <summary>
		/// The chat dialog opens on the global chat.
		/// </summary>
		public void Show()
		{
			if (IsShowNow())
				return;
			_dialog = Main.Instance.GuiManager.ShowDialog<ChatDialog>();
			_dialog.SetChatType(ChatType.GLOBAL);
		}

		public void Hide()
		{
			if (IsShowNow())
				_dialog.Hide(false);
			_dialog = null;
		}

		public bool IsShowNow()
		{
			return _dialog != null && !_dialog.IsHideNow;
		}

		public ContextButton CreateContextButton()
		{
			return new ContextButton();
		}

		public void SetCounter(int value)
		{
			if (_counterRoot != null)
				_counterRoot.SetActive(value > 0);
			if (_counter != null)
				_counter.text = StringUtils.FormatInt(value);
		}

		/// <summary>
		/// The chat button's click.
		/// </summary>
		public void OnChatClick()
		{
			Main.Instance.GuiManager.Chat.ShowChat();
		}

		private void OnDestroy()
		{
			if (_onDestroy != null)
				_onDestroy(this);
		}
	}
}
