/*
 * Holds the client's coop invite: the chosen participation type and squad, the state last applied
 * from the server, and three invite behaviours (clan, friends, random) that do the sending and
 * accepting. Behaviours report back through HandleSendResult and HandleAcceptResult, which speed
 * up the state ping on success. Server state arrives through UpdateState and is applied only when
 * it differs from the current one. Participation resources are deducted locally before a request
 * and added back on cancel or failure, priced by participation type and throne-room grade.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.Chat;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Units;
using Sh.Utils;
using Sh.Utils.Log;

namespace Sh.Coop.Invites
{
	public class CoopInvite : ICoopInvite
	{
		public event System.Action<bool> OnAcceptResult;
		public event System.Action OnStateChanged;
		public event System.Action OnParticipateTypeChanged;
		public event System.Action OnSquadChanged;

		/// <summary>
		/// Set by TryAccept; cleared when an accept fails or when the server reports an active
		/// state.
		/// </summary>
		public InviteToAccept ProcessedAcceptance { get; private set; }

		public ICoopInviteBehaviour ClanMemberInvite
		{
			get { return _clanMemberInviteBehaviour; }
		}

		public ICoopInviteBehaviour FriendInvite
		{
			get { return _friendsInviteBehaviour; }
		}

		public ICoopInviteBehaviour RandomPlayerInvite
		{
			get { return _randomPlayerInviteBehaviour; }
		}

		/// <summary>
		/// Failure needs no work here; the clan behaviour refunds resources before making this
		/// call.
		/// </summary>
		public void HandleSendResult(bool result)
		{
			if (result)
			{
				_ping.Fast();
			}
		}

		public void HandleAcceptResult(bool result)
		{
			if (result)
			{
				_ping.Fast();
				// A successful accept advances the local state at once, before the faster ping
				// brings the server's version.
				_state.ToNextFromAcceptance();
			}
			else
			{
				ProcessedAcceptance = null;
			}

			if (OnAcceptResult != null)
			{
				OnAcceptResult(result);
			}
		}

		/// <summary>
		/// An unknown type is logged and yields null.
		/// </summary>
		public ICoopInviteBehaviour GetInviteBehaviour(CoopInviteType type)
		{
			switch (type)
			{
				case CoopInviteType.COOP_INVITE_CLAN:
					return _clanMemberInviteBehaviour;
				case CoopInviteType.COOP_INVITE_FRIENDS:
					return _friendsInviteBehaviour;
				case CoopInviteType.COOP_INVITE_RANDOM:
					return _randomPlayerInviteBehaviour;
				default:
					Logger.ErrorFormat("Unknown CoopInviteType: {0}", type);
					return null;
			}
		}

		public void SetParticipateType(CoopParticipationType type)
		{
			_state.SetParticipationType(type);

			if (OnParticipateTypeChanged != null)
			{
				OnParticipateTypeChanged();
			}
		}

		/// <summary>
		/// The list is refilled in place, so a collection returned earlier by GetSquad shows the
		/// new squad too.
		/// </summary>
		public void SetSquad(IEnumerable<Unit> units)
		{
			_units.Clear();
			_units.AddRange(units);

			if (OnSquadChanged != null)
			{
				OnSquadChanged();
			}
		}

		public CoopParticipationType GetParticipateType()
		{
			return _state.ParticipationType;
		}

		public ReadOnlyCollection<Unit> GetSquad()
		{
			return _units.AsReadOnly();
		}

		public void UpdateState(CoopState state)
		{
			var newState = CoopInviteState.FromProto(state);

			// An active state ends any pending acceptance and clears the outgoing friend invites,
			// even when nothing else changed.
			if (newState.ActualState == CoopState.Types.Type.COOP_STATE_ACTIVE)
			{
				ProcessedAcceptance = null;
				((CoopInviteBehaviourFriends)_friendsInviteBehaviour).ClearInvitesToFriends();
			}

			// OnStateChanged fires only when the incoming state differs; TrySwitchToNext chooses
			// the state that results.
			if (newState.HasChanges(_state))
			{
				_state = _state.TrySwitchToNext(newState);
				if (OnStateChanged != null)
				{
					OnStateChanged();
				}
			}
		}

		public bool IsActive()
		{
			return _state.IsActive();
		}

		public int GetActiveInviteStartTime()
		{
			return _state.StartTime;
		}

		public CoopParticipationType GetActiveParticipateType()
		{
			return _state.ParticipationType;
		}

		public CoopInviteType GetActiveInviteType()
		{
			return _state.InviteType;
		}

		/// <summary>
		/// Only checks, nothing is deducted. When the check passes at once, onSuccessCallback runs
		/// here and true is returned; the checker also holds the callback and may run it later
		/// after its dialog, in which case false is returned now.
		/// </summary>
		public bool EnsureEnoughResources(System.Action onSuccessCallback, System.Action onRestoreDialogCallback)
		{
			if (Game.IsNotOurNormalLocation())
			{
				Logger.Error("CoopPresenter.PrepareResources: Game.IsNotOurNormalLocation()");
				return false;
			}

			int throneGrade = Game.Instance.Location.Rooms.GetThroneRoomGrade();
			ResourcesCollection participateResources = DataHelper.Coop.GetParticipationPrice(GetParticipateType(), throneGrade);
			Checkers.CheckerCase resourceChecker = Checkers.CheckerCaseFactory.CreateForHasEnoughResources(
				participateResources, onRestoreDialogCallback);
			if (Checkers.ComplexChecker.CheckAndShowDialog(resourceChecker, onSuccessCallback))
			{
				onSuccessCallback();
				return true;
			}

			return false;
		}

		/// <summary>
		/// On an immediate pass the price is deducted by adding its inverse, e.g. 150 held minus a
		/// price of 100 leaves 50. If the checker shows its dialog instead, it is handed a call
		/// back into this method, so the price is checked and deducted again when that flow
		/// completes.
		/// </summary>
		public void WriteOffParticipationResources(System.Action onSuccessCallback, System.Action onRestoreDialogCallback = null)
		{
			if (Game.IsNotOurNormalLocation())
			{
				Logger.Error("CoopPresenter.PrepareResources: Game.IsNotOurNormalLocation()");
				return;
			}

			int throneGrade = Game.Instance.Location.Rooms.GetThroneRoomGrade();
			ResourcesCollection participateResources = DataHelper.Coop.GetParticipationPrice(GetParticipateType(), throneGrade);
			Checkers.CheckerCase resourceChecker = Checkers.CheckerCaseFactory.CreateForHasEnoughResources(
				participateResources, onRestoreDialogCallback);

			if (Checkers.ComplexChecker.CheckAndShowDialog(resourceChecker, () => WriteOffParticipationResources(onSuccessCallback, onRestoreDialogCallback)))
			{
				Game.Instance.Location.OurResources.DeltaResources(participateResources.Invert());

				if (onSuccessCallback != null)
				{
					onSuccessCallback();
				}
			}
		}

		/// <summary>
		/// Adds the price back. While an invite is active the price uses the grade stored in the
		/// state, otherwise the owner's current throne grade, so a throne upgrade during an active
		/// invite does not change the amount. Outside our normal location nothing is refunded.
		/// </summary>
		public void RestoreParticipationResources()
		{
			if (!Game.IsOurNormalLocation())
				return;

			ResourcesCollection participateResources;

			if (_state.IsActive())
			{
				participateResources = DataHelper.Coop.  GetParticipationPrice(GetParticipateType(), _state.ThroneGrade);
			}
			else
			{
				participateResources = DataHelper.Coop.GetParticipationPrice(GetParticipateType(), Main.Instance.Session.Owner.ThroneRoomGrade);
			}

			Game.Instance.Location.OurResources.DeltaResources(participateResources);
		}

		public void ShowFriendsList()
		{
			// Valid only while the current invite is a friends invite.
			if (_state.InviteType != CoopInviteType.COOP_INVITE_FRIENDS)
			{
				Logger.Error("Unexpected function call");
				return;
			}

			var friendsInviteBehaviour = _friendsInviteBehaviour as CoopInviteBehaviourFriends;
			if (friendsInviteBehaviour != null)
			{
				friendsInviteBehaviour.ShowList();
			}
		}

		/// <summary>
		/// Refunds participation and notifies only the friends behaviour.
		/// </summary>
		public void OnCancel()
		{
			RestoreParticipationResources();
			_friendsInviteBehaviour.OnCancel();
		}


		public ICoopInviteChatProvider FriendsCoopChatProvider
		{
			get 
			{ 
				return _friendsInviteBehaviour as ICoopInviteChatProvider;
			}
		}

		public CoopState.Types.Type ActualState
		{
			get { return _state.ActualState; }
		}

		public void TryAccept(InviteToAccept acceptance)
		{
			// Stored before dispatch so HandleAcceptResult can clear it on failure.
			ProcessedAcceptance = acceptance;
			GetInviteBehaviour(acceptance.InviteType).TryAccept(ProcessedAcceptance.InitiatorId, ProcessedAcceptance.StartTime);
		}

		/// <summary>
		/// The caller's callback gets the status only after OnTryCancelResponse has handled it.
		/// </summary>
		public void TryCancel(System.Action<CoopInviteOperationStatus> onCancelCallback)
		{
			CoopCommands.SendCancelActiveInvite(delegate(CoopInviteOperationResponse response)
			{
				OnTryCancelResponse(response);

				if (onCancelCallback != null)
				{
					onCancelCallback(response.Status);
				}
			});
		}

		private void OnTryCancelResponse(CoopInviteOperationResponse response)
		{
			switch (response.Status)
			{
				case CoopInviteOperationStatus.SUCCESS:
					// Refunds first, then resets the controller to the empty state. The outgoing
					// friend invites are copied before that reset and written back after it, so
					// they are the same afterwards as before.
					OnCancel();
					CoopInviteBehaviourFriends friendsBehaviour = GetInviteBehaviour(CoopInviteType.COOP_INVITE_FRIENDS) as CoopInviteBehaviourFriends;
					IList<FriendInviteState> oldInvites = friendsBehaviour.CopyFriendsInvites;
					_controller.SetServerState(new CoopState(CoopState.Types.Type.COOP_STATE_NOTHING));

					friendsBehaviour.SetInvitesToFriend(oldInvites);
					break;
				case CoopInviteOperationStatus.FAIL:
					Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanCoopInvite.Cancel.Fail"));
					// A failed cancel re-requests the state from the server; a disabled reply only
					// shows the message.
					CoopCommands.SendGetCoopState();
					break;
				case CoopInviteOperationStatus.DISABLED:
					Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanCoopInvite.Cancel.Fail"));
					break;
				default:
					Logger.Error("unexpected invite operation status " + response.Status);
					break;
			}
		}

		public void SetInvitationsFromFriend(ReadOnlyCollection<FriendInvite> invites)
		{
			CoopInviteBehaviourFriends friendsBehaviour = _friendsInviteBehaviour as CoopInviteBehaviourFriends;
			if (friendsBehaviour != null)
			{
				friendsBehaviour.SetInvitationsFromFriends(invites);
			}
		}

		public void SetInviteToFriendChange(InviteToFriend inviteToFriend)
		{
			CoopInviteBehaviourFriends friendsBehaviour = _friendsInviteBehaviour as CoopInviteBehaviourFriends;
			if (friendsBehaviour != null)
			{
				friendsBehaviour.ProcessInviteToFriendChange(inviteToFriend);
			}
		}

		public void ProcessInvitesFromFriendsChanges(CoopFriendsInvitationChangeResponse response)
		{
			CoopInviteBehaviourFriends friendsBehaviour = _friendsInviteBehaviour as CoopInviteBehaviourFriends;
			if (friendsBehaviour != null)
			{
				friendsBehaviour.ProcessInvitesFromFriendsChanges(response);
			}
		}

		public void Dispose()
		{
			_clanMemberInviteBehaviour.Dispose();
			_friendsInviteBehaviour.Dispose();
			_randomPlayerInviteBehaviour.Dispose();
		}

		/// <summary>
		/// Only the friend id and refuse time of each invite are kept.
		/// </summary>
		public void ProcessInvitesToFriends(IList<InviteToFriend> inviteToFriends)
		{
			var inviteStates = new List<FriendInviteState>();
			foreach (var invite in inviteToFriends)
			{
				inviteStates.Add(new FriendInviteState(invite.FriendId, invite.RefuseTime));
			}

			_friendsInviteBehaviour.SetFriends(inviteStates);
		}

		public void TryCancelClanInvite()
		{
			// Only an active clan invite is cancelled here; any other state shows a not-found
			// message.
			if (_state.IsActive() && _state.InviteType == CoopInviteType.COOP_INVITE_CLAN)
			{
				CoopCommands.SendCancelActiveInvite(OnTryCancelResult);
			}
			else
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.CoopInvite.NotFound"));
			}
		}

		/// <summary>
		/// Unlike OnTryCancelResponse, this applies the new state through UpdateState instead of
		/// the controller, turns the ping off on success, marks coop disabled on a disabled reply,
		/// and throws on an unknown status.
		/// </summary>
		private void OnTryCancelResult(CoopInviteOperationResponse result)
		{
			switch (result.Status)
			{
				case CoopInviteOperationStatus.SUCCESS:
					RestoreParticipationResources();
					UpdateState(new CoopState(CoopState.Types.Type.COOP_STATE_NOTHING));
					_ping.Disable();
					break;
				case CoopInviteOperationStatus.FAIL:
					Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanCoopInvite.Cancel.Fail"));
					break;
				case CoopInviteOperationStatus.DISABLED:
					Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanCoopInvite.Cancel.Fail"));
					UpdateState(new CoopState(CoopState.Types.Type.COOP_STATE_DISABLED));
					break;
				default:
					throw new System.ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Built once in the constructor, each with this invite and the controller; Dispose
		/// releases all three.
		/// </summary>
		private readonly CoopInviteBehaviourMutable _clanMemberInviteBehaviour;
		private readonly CoopInviteBehaviourMutable _friendsInviteBehaviour;
		private readonly CoopInviteBehaviourMutable _randomPlayerInviteBehaviour;

		private readonly List<Unit> _units = new List<Unit>();
		private readonly CoopStatePing _ping;

		private readonly ICoopController _controller;

		/// <summary>
		/// Starts empty; replaced only in UpdateState.
		/// </summary>
		private CoopInviteState _state;

		public CoopInvite(ICoopController controller, CoopStatePing ping)
		{
			_controller = controller;
			_clanMemberInviteBehaviour = new CoopInviteBehaviourClan(this, controller);
			_friendsInviteBehaviour = new CoopInviteBehaviourFriends(this, controller);
			_randomPlayerInviteBehaviour = new CoopInviteBehaviourRandom(this, controller);
			_state = CoopInviteState.Empty;

			_ping = ping;
		}
	}
}
