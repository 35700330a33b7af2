/*
 * Notice that the clan stopped searching for a clan war, with the reason given by the server; it
 * is shown as a search-canceled chat message.
 */
using Sh.ServerInteraction;
using Sh.Chat;

namespace Sh.Clans.Events
{
    public class ClanEventCancelSearchingForClanWar : AbstractClanEvent
    {
	    public readonly CancelSearchingForClanWarEvent.Types.CancelClanWarReason CancelReason;

	    public ClanEventCancelSearchingForClanWar( BaseClanEvent serverData, ClanEventParticipant initiator,
		    CancelSearchingForClanWarEvent.Types.CancelClanWarReason reason ) : base( serverData, initiator )
        {
			CancelReason = reason;
		}
	    
        public override void PerformOnRuntime(ClanEventPerformContext context)
        {
	        // Only events started by another player tell clan wars that a state event arrived.
	        if (Initiator.GameId != Game.Id)
	        {
		        context.ClanWars.ClanEventAboutStateWasReceived();
	        }
        }

        public override IChatMessage CreateClanChatMessage()
        {
            return new ClanChatMessageClanWarSearchCanceled(this);
        }
    }
}
