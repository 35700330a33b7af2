/*
 * Clan form of the coop invite: sending an invite to the clan and accepting one from a clan
 * member. Both paths check clan membership and deduct participation resources through the owning
 * CoopInvite. They then send a clan command and lock both the clan manager and the coop controller
 * until the reply comes. The reply handlers unlock, show a message for known errors, refund
 * resources on failure and report the result to CoopInvite.
 */
using Sh.UnityUI.Dialogs.Coop;
using Sh.Clans;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Utils;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;
using Object = UnityEngine.Object;

namespace Sh.Coop.Invites
{
	public class CoopInviteBehaviourClan : CoopInviteBehaviourMutable
	{
		private ClanManager _clan;
		/// <summary>
		/// Fetched on first use and cached; if the session's manager is not a ClanManager the cast
		/// gives null and the lookup is repeated on the next access.
		/// </summary>
		private ClanManager Clan
		{
			get 
			{ 
				if (_clan == null)
				{
					_clan = Main.Instance.Session.ClanManager as ClanManager;
				}
				return _clan; 
			}
		}

		public CoopInviteBehaviourClan(CoopInvite invite, ICoopController controller) : base(invite, controller)
		{
		}

		public override CoopInviteType GetInviteType()
		{
			return CoopInviteType.COOP_INVITE_CLAN;
		}

		public void PerformSend(string message)
		{
			if (!Clan.IsPlayerInClan())
			{
				Logger.Error("CoopInviteBehaviourClan.PerformSend: !IsPlayerInClan");
				return;
			}

			// Sending happens only after resources are deducted; if the checker shows a dialog
			// instead, it happens later or not at all.
			Invite.WriteOffParticipationResources(() => OnSendInitiateCoop(message));
		}

		private void OnSendInitiateCoop(string message)
		{
			ClanCommands.SendInitiateClanCoop(Invite.GetParticipateType(), Invite.GetSquad(), message, OnSendInitiateCoopResult);

			// Locks are taken after the request goes out and released in OnSendInitiateCoopResult;
			// CompleteSend runs without waiting for the reply.
			Clan.Lock();
			CoopController.Locker.Lock();

			CompleteSend();
		}

		private void OnSendInitiateCoopResult(ClanOperationResult result)
		{
			// Unlock comes first so every reply, success or not, releases both locks.
			Clan.Unlock();
			CoopController.Locker.Unlock();

			bool operationSucceeded = (result.Result == ClanOperationResult.Types.Type.SUCCESS);

			ParseResult(result);
			if (!operationSucceeded)
			{
				Invite.RestoreParticipationResources();
			}

			Invite.HandleSendResult(operationSucceeded);
		}

		/// <summary>
		/// Success and known errors end here; a known error shows a localized message, any other
		/// value is only logged.
		/// </summary>
		private static void ParseResult(ClanOperationResult result)
		{
			switch (result.Result)
			{
				case ClanOperationResult.Types.Type.SUCCESS:
					break;
				case ClanOperationResult.Types.Type.COOP_INVITE_NOT_FOUND:
					Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.CoopInvite.NotFound"));
					break;
				case ClanOperationResult.Types.Type.PLAYER_HAS_NOT_CLAN:
					Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Error.YouAreNotInClan"));
					break;
				case ClanOperationResult.Types.Type.CLAN_NOT_FOUND:
					Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Error.ClanNotFound"));
					break;
				default:
					Logger.Error("CoopInviteBehaviourClan.OnSendInitiateCoopResult unexpected result Type : " + result.Result);
					break;
			}
		}

		protected override void TryInitializeInviteInternal()
		{
            var view = Main.Instance.GuiManager.ShowDialog<CoopSendInviteDialog>();
            var presenter = new CoopSendClanInvitePresenter(this);
            presenter.Prepare(view);
		}

		protected override void TryAcceptInternal(int initiatorId, int startTime)
		{
			// Accepting needs a non-empty squad.
			if (Invite.GetSquad().Count == 0)
			{
				Logger.Error("CoopClanMemberInviteBehaviour.TryAcceptInternal: invite.GetSquad().Count == 0");
				return;
			}

			if (!Clan.IsPlayerInClan())
			{
				Logger.Error("CoopInviteBehaviourClan.PerformSend: !IsPlayerInClan");
				return;
			}

			Invite.WriteOffParticipationResources(() => OnSendAccept(initiatorId, startTime));
		}

		private void OnSendAccept(int initiatorId, int startTime)
		{
			ClanCommands.SendAcceptCoop(Invite.GetParticipateType(), Invite.GetSquad(), initiatorId, startTime, OnAcceptResult);

			Clan.Lock();
			CoopController.Locker.Lock();
		}

		private void OnAcceptResult(ClanOperationResult result)
		{
			Clan.Unlock();
			CoopController.Locker.Unlock();

			bool operationSucceeded = (result.Result == ClanOperationResult.Types.Type.SUCCESS);

			ParseResult(result);
			if (!operationSucceeded)
			{
				Invite.RestoreParticipationResources();
			}

			Invite.HandleAcceptResult(operationSucceeded);
		}

		/// <summary>
		/// Refusing a clan invite does nothing in this behaviour.
		/// </summary>
		protected override void TryRefuseInternal(int initiator, int startTime)
		{
		}
	}
}
