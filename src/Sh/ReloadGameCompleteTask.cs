/*
 * A loading task that raises the scene controller's reload-complete event, then finishes at once.
 */
namespace Sh
{
    public class ReloadGameCompleteTask : LoadingBaseTask
    {
        protected override void Perform()
        {
            Main.Instance.SceneController.OnGameReloadComplete.Invoke();
            Finished();
        }
    }
}
