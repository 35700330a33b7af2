/*
 * Declares a chat message that adds a text string to IChatMessage.
 */
using Sh.Chat;

namespace Sh.UnityUI
{
	public interface ISimpleChatMessage : IChatMessage
	{
		string GetText();
	}
}
