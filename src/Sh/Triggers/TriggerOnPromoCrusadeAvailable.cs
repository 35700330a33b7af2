/*
 * Trigger that is true while the session has a crusade manager and it reports the promo as
 * available; no location is needed.
 */
using Sh.Settings;

namespace Sh.Triggers
{
    /// <summary>
    /// Fires while the crusade promo is on offer.
    /// </summary>
    public class TriggerOnPromoCrusadeAvailable : BaseTrigger
    {

        public TriggerOnPromoCrusadeAvailable(Trigger trigger, TriggerSystem triggerSystem) : base(trigger, triggerSystem)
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
            var crusade = Main.Instance.Session.CrusadeManager;
            // A session without a crusade manager gives false.
            return crusade != null && crusade.IsPromoAvailable;
        }
    }
}
