/*
 * Declares a chat message that carries a Rune.
 */
using Sh.Chat;
using Sh.Settings;

namespace Sh.UnityUI
{
	public interface IRuneChatMessage : ISimpleChatMessage, IChatMessage
	{
		Rune GetRune();
	}
}
