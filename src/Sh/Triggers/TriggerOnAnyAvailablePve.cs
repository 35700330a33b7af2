/*
 * Trigger that is true while some PvE travel point is open and records when it last reported true,
 * so that with a cooldown set it stays false until that many seconds of server time have passed.
 */
using System.Linq;
using Sh.Settings;

namespace Sh.Triggers
{
    /// <summary>
    /// Fires while one of the given PvE points (any point when none is given) is open, at most once
    /// per cooldown.
    /// </summary>
    public class TriggerOnAnyAvailablePve : BaseTrigger
    {
        private readonly TriggerAnyAvailablePve _data;
        /// <summary>
        /// Server time of the last true result; only IsTriggered updates it.
        /// </summary>
        private int _lastTriggerTime = int.MinValue;

        public TriggerOnAnyAvailablePve(Trigger trigger, TriggerSystem triggerSystem) : base(trigger, triggerSystem)
        {
            IsLocationDepended = false;
            _data = trigger.GetExtension(TriggerAnyAvailablePve.Ext);
        }

        public override void Init()
        {

        }

        public override void OnDestroyLocation()
        {

        }

        public override bool IsTriggered()
        {
            // E.g. cooldown 60 and last fired at 1000: at 1030 the gap of 30 is below 60 and the
            // trigger returns false; at 1060 the check passes.
            if (_data.HasCooldownSeconds && GameTime.ServerTime - _lastTriggerTime < _data.CooldownSeconds)
            {
                return false;
            }

            var travelMap = Main.Instance.Session.TravelMap;
            // With no point ids, any open default travel zone counts (max zone id above zero);
            // with ids, unknown ids are skipped and one open point is enough.
            var available = _data.PointIdsNullOrEmpty
                ? travelMap.GetMaxAvailableDefaultTravelZoneId() > 0
                : _data.PointIdsList.Select(id => DataHelper.TravelMap.GetTravelPointByIdOrNull(id))
                    .Any(point => point != null && travelMap.IsTravelPointAvailable(point));
            if (available)
            {
                _lastTriggerTime = GameTime.ServerTime;
            }

            return available;
        }
    }
}
