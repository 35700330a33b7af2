/*
 * Manages chats: it places them under a Transform or the universal holder, shows and hides them,
 * sets the counter and destroys those on the special Transform.
 */
using UnityEngine;

namespace Sh.UnityUI
{
	public interface IChatManager
	{
		void AddChatTo(Transform parent);

		void AddChatToUniversalChatHolder();

		void ShowChat();

		void HideChat();

		bool IsChatShowNow();

		ContextButton CreateChatContextButton();

		void SetChatCounter(int value);

		void DestroyChatsOnSpecialTransform();
	}
}
