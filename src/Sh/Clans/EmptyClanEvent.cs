/*
 * Keeps the server data with an invalid participant, does nothing at runtime and gives a null chat
 * message.
 */
using Sh.ServerInteraction;

namespace Sh.Clans
{
	public class EmptyClanEvent : AbstractClanEvent
	{
		public EmptyClanEvent(BaseClanEvent serverData) : base(serverData, ClanEventParticipant.Invalid)
		{
		}

		public override void PerformOnRuntime(ClanEventPerformContext context)
		{
		}

		public override Sh.Chat.IChatMessage CreateClanChatMessage()
		{
			return null;
		}
	}
}
