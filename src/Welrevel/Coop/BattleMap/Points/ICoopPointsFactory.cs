using Welrevel.ServerInteraction;
using Welrevel.Settings;

namespace Welrevel.Coop.BattleMap.Points
{
    /// <summary>
    /// Builds the typed point from settings and the server entry.
    /// </summary>
    public interface ICoopPointsFactory
    {
        ICoopPoint Create(TravelPoint pointData, CoopPointEntry pointEntry, ICoopBattleMap battleMap);
    }
}
