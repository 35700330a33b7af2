/*
 * Event recording that a member accepted another member's duel; it keeps both participants and is
 * shown in chat with the initiator as author.
 */
using Sh.Chat;
using Sh.ServerInteraction;

namespace Sh.Clans
{
	public class ClanEventDuelAccept : AbstractClanEvent
	{
		private readonly ClanEventParticipant _acceptor;

		public ClanEventDuelAccept(BaseClanEvent serverData, ClanEventParticipant initiator, ClanEventParticipant acceptor) : base(serverData, initiator)
		{
			_acceptor = acceptor;
		}

		public ClanEventParticipant Acceptor { get { return _acceptor; } }

		public override void PerformOnRuntime( ClanEventPerformContext context )
		{
			// Accepting clears the initiator's pending duel-initiate events from the clan event
			// list.
			context.ClanEvents.RemoveDuelInitiateEvents( Initiator.GameId );
		}

		public override IChatMessage CreateClanChatMessage()
		{
			return new ClanChatMessageDuelAccepted( this, new ClanChatMessageAuthor(Initiator) );
		}
	}
}
