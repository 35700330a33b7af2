/*
 * Unlike the other frame interfaces, this extends no base frame and only looks up a co-op unit by
 * int id.
 */
using JetBrains.Annotations;

namespace Sh.Coop.BattleMap.History
{
    public interface ICoopHistoryFrameUnitHealthChange
    {
        ICoopUnit GetUnit(int unitId);
    }
}
