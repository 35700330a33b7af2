/*
 * Clan chat event for a message showing an equipment view; it has no runtime effect and is shown
 * as a ClanChatMessageEquipmentView.
 */
using Sh.Chat;
using Sh.Settings;
using Sh.ServerInteraction;

namespace Sh.Clans
{
	public class ClanEventChatEquipmentViewMessage : AbstractClanEvent
	{
		private readonly EquipmentViewMsgBody _equipmentViewMsgBody;

		public ClanEventChatEquipmentViewMessage(ClanEventParticipant initiator, BaseClanEvent serverData, EquipmentViewMsgBody equipmentViewMsgBody ) : base( serverData, initiator )
		{
			_equipmentViewMsgBody = equipmentViewMsgBody;
		}

		public override void PerformOnRuntime(ClanEventPerformContext context)
		{
		}

		public override IChatMessage CreateClanChatMessage()
		{
			// The body holds only the view id, so the view is looked up in equipment settings each
			// time a chat message is built.
			EquipmentView equipmentView = DataHelper.EquipmentData.GetEquipmentView( _equipmentViewMsgBody.EquipmentViewId );
			ClanChatMessageEquipmentView chatMessage = new ClanChatMessageEquipmentView( equipmentView, Initiator, _equipmentViewMsgBody.Text, this );
			return chatMessage;
		}
	}
}
