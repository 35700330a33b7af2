/*
 * Pending duel challenge posted to clan chat. Another member who is in their own location may
 * accept it through TryAccept, which either shows why it can't be accepted or asks the clan
 * manager to accept. The event lives until DuelInitiateSecondsToLive has passed. While it belongs
 * to the current player, its init and dispose hooks switch duel existence on and off.
 */
using Sh.Chat;
using Sh.ServerInteraction;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;

namespace Sh.Clans
{
	public class ClanEventDuelInitiate : AbstractClanEvent
	{
		public ClanEventDuelInitiate( BaseClanEvent serverData, ClanEventParticipant initiator ) : base( serverData, initiator )
		{
		}

		private bool InitiatorIsCurrentPlayer()
		{
			return Initiator.GameId == Game.Id;
		}

		private bool IsOurLocation()
		{
			return Game.Instance != null && Game.Instance.Location.Owner.Id == Game.Id;
		}

		public bool CanAccept()
		{
			return !InitiatorIsCurrentPlayer() && IsOurLocation();
		}

		public void TryAccept()
		{
			// Both messages can show when the player is their own initiator and is also visiting
			// another location.
			if ( !CanAccept() )
			{
				if ( InitiatorIsCurrentPlayer() )
				{
					Main.Instance.GuiManager.ShowMessage( Localization.Get( "LID.Duel.Error.Accept.Self" ) );
				}
				if( !IsOurLocation() )
				{
					Main.Instance.GuiManager.ShowMessage( Localization.Get( "LID.Duel.Error.Accept.InVisit" ) );
				}
				return;
			}

			Main.Instance.Session.ClanManager.AcceptDuel( Id, Initiator.GameId );
		}

		public override bool IsExpired()
		{
			// For example, an event created at 1000 with a 600 second lifetime expires once server
			// time passes 1600.
			return GameTime.ServerTime - CreateTime > DataHelper.Clans.DuelInitiateSecondsToLive;
		}

		public override void PerformOnInit(ClanEventPerformContext context)
		{
			if ( InitiatorIsCurrentPlayer() )
			{
				context.EventsDispatcher.CallDuelExistenceChanged( true );
			}
		}

		public override void PerformOnRuntime( ClanEventPerformContext context )
		{
		}

		public override void Dispose(ClanEventPerformContext context)
		{
			if ( InitiatorIsCurrentPlayer() )
			{
				context.EventsDispatcher.CallDuelExistenceChanged( false );
			}
		}

		public override IChatMessage CreateClanChatMessage()
		{
			return new ClanChatMessageDuelInitiate( this, new ClanChatMessageAuthor( Initiator ) );
		}
	}
}
