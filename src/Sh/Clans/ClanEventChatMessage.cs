/*
 * Plain text clan chat event: it has no runtime effect and is shown as a simple chat message with
 * the initiator as author and the stored text.
 */
using Sh.Chat;
using Sh.ServerInteraction;

namespace Sh.Clans
{
	public class ClanEventChatMessage : AbstractClanEvent
	{
		private readonly string _message;

		public ClanEventChatMessage(ClanEventParticipant initiator, string message, BaseClanEvent serverData) : base(serverData, initiator)
		{
			_message = message;
		}

		public override void PerformOnRuntime(ClanEventPerformContext context)
		{
		}

		public override IChatMessage CreateClanChatMessage()
		{
			return new ClanChatMessageSimpleChat(Initiator, _message, this);
		}
	}
}
