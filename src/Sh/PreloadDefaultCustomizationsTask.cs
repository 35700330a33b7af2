/*
 * Loading task that starts a preload for each distinct default customization bundle named in the
 * castle customization data, then waits for all of them. A bundle missing from the versioned file
 * list only logs a warning. If any started request fails, a critical error is raised and the task
 * does not finish. Aborting cancels every request.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.ResourceLoading.Requests;
using Logger = Sh.Utils.Log.Logger;

namespace Sh
{
    /// <summary>
    /// Brings the castle's bundle and the default customization bundles onto the disk before the
    /// location is built. Bundles the manifest does not list are skipped.
    /// </summary>
    public class PreloadDefaultCustomizationsTask : LoadingBaseTask
    {
        private readonly List<IResourcesRequest<FakeRequestResult>> _requests = new List<IResourcesRequest<FakeRequestResult>>();

        protected override void Perform()
        {
            var resourcesManager = Main.Instance.ResourcesManager;
            // Distinct stops a bundle named by several customizations from being requested twice.
            foreach (string bundleName in DataHelper.CastleCustomize.GetDefaultCustomizationBundleNames().Distinct())
            {
                if (resourcesManager.ContainsVersionedFile(bundleName))
                {
                    _requests.Add(resourcesManager.PreloadAsync(bundleName));
                }
                else
                {
                    Logger.Warning("PreloadDefaultCustomizationsTask: no " + bundleName + " in the manifest");
                }
            }
            StartCoroutine(Wait());
        }

        private IEnumerator Wait()
        {
            while (_requests.Any(request => !request.IsFinished()))
            {
                // Progress is the plain mean of the requests, so 0.2 and 0.6 give 0.4. With no
                // requests the loop never runs, so this never divides by zero.
                SetProgress(_requests.Sum(request => request.GetProgress()) / _requests.Count);
                yield return null;
            }
            if (_requests.Any(request => !request.Succeeded()))
            {
                ErrorHandler.CriticalError(ErrorType.CustomizationLoadingFailed, "PreloadDefaultCustomizationsTask: a bundle is not loaded");
                yield break;
            }
            Finished();
        }

        protected override void OnAbort()
        {
            foreach (var request in _requests)
            {
                request.Cancel();
            }
        }
    }
}
