/*
 * Clan chat event announcing a tourney win: it has no runtime effect, and its chat message takes
 * the place and the chest flag from the body, with no text.
 */
using Sh.Chat;
using Sh.ServerInteraction;

namespace Sh.Clans
{
	public class ClanEventChatTourneyWinMessage : AbstractClanEvent
	{
		private readonly TourneyWinMsgBody _tourneyWinMsgBody;

		public ClanEventChatTourneyWinMessage(ClanEventParticipant initiator, BaseClanEvent serverData, TourneyWinMsgBody tourneyWinMsgBody ) : base( serverData, initiator )
		{
			_tourneyWinMsgBody = tourneyWinMsgBody;
		}

		public override void PerformOnRuntime(ClanEventPerformContext context)
		{
		}

		public override IChatMessage CreateClanChatMessage()
		{
			ClanChatMessageTourneyWin chatMessage = new ClanChatMessageTourneyWin( _tourneyWinMsgBody.TourneyPlace, _tourneyWinMsgBody.HasChest, Initiator, this );
			return chatMessage;
		}
	}
}
