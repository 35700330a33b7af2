/*
 * Creates the point object for a server point entry, choosing the class by the type of the content
 * that the entry refers to.
 */
using Sh.Coop.BattleMap.Enemies;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.Coop.BattleMap.Points
{
    public class CoopPointsFactory : ICoopPointsFactory
    {
        private readonly ICoopEnemiesFacory _enemiesFactory;
        private readonly ICoopBattleModifiersFactory _battleModifiersFactory;


        public CoopPointsFactory(ICoopEnemiesFacory enemiesFactory,
            ICoopBattleModifiersFactory battleModifiersFactory)
        {
            _enemiesFactory = enemiesFactory;
            _battleModifiersFactory = battleModifiersFactory;
        }


        /// <summary>
        /// Battle content becomes a CoopBattlePoint with the enemy and modifier factories, and
        /// choose-modifier content becomes a CoopChooseModifierPoint. Any other type is logged and
        /// returns null, which the caller skips. CreatePresenter is called on each new point before
        /// it is returned.
        /// </summary>
        ICoopPoint ICoopPointsFactory.Create(TravelPoint pointData, CoopPointEntry pointEntry, ICoopBattleMap battleMap)
        {
            var content = DataHelper.Coop.GetTravelPointContent(pointEntry.CoopContentPointId);

            CoopPoint point;
            switch (content.Type)
            {
                case CoopPointType.COOP_BATTLE:
                    point = new CoopBattlePoint(pointData, pointEntry, battleMap, _enemiesFactory, _battleModifiersFactory);
                    break;
                case CoopPointType.COOP_CHOOSE_MODIFIERS:
                    point = new CoopChooseModifierPoint(pointData, pointEntry, battleMap, _battleModifiersFactory);
                    break;
                default:
                    Logger.ErrorFormat("Unsupported point type: {0} (id: {1})", content.Type, pointData.Id);
                    return null;
            }

            point.CreatePresenter();

            return point;
        }
    }
}
