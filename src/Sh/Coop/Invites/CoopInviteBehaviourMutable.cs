/*
 * Base class for coop invite behaviours. It holds the invite and the controller, lets initialize
 * and accept run only when the controller is unlocked and no battle map is active, and leaves the
 * per-type work to subclasses. Initialize also needs a non-empty squad. Refuse runs without any
 * checks. CompleteSend lets a subclass switch the controller into an invite state built locally,
 * before the server confirms it.
 */
using Sh.ServerInteraction;
using Sh.Utils.Log;

namespace Sh.Coop.Invites
{
    public abstract class CoopInviteBehaviourMutable : ICoopInviteBehaviour
    {
        protected CoopInviteBehaviourMutable(CoopInvite invite, ICoopController controller)
        {
            CoopController = controller;
            Invite = invite;
        }

        protected ICoopController CoopController
        {
            get; private set;
        }

        protected CoopInvite Invite
        {
            get; private set;
        }

        public abstract CoopInviteType GetInviteType();

        protected abstract void TryInitializeInviteInternal();

        protected abstract void TryAcceptInternal(int initiatorId, int startTime);

        protected abstract void TryRefuseInternal(int initiatorId, int startTime);

        private bool CanUseInviteOperations()
        {
            // A locked controller means a request is still in flight; both refusals log an error
            // and return false.
            if (CoopController.Locker.IsLocked())
            {
                Logger.Error("CoopInviteBehaviourMutable.ValidateParticipateOperations: CoopController.Locker.IsLocked()");
                return false;
            }
            if (CoopController.BattleMap.IsActive())
            {
                Logger.Error("CoopInviteBehaviourMutable.ValidateParticipateOperations: CoopController.HasActivity()");
                return false;
            }
            return true;
        }

        public void TryInitializeInvite()
        {
            if (CanUseInviteOperations())
            {
                // An empty squad stops initialization after the lock checks have passed.
                if (Invite.GetSquad().Count == 0)
                {
                    Logger.Error("CoopClanMemberInviteBehaviour.TryInitializeInviteInternal: invite.GetSquad().Count == 0");
                    return;

                }
                TryInitializeInviteInternal();
            }
        }

        public void TryAccept(int initiatorId, int startTime)
        {
            if (CanUseInviteOperations())
            {
                TryAcceptInternal(initiatorId, startTime);
            }
        }

        public void TryRefuse(int initiatorId, int startTime)
        {
            // No checks, so a refusal can go out while the controller is locked or a battle is
            // active.
            TryRefuseInternal(initiatorId, startTime);
        }

        public virtual void OnCancel()
        {
        }

        public virtual void Dispose()
        {
        }

        protected void CompleteSend()
        {
            // The entry uses the current server time, this behaviour's invite type, the invite's
            // participation type and the owner's throne room grade.
            CoopState coopState = new CoopState(CoopState.Types.Type.COOP_STATE_INVITE);
            CoopInviteEntry coopInviteClan = new CoopInviteEntry(
                GameTime.ServerTime,
                GetInviteType(),
                Invite.GetParticipateType(),
                Main.Instance.Session.Owner.ThroneRoomGrade
                );

            CoopStateInvite coopStateInvite = new CoopStateInvite(coopInviteClan);
            coopState.SetExtension(CoopStateInvite.Ext, coopStateInvite);
            CoopController.SetServerState(coopState);
        }

        /// <summary>
        /// Ignores the list by default; only the friends behaviour stores it.
        /// </summary>
        public virtual void SetFriends(System.Collections.Generic.IList<FriendInviteState> invitesToFriends)
        {
        }
    }
}
