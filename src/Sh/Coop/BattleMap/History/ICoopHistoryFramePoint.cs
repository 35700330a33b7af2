/*
 * Adds a point id to a history frame, plus a completeness check whose locking-state flag defaults
 * to true, and lock and unlock.
 */
namespace Sh.Coop.BattleMap.History
{
    public interface ICoopHistoryFramePoint : ICoopHistoryFrame
    {
        int GetPointId();

        bool IsComplete(bool checkLockingState = true);

        void Lock(bool forceLock);

        void Unlock();
    }
}
