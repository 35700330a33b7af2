/*
 * Trigger that reads the session's last battle result. It is true when the outcome equals the
 * configured one and, where configured, the battle's travel point is in the id list and has the
 * given point type.
 */
using System.Linq;
using Sh.Settings;

namespace Sh.Triggers
{
    /// <summary>
    /// Fires after a battle that ended with the given result, optionally on a kind of travel point
    /// or on given points.
    /// </summary>
    public class TriggerOnBattleEnd : BaseTrigger
    {
        private readonly TriggerBattleEnd _data;

        public TriggerOnBattleEnd(Trigger trigger, TriggerSystem triggerSystem) : base(trigger, triggerSystem)
        {
            IsLocationDepended = false;
            _data = trigger.GetExtension(TriggerBattleEnd.Ext);
        }

        public override void Init()
        {

        }

        public override void OnDestroyLocation()
        {

        }

        public override bool IsTriggered()
        {
            var result = Main.Instance.Session.LastBattleResult.Get();
            if (result == null || result.Result != _data.BattleResult)
            {
                return false;
            }

            // Without an initial state or point id the point counts as 0, which fails a non-empty
            // id list unless 0 is in it.
            var pointId = result.InitialState != null && result.InitialState.HasTravelPointId ? result.InitialState.TravelPointId : 0;
            if (!_data.TravelPointIdsNullOrEmpty && !_data.TravelPointIdsList.Contains(pointId))
            {
                return false;
            }

            // The type filter needs the point in travel map data; an unknown id yields false.
            if (_data.HasTravelPointType)
            {
                var point = DataHelper.TravelMap.GetTravelPointByIdOrNull(pointId);
                return point != null && point.PointType == _data.TravelPointType;
            }

            // With no point filters set, any battle with the matching result fires.
            return true;
        }
    }
}
