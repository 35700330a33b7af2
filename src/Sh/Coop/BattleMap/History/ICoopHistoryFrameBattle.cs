/*
 * Declares a battle frame for a point: replay id, start time, duration in seconds, replicas before
 * and after the battle, and a setter linking the previous battle frame.
 */
using Sh.Settings;

namespace Sh.Coop.BattleMap.History
{
    public interface ICoopHistoryFrameBattle : ICoopHistoryFramePoint
    {
        long GetReplayId();

        int GetBattleStartTime();

        int GetBattleDurationSeconds();

        ICoopHistoryFrameBattleReplica GetReplicaBeforeBattle();

        ICoopHistoryFrameBattleReplica GetReplicaAfterBattle();

        void SetPrevious(ICoopHistoryFrameBattle frame);
    }
}
