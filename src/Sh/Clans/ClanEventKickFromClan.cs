/*
 * Kick from the clan, reusing the removing-from-clan base and shown as a kick-type multi-use chat
 * message with target and initiator.
 */
using Sh.Chat;
using Sh.ServerInteraction;

namespace Sh.Clans
{
	public class ClanEventKickFromClan : ClanEventRemovingFromClan
	{
		public ClanEventKickFromClan( ClanEventParticipant target, ClanEventParticipant initiator, BaseClanEvent serverData ) : base( target, initiator, serverData )
		{
		}

		public override IChatMessage CreateClanChatMessage()
		{
			return new ClanChatMessageMultiUse( ClanChatMessageMultiUse.UseType.Kick, this, Target, Initiator );
		}
	}
}
