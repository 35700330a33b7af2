/*
 * Declares a tourney win chat message with a place and a HasChest flag.
 */
using Sh.Chat;

namespace Sh.UnityUI
{
	public interface ITourneyWinChatMessage : ISimpleChatMessage, IChatMessage
	{
		int GetPlace();
		bool HasChest();
	}
}
