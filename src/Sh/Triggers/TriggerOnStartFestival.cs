/*
 * Trigger that is true while the session's festival data reports the configured festival id as
 * active.
 */
using Sh.Settings;

namespace Sh.Triggers
{
    /// <summary>
    /// Fires while the given festival runs.
    /// </summary>
    public class TriggerOnStartFestival : BaseTrigger
    {
        private readonly int _festivalId;

        public TriggerOnStartFestival(Trigger trigger, TriggerSystem triggerSystem) : base(trigger, triggerSystem)
        {
            IsLocationDepended = false;
            // Only the festival id is kept from the trigger data.
            _festivalId = trigger.GetExtension(TriggerStartFestival.Ext).FestivalId;
        }

        public override void Init()
        {

        }

        public override void OnDestroyLocation()
        {

        }

        public override bool IsTriggered()
        {
            var festivals = Main.Instance.Session.Festival;
            // Without festival data the trigger is false.
            return festivals != null && festivals.HasActiveFestival(_festivalId);
        }
    }
}
