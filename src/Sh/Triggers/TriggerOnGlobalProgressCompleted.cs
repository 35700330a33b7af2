/*
 * Trigger that is true once the configured global progress has reached its maximum; it does not
 * need a location.
 */
using Sh.Settings;

namespace Sh.Triggers
{
    /// <summary>
    /// Fires once the given festival global progress is full.
    /// </summary>
    public class TriggerOnGlobalProgressCompleted : BaseTrigger
    {
        private readonly int _progressId;

        public TriggerOnGlobalProgressCompleted(Trigger trigger, TriggerSystem triggerSystem) : base(trigger, triggerSystem)
        {
            IsLocationDepended = false;
            _progressId = trigger.GetExtension(TriggerGlobalProgressCompleted.Ext).ProgressId;
        }

        public override void Init()
        {

        }

        public override void OnDestroyLocation()
        {

        }

        public override bool IsTriggered()
        {
            // Missing global progress, or an id it does not know, gives null and so false.
            var progress = Main.Instance.Session.GlobalProgress == null ? null : Main.Instance.Session.GlobalProgress.GetProgress(_progressId);
            // Reaching the max counts: 100 of 100 fires, and a value past the max still fires.
            return progress != null && progress.GetCurrentValue() >= progress.GetMaxValue();
        }
    }
}
