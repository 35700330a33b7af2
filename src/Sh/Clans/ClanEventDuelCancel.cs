/*
 * Server notice that a duel was cancelled: it has no initiator and no chat message, removes the
 * duel-initiate events of the stored game id, and expires once it has run.
 */
using Sh.Chat;
using Sh.ServerInteraction;

namespace Sh.Clans
{
	public class ClanEventDuelCancel : AbstractClanEvent
	{
		private readonly int _gameId;
		private bool _isPerformed;

		public ClanEventDuelCancel( BaseClanEvent serverData, int gameId ) : base( serverData, ClanEventParticipant.Invalid )
		{
			_gameId = gameId;
		}

		public override void PerformOnRuntime(ClanEventPerformContext context)
		{
			context.ClanEvents.RemoveDuelInitiateEvents(_gameId);
			_isPerformed = true;
		}

		public override IChatMessage CreateClanChatMessage()
		{
			return null;
		}

		public override bool IsExpired()
		{
			return _isPerformed;
		}
	}
}
