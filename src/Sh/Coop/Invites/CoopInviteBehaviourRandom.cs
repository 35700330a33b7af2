/*
 * Starts a random coop. Once participation resources are written off, it locks the controller,
 * sets the local invite state and sends the start request with the participation type and squad.
 * Accept and refuse do nothing here.
 */
using Sh.ServerInteraction;

namespace Sh.Coop.Invites
{
    public class CoopInviteBehaviourRandom : CoopInviteBehaviourMutable
    {
        public CoopInviteBehaviourRandom(CoopInvite invite, ICoopController controller) : base(invite, controller) { }

        public override CoopInviteType GetInviteType()
        {
            return CoopInviteType.COOP_INVITE_RANDOM;
        }

        protected override void TryInitializeInviteInternal()
        {
            Invite.WriteOffParticipationResources(
                OnSendInitiateCoop
            );
        }

        private void OnSendInitiateCoop()
        {
            CoopController.Locker.Lock();

            CompleteSend();

            // Unlike the friends path, no response callback is passed with this request.
            CoopCommands.SendStartRandomCoop(Invite.GetParticipateType(), Invite.GetSquad());
        }

        protected override void TryAcceptInternal(int initiatorId, int startTime)
        {
        }

        protected override void TryRefuseInternal(int initiatorId, int startTime)
        {
        }
    }
}
