/*
 * Tutorial step that sets the global map's horizontal scroll position in one go and completes
 * immediately.
 */
using Sh.Settings;

namespace Sh.Tutorial
{
    /// <summary>
    /// Scrolls the global map sideways to the given position.
    /// </summary>
    public class TutorialActionSwipeGlobalMap : BaseTutorialAction
    {
        private readonly float _horizontalPosition;
        private bool _done;

        public TutorialActionSwipeGlobalMap(TutorialAction action)
        {
            _horizontalPosition = action.GetExtension(TutorialSwipeGlobalMap.Ext).HorizontalPosition;
        }

        protected override void OnStart()
        {
            var views = Game.Instance.Location.BattleMapViews;
            // Either the map views or their touch handler may be missing, and then the position is
            // not set.
            var touchHandler = views != null ? views.TryGetTouchHandler() : null;
            if (touchHandler != null)
            {
                touchHandler.SetHorizontalPosition(_horizontalPosition);
            }

            // Completion does not depend on whether the position was applied, so this step never
            // blocks the tutorial.
            _done = true;
        }

        protected override void OnStop()
        {
        }

        public override bool IsComplete()
        {
            return _done;
        }
    }
}
