using Sh.Settings;

namespace Sh.Triggers
{
    /// <summary>
    /// Fires while there are defences of our location the player has not seen.
    /// </summary>
    public class TriggerOnNewDefends : BaseTrigger
    {

        public TriggerOnNewDefends(Trigger trigger, TriggerSystem triggerSystem) : base(trigger, triggerSystem)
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
            return ServerInteraction.AttackLogCommand.NewDefends.NewDefendsCount > 0;
        }
    }
}
