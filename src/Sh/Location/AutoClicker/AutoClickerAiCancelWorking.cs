using Sh.Waypoints;

namespace Sh.Location.AutoClicker
{
    /// <summary>
    /// After the contract is canceled the helper runs to the location's exit and is removed there;
    /// nothing can change this state.
    /// </summary>
    public class AutoClickerAiCancelWorking : AutoClickerAi
    {
        public override bool CanBeChanged()
        {
            return false;
        }

        protected override bool MustRunning()
        {
            return true;
        }

        protected override Path GetPath()
        {
            var result = Game.Instance.Location.Rooms.LocationGraph.GetPath(transform.position, AutoClickerAiController.OutPosition);
            if (result != null)
            {
                result.Add(new Point(AutoClickerAiController.OutPosition));
            }

            return result;
        }

        protected override void OnPathComplete()
        {
            Controller.DestroyOwner();
        }

        protected override void OnPathFail()
        {
            Controller.DestroyOwner();
        }
    }
}
