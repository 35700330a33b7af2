/*
 * Location-dependent trigger that latches once any unit on the location reports that an item
 * became useless. Init clears the flag and subscribes to every unit present then, and
 * OnDestroyLocation unsubscribes from the units still on the location.
 */
using Sh.Settings;

namespace Sh.Triggers
{
    /// <summary>
    /// Fires after an item of some unit became useless to it.
    /// </summary>
    public class TriggerOnItemBecameUseless : BaseTrigger
    {
        private bool _happened;

        public TriggerOnItemBecameUseless(Trigger trigger, TriggerSystem triggerSystem) : base(trigger, triggerSystem)
        {
            IsLocationDepended = true;

        }

        public override void Init()
        {
            _happened = false;
            // Only units on the location at this moment get the handler.
            foreach (var unit in Game.Instance.Location.Units)
            {
                unit._itemBecameUseless += OnItemBecameUseless;
            }
        }

        public override void OnDestroyLocation()
        {
            if (!Game.LocationExists())
            {
                return;
            }

            foreach (var unit in Game.Instance.Location.Units)
            {
                unit._itemBecameUseless -= OnItemBecameUseless;
            }
        }

        public override bool IsTriggered()
        {
            return _happened;
        }

        private void OnItemBecameUseless(Units.Unit unit)
        {
            // Which unit raised the event is not recorded.
            _happened = true;
            CheckTrigger();
        }
    }
}
