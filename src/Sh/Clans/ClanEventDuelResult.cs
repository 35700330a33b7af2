/*
 * Outcome of a clan duel between an initiator and an acceptor, shown in clan chat. Running it
 * removes the initiator's pending duel-initiate and duel-accept events. Its replay can be
 * requested once through TryReplay when the client supports the battle version; that request then
 * blocks any further requests from this event.
 */
using Sh.Battle;
using Sh.Chat;
using Sh.ServerInteraction;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;

namespace Sh.Clans
{
	public class ClanEventDuelResult : AbstractClanEvent
	{
		private readonly ClanEventParticipant _acceptor;
		private readonly bool _isAcceptorWin;
		private readonly long _replayId;
		private readonly bool _supportedByClient;
		/// <summary>
		/// Set on the first replay request and never cleared here, so the replay stays unavailable
		/// afterwards.
		/// </summary>
		private bool _waitForResponseOrInvalid;

		public ClanEventDuelResult( BaseClanEvent serverData, ClanEventParticipant initiator, ClanEventParticipant acceptor, bool acceptorWin, long replayId, bool supported ) : base(serverData, initiator)
		{
			_acceptor = acceptor;
			_isAcceptorWin = acceptorWin;
			_replayId = replayId;
			_supportedByClient = supported;
		}

		public ClanEventParticipant Acceptor { get { return _acceptor; } }

		public bool IsReplayAvailable() {
			return IsCorrectBattleVersion() && !_waitForResponseOrInvalid;
		}

		bool IsCorrectBattleVersion() {
			return _supportedByClient;
		}

		public bool TryReplay()
		{
			if ( !IsCorrectBattleVersion() ) {
				Main.Instance.GuiManager.ShowMessage( Localization.Get( "LID.Duel.Error.ReplayVersion" ) );

				return false;
			}
			else if ( _waitForResponseOrInvalid )
			{
				return false;
			}

			_waitForResponseOrInvalid = true;
			BattleCommands.SendGetReplayWithDefaultErrorMessage( _replayId );
			return true;
		}

		public bool IsParticipantWin( ClanEventParticipant participant )
		{
			// Anyone who is not the acceptor is treated as the initiator: when the acceptor won,
			// the acceptor gets true and every other id gets false.
			return participant.GameId == Acceptor.GameId ? _isAcceptorWin : !_isAcceptorWin;
		}

		public override void PerformOnRuntime(ClanEventPerformContext context)
		{
			context.ClanEvents.RemoveDuelInitiateEvents(Initiator.GameId);
			context.ClanEvents.RemoveDuelAcceptEvents(Initiator.GameId);
		}

		public override IChatMessage CreateClanChatMessage()
		{
			return new ClanChatMessageDuelResult(this, new ClanChatMessageAuthor(Initiator));
		}
	}
}
