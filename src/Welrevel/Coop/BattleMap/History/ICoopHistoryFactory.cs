using Welrevel.ServerInteraction;

namespace Welrevel.Coop.BattleMap.History
{
    /// <summary>
    /// Turns a server history entry into a typed frame.
    /// </summary>
    public interface ICoopHistoryFactory
    {
        ICoopHistoryFrame Create(CoopHistoryEntry entry, ICoopBattleMap battleMap);
    }
}
