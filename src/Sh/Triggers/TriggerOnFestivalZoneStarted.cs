/*
 * Trigger that is true while the travel map's festival zones report the configured zone as active;
 * no location is needed.
 */
using Sh.Settings;

namespace Sh.Triggers
{
    /// <summary>
    /// Fires while the given festival zone is open on the travel map.
    /// </summary>
    public class TriggerOnFestivalZoneStarted : BaseTrigger
    {
        private readonly int _zoneId;

        public TriggerOnFestivalZoneStarted(Trigger trigger, TriggerSystem triggerSystem) : base(trigger, triggerSystem)
        {
            IsLocationDepended = false;
            // Only the zone id is kept from the trigger data.
            _zoneId = trigger.GetExtension(TriggerFestivalZoneEventStarted.Ext).FestivalZoneId;
        }

        public override void Init()
        {

        }

        public override void OnDestroyLocation()
        {

        }

        public override bool IsTriggered()
        {
            var zones = Main.Instance.Session.TravelMap.FestivalZones;
            // When no festival zones are loaded the trigger is false.
            return zones != null && zones.IsZoneActive(_zoneId);
        }
    }
}
