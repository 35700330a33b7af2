/*
 * Invite sending view: a title, a message field with a placeholder and a text-change callback, a
 * send button, the friend's level and name, and closing.
 */
using System;
using JetBrains.Annotations;

namespace Sh.UnityUI.Dialogs.Coop
{
	public interface ICoopSendInviteView
	{
		void SetTitle([NotNull] string text);

		void SetMessageInputField([NotNull] string placeholder, [NotNull] Action<string> onTextChange);

		void SetSendButton([NotNull] string text, [NotNull] Action clickHandler);

		void ShowFriendInfo(int level, [NotNull] string friendName);

		void Close();
	}
}
