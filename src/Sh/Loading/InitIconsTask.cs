using System.Collections;

namespace Sh.Loading
{
    /// <summary>
    /// Starts the icons (manifest and preloaded bundles) and waits until they are ready.
    /// </summary>
    public class InitIconsTask : LoadingBaseTask
    {
        protected override void Perform()
        {
            Main.Instance.ResourcesManager.Icons.Init();
            StartCoroutine(Wait());
        }

        private IEnumerator Wait()
        {
            while (!Main.Instance.ResourcesManager.Icons.IsInited())
            {
                yield return null;
            }
            Finished();
        }
    }
}
