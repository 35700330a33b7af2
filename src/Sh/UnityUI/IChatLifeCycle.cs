/*
 * Declares a chat that can be shown or hidden, with a counter and a context button. OnDestroy
 * passes the chat itself.
 */
using System;

namespace Sh.UnityUI
{
	public interface IChatLifeCycle
	{
		event Action<IChatLifeCycle> OnDestroy;

		void Show();

		void Hide();

		bool IsShowNow();

		ContextButton CreateContextButton();

		void SetCounter(int value);
	}
}
