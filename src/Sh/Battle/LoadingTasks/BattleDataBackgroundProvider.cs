/*
 * Picks a battle's background ID and boss flag from the initial state of its BattleData. If the
 * state names a travel point, both values come from that point on the travel map. If not, the
 * background ID is copied straight from the state, and the battle is never a boss battle.
 */
using Sh.Settings;
using Sh.Settings.Proto;

namespace Sh.Battle.LoadingTasks
{
    public class BattleDataBackgroundProvider : IBattleBackgroundProvider
    {
        #region Constructors

        public BattleDataBackgroundProvider(BattleData data)
        {
            if (data.InitialState.HasTravelPointId)
            {
                var travelPoint = DataHelper.TravelMap.GetTravelPointById(data.InitialState.TravelPointId);
                
                // The ID is the name of the enum member, so it matches the enum's spelling
                // exactly.
                BackgroundId = GetBackgroundId(travelPoint.BattleBackground);
                IsBossBattle = travelPoint.PointType == TravelPoint.Types.Type.BOSS;
            }
            else
            {
                BackgroundId = data.InitialState.BackgroundId;
                IsBossBattle = false;
            }
        }

        #endregion

        #region IBattleBackgroundProvider

        public string BackgroundId { get; private set; }

        public bool IsBossBattle { get; private set; }

        #endregion

        #region Private

        private string GetBackgroundId(TravelPoint.Types.Background backgroundType)
        {
            return backgroundType.ToString();
        }

        #endregion
    }
}
