/*
 * Holds the client's snapshot of the coop state, built from a server proto. Only an invite state
 * fills in the start time, invite type, participation type and throne grade; other states keep
 * Empty's zero and unknown values. HasChanges compares two snapshots. TrySwitchToNext copies an
 * invite's details into a following prepare-start or active state, which FromProto leaves without
 * them.
 */
using System;
using Sh.ServerInteraction;

namespace Sh.Coop.Invites
{
	public class CoopInviteState
	{
		CoopState.Types.Type _actualState;

		CoopInviteState()
		{
		}

		public int StartTime { get; private set; }

		public CoopInviteType InviteType { get; private set; }

		public CoopParticipationType ParticipationType { get; private set; }

		public int ThroneGrade { get; private set; }

		void SetInviteState(CoopState.Types.Type type, int startTime, CoopInviteType inviteType, CoopParticipationType participationType, int throneGrade)
		{
			_actualState = type;
			StartTime = startTime;
			InviteType = inviteType;
			ParticipationType = participationType;
			ThroneGrade = throneGrade;
		}

		public static CoopInviteState FromProto(CoopState state)
		{
			// Starting from Empty gives non-invite states zero times and unknown types.
			var ret = Empty;
			if(state.Type == CoopState.Types.Type.COOP_STATE_INVITE)
			{
				var inviteState = state.GetExtension(CoopStateInvite.Ext);
				var invite = inviteState.Invite;
				ret.SetInviteState(state.Type, invite.StartTime, invite.InviteType, invite.ParticipationType, invite.ThroneGrade);
			}
			else
			{
				ret.SetActualState(state.Type);
			}
			return ret;
		}

		/// <summary>
		/// Builds a new instance on each read, so each caller gets its own object to change.
		/// </summary>
		public static CoopInviteState Empty
		{
			get
			{
				var e = new CoopInviteState();
				e.SetInviteState(CoopState.Types.Type.COOP_STATE_UNKNOWN, 0, CoopInviteType.COOP_INVITE_UNKNOWN, CoopParticipationType.PARTICIPATION_TYPE_UNKNOWN, 0);
				return e;
			}
		}

		public CoopState.Types.Type ActualState
		{
			get { return _actualState; }
		}

		public void SetActualState(CoopState.Types.Type state)
		{
			_actualState = state;
		}

		public bool IsActive()
		{
			return _actualState == CoopState.Types.Type.COOP_STATE_INVITE || _actualState == CoopState.Types.Type.COOP_STATE_PREPARE_START;
		}

		public void SetParticipationType(CoopParticipationType type)
		{
			ParticipationType = type;
		}

		public bool HasChanges(CoopInviteState other)
		{
			// Only an invite state carries time, type, participation and grade; any other state
			// comes without them, so the same state is no change. Two invites compare them all.
			if(_actualState == other._actualState && _actualState != CoopState.Types.Type.COOP_STATE_INVITE) 
				return false;
			return !(_actualState == other._actualState
				&& StartTime == other.StartTime
				&& InviteType == other.InviteType
				&& ParticipationType == other.ParticipationType
				&& ThroneGrade == other.ThroneGrade);
		}

		/// <summary>
		/// Only an invite followed by prepare-start or active copies its time, types and grade into
		/// the incoming state. Any other pair returns the incoming state untouched. The incoming
		/// object itself is changed and returned.
		/// </summary>
		public CoopInviteState TrySwitchToNext(CoopInviteState state)
		{
			if(_actualState != CoopState.Types.Type.COOP_STATE_INVITE)
				return state;
			if(state._actualState != CoopState.Types.Type.COOP_STATE_PREPARE_START 
				&& state._actualState != CoopState.Types.Type.COOP_STATE_ACTIVE)
				return state;
			state.SetInviteState(state._actualState, StartTime, InviteType, ParticipationType, ThroneGrade);
			return state;
		}

		public void ToNextFromAcceptance()
		{
			// Switches locally to prepare-start at the current server time. The invite and
			// participation types reset to unknown, but the throne grade is kept.
			SetInviteState(CoopState.Types.Type.COOP_STATE_PREPARE_START, GameTime.ServerTime, CoopInviteType.COOP_INVITE_UNKNOWN, CoopParticipationType.PARTICIPATION_TYPE_UNKNOWN, ThroneGrade);
		}
	}
}
