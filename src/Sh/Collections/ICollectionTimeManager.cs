using System;

namespace Sh.Collections
{
    /// <summary>
    /// Two end times: drop end stops new cards, while full finish also hides quests and rewards.
    /// </summary>
    public interface ICollectionTimeManager
    {
        /// <summary>
        /// Fired when collection drop is over. Collection can still show quests and rewards.
        /// </summary>
        event Action DropFinished;

        /// <summary>
        /// Fired when collection is over and can't show quests and rewards.
        /// </summary>
        event Action Finished;

        bool IsDropFinished();

        /// <summary>
        /// Server time values; the full finish time is expected to be no earlier than the drop
        /// finish time.
        /// </summary>
        int GetFinishDropServerTime();

        bool IsEventFinished();

        int GetFullFinishServerTime();
    }
}
