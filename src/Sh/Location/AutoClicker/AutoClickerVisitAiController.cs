/*
 * On a visited location the clicker never plays a click animation: a finished or failed AI and
 * each next-target step switch to roaming, a start from the queue becomes a start from a room, and
 * a tick moves it only toward an existing target.
 */
namespace Sh.Location.AutoClicker
{
    public class AutoClickerVisitAiController : AutoClickerAiController
    {
        public AutoClickerVisitAiController(AutoClicker owner) : base(owner)
        {
        }
        
        public override void StartWorkingFromQueue()
        {
            StartWorkingFromRoom();
        }

        public override void OnUpdateGameTime()
        {
            if (Target.GetCurrent() != null)
            {
                SetAi<AutoClickerAiMoveToTarget>();
            }
        }

        public override void OnAiComplete()
        {
            ProcessNextTarget();
        }

        public override void OnAiFail()
        {
            ProcessNextTarget();
        }

        protected override void ProcessNextTarget()
        {
            ChangeAi<AutoClickerAiRoaming>();
        }
    }
}
