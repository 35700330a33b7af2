/*
 * Location-dependent trigger that latches. Init clears the flag and subscribes to the location's
 * invasion events. An event of the configured type sets the flag and re-checks at once, and the
 * flag stays set until the next Init.
 */
using Sh.Settings;

namespace Sh.Triggers
{
    /// <summary>
    /// Fires after the invasion event of the given kind (started, failed, completed) happened.
    /// </summary>
    public class TriggerOnInvasionEvent : BaseTrigger
    {
        private readonly InvasionEventType _type;
        private bool _happened;

        public TriggerOnInvasionEvent(Trigger trigger, TriggerSystem triggerSystem) : base(trigger, triggerSystem)
        {
            IsLocationDepended = true;
            _type = trigger.GetExtension(TriggerInvasionEvent.Ext).Type;
        }

        public override void Init()
        {
            // Reset for each location so an event from an earlier location does not carry over.
            _happened = false;
            Game.Instance.Location.Invasions.OnInvasionEventHappened += OnInvasionEvent;
        }

        public override void OnDestroyLocation()
        {
            if (Game.LocationExists())
            {
                Game.Instance.Location.Invasions.OnInvasionEventHappened -= OnInvasionEvent;
            }
        }

        public override bool IsTriggered()
        {
            return _happened;
        }

        private void OnInvasionEvent(InvasionEventType type)
        {
            // Other invasion event types are ignored.
            if (type == _type)
            {
                _happened = true;
                CheckTrigger();
            }
        }
    }
}
