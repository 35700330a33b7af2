/*
 * Declares the base of every history frame: its server entry type, creation time and version.
 */
using Sh.ServerInteraction;

namespace Sh.Coop.BattleMap.History
{
    public interface ICoopHistoryFrame
    {
        CoopHistoryEntry.Types.Type Type { get; }

        int GetCreateTime();

        int GetVersion();
    }
}
