/*
 * Clan chat event sharing craft pieces, shown as a ClanChatMessageCraftPiece with the piece, count
 * and text.
 */
using Sh.Chat;
using Sh.Settings;
using Sh.ServerInteraction;

namespace Sh.Clans.Events
{
	public class ClanEventChatCraftPieceMessage : AbstractClanEvent
	{
		private readonly CraftPieceMsgBody _body;

		public ClanEventChatCraftPieceMessage(ClanEventParticipant initiator, BaseClanEvent serverData, CraftPieceMsgBody body ) : base( serverData, initiator )
		{
			_body = body;
		}

		public override void PerformOnRuntime(ClanEventPerformContext context)
		{
		}

		public override IChatMessage CreateClanChatMessage()
		{
			CraftPiece piece = DataHelper.Craft.GetCraftPiece(_body.CraftPieceId);
			// An id missing from craft settings yields no chat message at all.
			if ( piece == null )
				return null;

			return new ClanChatMessageCraftPiece( piece, _body.Count, Initiator, _body.Text, this );
		}
	}
}
