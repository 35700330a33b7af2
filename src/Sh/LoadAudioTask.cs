/*
 * Starts preloading both audio description files at once and polls them every frame until all have
 * finished. If any failed, loading stops with a critical error. Otherwise the audio data
 * collection is initialised, and the task finishes only if it then reports itself initialised.
 * Aborting cancels every pending preload.
 */
using System.Collections;
using System.Linq;
using Sh.Audio;
using Sh.ResourceLoading.Requests;

namespace Sh
{
    /// <summary>
    /// Brings the music and sounds descriptions onto the disk and reads them into the audio data.
    /// </summary>
    public class LoadAudioTask : LoadingBaseTask
    {
        private static readonly string[] Files = { "assets/audio/music.json", "assets/audio/sounds.json" };

        private IResourcesRequest<FakeRequestResult>[] _requests;

        protected override void Perform()
        {
            _requests = Files.Select(file => Main.Instance.ResourcesManager.PreloadAsync(file)).ToArray();
            StartCoroutine(Load());
        }

        private IEnumerator Load()
        {
            // Waits for every request to finish, not only the first, so a failure is judged on
            // complete results.
            while (_requests.Any(request => !request.IsFinished()))
            {
                yield return null;
            }
            if (_requests.Any(request => !request.Succeeded()))
            {
                ErrorHandler.CriticalError(ErrorType.FailedToLoadResource, "LoadAudioTask: audio descriptions not loaded");
                yield break;
            }
            AudioDataCollection.Instance.Initialize();
            if (AudioDataCollection.Instance.IsInitialized())
            {
                Finished();
            }
        }

        protected override void OnAbort()
        {
            // The null check covers an abort that comes before Perform has created the requests.
            if (_requests != null)
            {
                foreach (var request in _requests)
                {
                    request.Cancel();
                }
            }
        }
    }
}
