using Sh.Animations;
using Sh.Waypoints;

namespace Sh.Location.AutoClicker
{
    /// <summary>
    /// Stands still; used when the helper stops performing. The editor state is the same stand,
    /// kept as its own type so that the controller does not restart it every tick.
    /// </summary>
    public class AutoClickerAiDoNothing : AutoClickerAi
    {
        protected override void OnInit()
        {
            AnimationController.SetAnimation(AnimationData.IDLE);
        }

        protected override bool MustRunning()
        {
            return false;
        }

        protected override Path GetPath()
        {
            return null;
        }

        protected override void OnPathComplete()
        {
        }
    }

    public class AutoClickerAiEditor : AutoClickerAiDoNothing
    {
    }
}
