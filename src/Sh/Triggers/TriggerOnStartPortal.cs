/*
 * Trigger that is true while the travel map has a portal and the portal reports itself available.
 */
using Sh.Settings;

namespace Sh.Triggers
{
    /// <summary>
    /// Fires while the portal is open.
    /// </summary>
    public class TriggerOnStartPortal : BaseTrigger
    {

        public TriggerOnStartPortal(Trigger trigger, TriggerSystem triggerSystem) : base(trigger, triggerSystem)
        {
            IsLocationDepended = false;

        }

        public override void Init()
        {

        }

        public override void OnDestroyLocation()
        {

        }

        public override bool IsTriggered()
        {
            var portal = Main.Instance.Session.TravelMap.Portal;
            // No portal on the travel map gives false.
            return portal != null && portal.IsAvailable();
        }
    }
}
