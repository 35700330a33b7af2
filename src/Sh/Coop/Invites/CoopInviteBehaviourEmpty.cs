/*
 * A placeholder invite behaviour: it reports the unknown invite type and does nothing on
 * initialize, accept or refuse. The base class's lock and battle-map checks still run before the
 * empty initialize and accept.
 */
using Sh.ServerInteraction;

namespace Sh.Coop.Invites
{
    public class CoopInviteBehaviourEmpty : CoopInviteBehaviourMutable
    {
        public CoopInviteBehaviourEmpty(CoopInvite invite, ICoopController controller) : base(invite, controller) 
		{
		}

        public override CoopInviteType GetInviteType()
        {
            return CoopInviteType.COOP_INVITE_UNKNOWN;
        }

        protected override void TryInitializeInviteInternal()
        {
        }

        protected override void TryAcceptInternal(int initiatorId, int startTime)
        {
        }

        protected override void TryRefuseInternal(int initiatorId, int startTime)
        {
        }
    }
}
