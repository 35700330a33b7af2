/*
 * Location-dependent trigger that is true while the castle's current customization item of the
 * configured type has the configured id.
 */
using Sh.Settings;

namespace Sh.Triggers
{
    /// <summary>
    /// Fires while the castle wears the given customization.
    /// </summary>
    public class TriggerOnCastleCustomizeApplied : BaseTrigger
    {
        private readonly TriggerCastleCustomizeApplied _data;

        public TriggerOnCastleCustomizeApplied(Trigger trigger, TriggerSystem triggerSystem) : base(trigger, triggerSystem)
        {
            IsLocationDepended = true;
            _data = trigger.GetExtension(TriggerCastleCustomizeApplied.Ext);
        }

        public override void Init()
        {

        }

        public override void OnDestroyLocation()
        {

        }

        public override bool IsTriggered()
        {
            // A location without a customize manager yields false rather than failing.
            return Game.LocationExists() && Game.Instance.Location.CustomizeCastleManager != null &&
                   Game.Instance.Location.CustomizeCastleManager.GetCurrentItemId(_data.Type) == _data.Id;
        }
    }
}
