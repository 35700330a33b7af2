/*
 * Request by a character to join the clan, shown in chat with that character as initiator.
 */
using Sh.Chat;
using Sh.ServerInteraction;

namespace Sh.Clans
{
	public class ClanEventJoinRequest : AbstractClanEvent
	{
		public ClanEventJoinRequest( ClanEventParticipant character, BaseClanEvent serverData ) : base( serverData, character )
		{
		}

		public override void PerformOnRuntime(ClanEventPerformContext context)
		{
		}

		public override IChatMessage CreateClanChatMessage()
		{
			return new ClanChatMessageJoinRequest( Initiator, this );
		}

		public override bool IsExpired()
		{
			// With JoinRequestTimeToLive 3600 and creation at 100, the request expires at server
			// time 3700, inclusive.
			return GameTime.ServerTime >= CreateTime + DataHelper.Clans.JoinRequestTimeToLive;
		}
	}
}
