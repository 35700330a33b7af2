/*
 * Clan chat event sharing a rune, shown as a ClanChatMessageRune with the rune, initiator and
 * text.
 */
using Sh.Chat;
using Sh.Settings;
using Sh.ServerInteraction;

namespace Sh.Clans.Events
{
	public class ClanEventChatRuneMessage : AbstractClanEvent
	{
		private readonly RuneMsgBody _body;

		public ClanEventChatRuneMessage(ClanEventParticipant initiator, BaseClanEvent serverData, RuneMsgBody body ) : base( serverData, initiator )
		{
			_body = body;
		}

		public override void PerformOnRuntime(ClanEventPerformContext context)
		{
		}

		public override IChatMessage CreateClanChatMessage()
		{
			Rune rune = DataHelper.Runes.GetRune(_body.RuneId);
			// When the rune id is not found in settings, no chat message is produced.
			if ( rune == null )
				return null;

			return new ClanChatMessageRune( rune, Initiator, _body.Text, this );
		}
	}
}
