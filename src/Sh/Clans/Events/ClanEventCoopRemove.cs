/*
 * Withdrawal of a co-op invitation: it produces no chat message and, when run, removes the
 * initiator's co-op initiate event.
 */
using Sh.Chat;
using Sh.ServerInteraction;

namespace Sh.Clans.Events
{
	public class ClanEventCoopRemove : AbstractClanEvent
	{
		public ClanEventCoopRemove( BaseClanEvent serverData, ClanEventParticipant initiator ) : base(serverData, initiator)
		{
		}

		public override void PerformOnRuntime(ClanEventPerformContext context)
		{
			context.ClanEvents.RemoveCoopInitiateEvent(Initiator.GameId);
		}

		public override IChatMessage CreateClanChatMessage()
		{
			return null;
		}
	}
}
