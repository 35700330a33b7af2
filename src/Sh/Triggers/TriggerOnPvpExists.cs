/*
 * Trigger that is true while the travel map's PvP data exists and lists at least one PvP point.
 */
using Sh.Settings;

namespace Sh.Triggers
{
    /// <summary>
    /// Fires while the travel map offers a PvP opponent.
    /// </summary>
    public class TriggerOnPvpExists : BaseTrigger
    {

        public TriggerOnPvpExists(Trigger trigger, TriggerSystem triggerSystem) : base(trigger, triggerSystem)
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
            var pvp = Main.Instance.Session.TravelMap.PvP;
            // Missing PvP data counts as no opponent.
            return pvp != null && pvp.GetPvpPoints().Count > 0;
        }
    }
}
