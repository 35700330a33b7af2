/*
 * Clan chat event for a message that carries equipment: running it changes nothing, and its chat
 * message is a ClanChatMessageEquipment built from the body's equipment and text, the initiator,
 * and this event as source.
 */
using Sh.Chat;
using Sh.ServerInteraction;

namespace Sh.Clans
{
	public class ClanEventChatEquipmentMessage : AbstractClanEvent
	{
		private readonly EquipmentMsgBody _equipmentMsgBody;

		public ClanEventChatEquipmentMessage(ClanEventParticipant initiator, BaseClanEvent serverData, EquipmentMsgBody equipmentMsgBody ) : base( serverData, initiator )
		{
			_equipmentMsgBody = equipmentMsgBody;
		}

		public override void PerformOnRuntime(ClanEventPerformContext context)
		{
		}

		public override IChatMessage CreateClanChatMessage()
		{
			ClanChatMessageEquipment chatMessage = new ClanChatMessageEquipment( _equipmentMsgBody.Equipment, Initiator, _equipmentMsgBody.Text, this );
			return chatMessage;
		}
	}
}
