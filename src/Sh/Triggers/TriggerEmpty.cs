/*
 * A trigger that never fires: it has no setup and no teardown, and IsTriggered returns false,
 * while listeners and equality come from BaseTrigger.
 */
using JetBrains.Annotations;
using Sh.Settings;

namespace Sh.Triggers
{
    public class TriggerEmpty : BaseTrigger
    {
        public TriggerEmpty(Trigger trigger, [NotNull] TriggerSystem triggerSystem) : base(trigger, triggerSystem) {}

        public override void OnDestroyLocation() {}

        public override void Init() {}

        [Pure]
        public override bool IsTriggered()
        {
            return false;
        }
    }
}
