/*
 * Trigger that is true while the session's tourney manager is in the active tourney state.
 */
using Sh.Settings;

namespace Sh.Triggers
{
    /// <summary>
    /// Fires while a tourney is running.
    /// </summary>
    public class TriggerOnTourneyOpen : BaseTrigger
    {

        public TriggerOnTourneyOpen(Trigger trigger, TriggerSystem triggerSystem) : base(trigger, triggerSystem)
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
            var tourney = Main.Instance.Session.TourneyManager;
            // Only TourneyStateActive counts; waiting, unavailable and other states give false.
            return tourney != null && tourney.GetState() is Tourney.States.TourneyStateActive;
        }
    }
}
