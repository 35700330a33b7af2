/*
 * Path behaviour for the auto clicker that walks to the controller's current target. It reports
 * completion or failure back to the controller.
 */
using Sh.Waypoints;

namespace Sh.Location.AutoClicker
{
    /// <summary>
    /// Walks to the current target; on arrival the controller plays the tap.
    /// </summary>
    public class AutoClickerAiMoveToTarget : AutoClickerAi
    {
        protected override bool MustRunning()
        {
            return false;
        }

        protected override Path GetPath()
        {
            var target = Controller.GetCurrentTarget();
            if (target == null)
            {
                return null;
            }

            // The graph path ends at a graph point, so the exact target position is added as a
            // final point. Without a target, or without a graph path, null is returned.
            var result = Game.Instance.Location.Rooms.LocationGraph.GetPath(transform.position, target.GetTargetPosition());
            if (result != null)
            {
                result.Add(new Point(target.GetTargetPosition()));
            }

            return result;
        }

        protected override void OnPathComplete()
        {
            Controller.OnAiComplete();
        }

        protected override void OnPathFail()
        {
            Controller.OnAiFail();
        }
    }
}
