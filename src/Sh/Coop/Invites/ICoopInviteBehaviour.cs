using Sh.ServerInteraction;

namespace Sh.Coop.Invites
{
    /// <summary>
    /// Per-channel invite actions.
    /// </summary>
    public interface ICoopInviteBehaviour
    {
        /// <summary>
        /// Tries to initialize this type of invite
        /// </summary>
        void TryInitializeInvite();

        /// <summary>
        /// Tries to accept invite by initiatorId and startTime
        /// </summary>
        void TryAccept(int initiatorId, int startTime);

        /// <summary>
        /// Tries to refuse invite by initiatorId (and startTime if needed)
        /// </summary>
        void TryRefuse(int initiatorId, int startTime);

        /// <summary>
        /// Processes passive cancelation (not only when invite is inited - e.g. timeout cancelation)
        /// </summary>
        void OnCancel();

        /// <summary>
        /// Unsubscribes the behaviour when it is no longer needed.
        /// </summary>
        void Dispose();
    }
}
