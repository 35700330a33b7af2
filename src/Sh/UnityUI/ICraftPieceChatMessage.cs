/*
 * Declares a chat message that carries a CraftPiece and a count.
 */
using Sh.Chat;
using Sh.Settings;

namespace Sh.UnityUI
{
	public interface ICraftPieceChatMessage : ISimpleChatMessage, IChatMessage
	{
		CraftPiece GetCraftPiece();
		int GetCount();
	}
}
