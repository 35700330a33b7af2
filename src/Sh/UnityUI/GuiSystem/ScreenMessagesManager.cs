/*
 * Forwards messages to a ScreenMessagesQueue built in Init, so Init must run before any
 * ShowMessage. The public overloads place text 75 pixels above screen centre, and the one without
 * a colour uses white.
 */
using Sh.UI;
using UnityEngine;

namespace Sh.UnityUI.GuiSystem
{
	public class ScreenMessagesManager : IScreenMessagesManager
	{
		private ScreenMessagesQueue _messagesQueue;
		
		public void Init(global::UI.Helpers.TextSetter messagePrefab, Canvas messageCanvas)
		{
			_messagesQueue = new ScreenMessagesQueue(messagePrefab, messageCanvas);
		}

		private void ShowMessage(string text, Color color, Vector2 pos)
		{
			_messagesQueue.ShowMessage(text, color, pos);
		}

		public void ShowMessage(string text, Color color)
		{
			ShowMessage(text, color, new Vector2(Screen.width / 2f, Screen.height / 2f + 75f));
		}

		public void ShowMessage(string text)
		{
			ShowMessage(text, Color.white, new Vector2(Screen.width / 2f, Screen.height / 2f + 75f));
		}
	}
}
