/*
 * Clan co-op invitation posted in chat. The constructor reads the text, invite start time and
 * squad power from the server record's co-op extension. CanAccept combines all preconditions,
 * while TryAccept checks them one at a time and either shows the first failing reason or opens the
 * co-op invite view for the acceptor. TryCancel asks the co-op session to cancel the owner's clan
 * invite.
 */
using Sh.Chat;
using Sh.ServerInteraction;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;

namespace Sh.Clans.Events
{
	public class ClanEventCoopInitiate : AbstractClanEvent
	{
		private readonly string _message;
		private readonly int _startTime;
		private readonly int _power;

		public ClanEventCoopInitiate( BaseClanEvent serverData, ClanEventParticipant initiator ) : base(serverData, initiator)
		{
			CoopClanEvent concreteEvent = serverData.GetExtension(CoopClanEvent.Event);

			_message = concreteEvent.Text;
			_startTime = concreteEvent.InviteStartTime;
			_power = concreteEvent.SquadPower;
		}

		private bool InitiatorIsCurrentPlayer()
		{
			return Initiator.GameId == Game.Id;
		}

		private bool IsOurLocation()
		{
			return Game.Instance != null && Game.Instance.Location.Owner.Id == Game.Id;
		}

		private bool HasActiveCoop()
		{
			var coop = Main.Instance.Session.Coop;
			// && binds tighter than ||, so either a running map that is not finishing or a locked
			// co-op locker counts as active.
			return coop.BattleMap.IsActive() && !coop.BattleMap.IsFinishing() || coop.Locker.IsLocked();
		}

		private bool IsWaitingForServer()
		{
			return Main.Instance.Session.Coop.Locker.IsLocked();
		}

		public bool CanAccept()
		{
			return !InitiatorIsCurrentPlayer() && IsOurLocation() && !HasActiveCoop() && !IsWaitingForServer() && !NotEnoughThroneGrade() && !HasActiveInvite();
		}

		public string GetMessage()
		{
			return _message;
		}

		public void TryAccept()
		{
			// The checks run in a different order than in CanAccept, and only the first failing
			// one is shown; for example, a low throne grade is reported before an own invite.
			if (NotEnoughThroneGrade())
			{
				var minGrade = DataHelper.Coop.MinThroneGrade;
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanChat.CoopInvite.MinThroneGradeRequired", minGrade));
			}
			else if (InitiatorIsCurrentPlayer())
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanChat.CoopInvite.OwnInvite"));
			}
			else if (!IsOurLocation())
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanChat.CoopInvite.InVisit"));
			}
			else if (HasActiveCoop())
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanChat.CoopInvite.AnotherCoop"));
			}
			else if (HasActiveInvite())
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.CancelActiveInviteBefore"));
			}
			else if (IsWaitingForServer())
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanChat.CoopInvite.WaitAnswerFromServer"));
			}
			else
			{
				// All checks passed: the initiator id and stored start time go to the acceptor's
				// invite view.
				Main.Instance.Session.Coop.ViewHolder.ShowInviteViewForAcceptor(CoopInviteType.COOP_INVITE_CLAN, Initiator.GameId, _startTime);
			}
		}

		private static bool NotEnoughThroneGrade()
		{
			// Requires the owner's throne room grade to be at least the configured minimum.
			return DataHelper.Coop.MinThroneGrade > Main.Instance.Session.Owner.ThroneRoomGrade;
		}

		private bool HasActiveInvite()
		{
			return Main.Instance.Session.Coop.InActiveInvite();
		}

		public override void PerformOnRuntime(ClanEventPerformContext context)
		{
		}

		public override IChatMessage CreateClanChatMessage()
		{
			return new ClanChatMessageCoopInitiate(this, new ClanChatMessageAuthor( Initiator ));
		}

		public int GetInitiatorPower()
		{
			return _power;
		}

		public void TryCancel()
		{
			Main.Instance.Session.Coop.CancelOwnerClanInvite();
		}
	}
}
