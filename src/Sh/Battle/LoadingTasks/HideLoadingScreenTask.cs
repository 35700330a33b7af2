/*
 * Loading step that hides the loading screen, then reports itself finished.
 */
using Sh.Crusade;

namespace Sh.Battle.LoadingTasks
{
    public class HideLoadingScreenTask : LoadingBaseTask
    {
        protected override void Perform()
        {
            Main.Instance.SceneController.HideLoadingScreen();
            Finished();
        }
    }
}
