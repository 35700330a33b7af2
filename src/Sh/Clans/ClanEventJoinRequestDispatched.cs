/*
 * Server notice that a join request was handled: it shows nothing in chat and, when run, removes
 * every join-request event whose initiator matches the stored character id.
 */
using Sh.Chat;
using Sh.ServerInteraction;

namespace Sh.Clans
{
	public class ClanEventJoinRequestDispatched : AbstractClanEvent
	{
	    private int _requestCharacterId;

	    public ClanEventJoinRequestDispatched( int requestCharacterId, ClanEventParticipant initiator, BaseClanEvent serverData ) : base( serverData, initiator )
		{
		    _requestCharacterId = requestCharacterId;
		}

		public override void PerformOnRuntime(ClanEventPerformContext context)
		{
			// Matching is by initiator game id, so every request from that character is removed.
			context.ClanEvents.RemoveEventsIf( clanEvent =>
			                                   clanEvent is ClanEventJoinRequest &&
			                                   ( ( ClanEventJoinRequest ) clanEvent ).Initiator.GameId == _requestCharacterId );
		}

		public override IChatMessage CreateClanChatMessage()
		{
			return null;
		}
	}
}
