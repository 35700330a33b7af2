/*
 * Clan chat event that shares a battle replay: it has no runtime effect, and the whole replay
 * body, not single fields, is handed to ClanChatMessageReplay with the initiator.
 */
using Sh.Chat;
using Sh.ServerInteraction;

namespace Sh.Clans
{
	public class ClanEventChatReplayMessage : AbstractClanEvent
	{
		private readonly ReplayMsgBody _replayMsgBody;

		public ClanEventChatReplayMessage(ClanEventParticipant initiator, BaseClanEvent serverData, ReplayMsgBody replayMsgBody) : base(serverData, initiator)
		{
			_replayMsgBody = replayMsgBody;
		}

		public override void PerformOnRuntime(ClanEventPerformContext context)
		{
		}

		public override IChatMessage CreateClanChatMessage()
		{
			ClanChatMessageReplay chatMessage = new ClanChatMessageReplay( _replayMsgBody, Initiator, this );
			return chatMessage;
		}
	}
}
