/*
 * Location-dependent trigger that is true while the location has a barracks whose workers
 * collection is not full.
 */
using Sh.Settings;

namespace Sh.Triggers
{
    /// <summary>
    /// Fires while the barracks has room for more fighters.
    /// </summary>
    public class TriggerOnIncompleteTroops : BaseTrigger
    {

        public TriggerOnIncompleteTroops(Trigger trigger, TriggerSystem triggerSystem) : base(trigger, triggerSystem)
        {
            IsLocationDepended = true;

        }

        public override void Init()
        {

        }

        public override void OnDestroyLocation()
        {

        }

        public override bool IsTriggered()
        {
            if (!Game.LocationExists())
            {
                return false;
            }

            var barracks = Game.Instance.Location.Rooms.GetRoomByType(Room.Types.Type.BARRACKS);
            // No barracks or no workers collection yields false; GetWorkers is read twice, once
            // for the null check.
            return barracks != null && barracks.GetWorkers() != null && !barracks.GetWorkers().Full();
        }
    }
}
