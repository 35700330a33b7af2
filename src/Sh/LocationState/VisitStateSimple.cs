/*
 * Plain visit state: it shows the visit screen on entry, removes it on exit, and always lets a
 * window force it to exit.
 */
using Sh.UnityUI.Screens;

namespace Sh.LocationState
{
    public class VisitStateSimple : VisitStateBase
    {
        private VisitScreen _screen;

        public override void OnEnter()
        {
            _screen = ScreenManager.ShowScreen<VisitScreen>();
            _screen.Init();
        }

        public override void OnExit()
        {
            if (_screen != null)
            {
                ScreenManager.RemoveScreen(_screen);
            }
        }

        public override bool TryForceExitOnShowWindow()
        {
            return true;
        }
    }
}
