/*
 * Clan chat event for a message carrying a gemstone: running it changes nothing, and it is shown
 * as a ClanChatMessageGemstone built from the body's gemstone and text, the initiator, and this
 * event.
 */
using Sh.Chat;
using Sh.ServerInteraction;

namespace Sh.Clans
{
	public class ClanEventChatGemstoneMessage : AbstractClanEvent
	{
		private readonly GemstoneMsgBody _gemstoneMsgBody;

		public ClanEventChatGemstoneMessage(ClanEventParticipant initiator, BaseClanEvent serverData, GemstoneMsgBody gemstoneMsgBody ) : base( serverData, initiator )
		{
			_gemstoneMsgBody = gemstoneMsgBody;
		}

		public override void PerformOnRuntime(ClanEventPerformContext context)
		{
		}

		public override IChatMessage CreateClanChatMessage()
		{
			ClanChatMessageGemstone chatMessage = new ClanChatMessageGemstone( _gemstoneMsgBody.Gemstone, Initiator, _gemstoneMsgBody.Text, this );
			return chatMessage;
		}
	}
}
