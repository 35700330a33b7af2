/*
 * Creates a point from its settings travel point data and its server entry, bound to a battle map.
 */
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Coop.BattleMap.Points
{
    public interface ICoopPointsFactory
    {
        ICoopPoint Create(TravelPoint pointData, CoopPointEntry pointEntry, ICoopBattleMap battleMap);
    }
}
