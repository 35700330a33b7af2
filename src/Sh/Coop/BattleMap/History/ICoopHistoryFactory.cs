/*
 * Builds one history frame from a server history entry, bound to a battle map.
 */
using Sh.ServerInteraction;

namespace Sh.Coop.BattleMap.History
{
    public interface ICoopHistoryFactory
    {
        ICoopHistoryFrame Create(CoopHistoryEntry entry, ICoopBattleMap battleMap);
    }
}
