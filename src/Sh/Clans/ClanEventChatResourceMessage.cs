/*
 * Clan chat event for a message carrying resources: running it changes nothing, and it is shown as
 * a ClanChatMessageResource built from the body's resource, count and text together with the
 * initiator and this event.
 */
using Sh.Chat;
using Sh.ServerInteraction;

namespace Sh.Clans
{
	public class ClanEventChatResourceMessage : AbstractClanEvent
	{
		private readonly ResourceMsgBody _resourceMsgBody;

		public ClanEventChatResourceMessage(ClanEventParticipant initiator, BaseClanEvent serverData, ResourceMsgBody resourceMsgBody ) : base( serverData, initiator )
		{
			_resourceMsgBody = resourceMsgBody;
		}

		public override void PerformOnRuntime(ClanEventPerformContext context)
		{
		}

		public override IChatMessage CreateClanChatMessage()
		{
			ClanChatMessageResource chatMessage = new ClanChatMessageResource( _resourceMsgBody.Resource, _resourceMsgBody.Count, Initiator, _resourceMsgBody.Text, this );
			return chatMessage;
		}
	}
}
