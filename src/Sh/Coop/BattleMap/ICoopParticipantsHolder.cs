using System.Collections;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace Sh.Coop.BattleMap
{
    /// <summary>
    /// Holds the two participants; the leader is first and the follower second.
    /// </summary>
    public interface ICoopParticipantsHolder : IEnumerable<ICoopParticipant>, IEnumerable
    {
        /// <summary>
        /// The local player may be either the leader or the follower, so roles and local or remote
        /// are separate.
        /// </summary>
        bool LocalIsLeader();

        /// <summary>
        /// Returns leader (first participant)
        /// </summary>
        ICoopParticipant GetLeader();

        /// <summary>
        /// Returns follower (second participant)
        /// </summary>
        ICoopParticipant GetFollower();

        /// <summary>
        /// Returns local (current local player)
        /// </summary>
        ICoopParticipant GetLocal();

        /// <summary>
        /// Returns remote (not local player)
        /// </summary>
        ICoopParticipant GetRemote();

        /// <summary>
        /// Looks up a participant by player id.
        /// </summary>
        ICoopParticipant Get(int id);

        /// <summary>
        /// Looks up a unit across both participants.
        /// </summary>
        ICoopUnit GetUnit(int id);

        ICoopUnit GetOriginalUnit(int id);
    }
}
