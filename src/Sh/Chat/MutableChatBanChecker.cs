/*
 * Lets the owner replace the ban status outright; null clears any ban.
 */
using Sh.ServerInteraction;

namespace Sh.Chat
{
	public class MutableChatBanChecker : ChatBanChecker
	{
		public void UpdateState(BannedChatStatus state)
		{
			BannedChatStatus = state;
		}
	}
}
