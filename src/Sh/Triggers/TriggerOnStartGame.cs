/*
 * Location-dependent trigger that is true whenever a location exists and checks itself once as
 * soon as Init runs.
 */
using Sh.Settings;

namespace Sh.Triggers
{
    /// <summary>
    /// Fires once the game has started on a location.
    /// </summary>
    public class TriggerOnStartGame : BaseTrigger
    {

        public TriggerOnStartGame(Trigger trigger, TriggerSystem triggerSystem) : base(trigger, triggerSystem)
        {
            IsLocationDepended = true;

        }

        public override void Init()
        {
            // Checking here lets it fire at location start without waiting for any event.
            CheckTrigger();
        }

        public override void OnDestroyLocation()
        {

        }

        public override bool IsTriggered()
        {
            return Game.LocationExists();
        }
    }
}
