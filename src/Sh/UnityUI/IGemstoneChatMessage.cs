/*
 * Declares a chat message that carries a GemstoneEntry.
 */
using Sh.Chat;
using Sh.Settings;

namespace Sh.UnityUI
{
	public interface IGemstoneChatMessage : ISimpleChatMessage, IChatMessage
	{
		GemstoneEntry GetGemstone();
	}
}
