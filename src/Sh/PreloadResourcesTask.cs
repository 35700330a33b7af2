using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.ResourceLoading.Requests;

namespace Sh
{
    /// <summary>
    /// Brings onto the disk every manifest file under the given folders whose name contains the
    /// first given part (e.g. the platform's bundle ending) and any of the others (e.g. the
    /// graphics quality, or a skeleton's name part). A failure stops the loading.
    /// </summary>
    public class PreloadResourcesTask : LoadingBaseTask
    {
        private readonly string[] _folders;
        private readonly string[] _nameParts;
        private readonly List<IResourcesRequest<FakeRequestResult>> _requests = new List<IResourcesRequest<FakeRequestResult>>();

        public PreloadResourcesTask(string[] folders, params string[] nameParts)
        {
            _folders = folders;
            _nameParts = nameParts;
        }

        protected override void Perform()
        {
            var resourcesVersions = Main.Instance.ResourcesVersions;
            foreach (string folder in _folders)
            {
                foreach (string file in resourcesVersions.GetAllFilesInFolder(folder))
                {
                    if (_nameParts.Take(1).All(file.Contains) && (_nameParts.Length < 2 || _nameParts.Skip(1).Any(file.Contains)))
                    {
                        _requests.Add(Main.Instance.ResourcesManager.PreloadAsync(file));
                    }
                }
            }
            StartCoroutine(Wait());
        }

        private IEnumerator Wait()
        {
            while (_requests.Any(request => !request.IsFinished()))
            {
                SetProgress(_requests.Sum(request => request.GetProgress()) / _requests.Count);
                yield return null;
            }
            foreach (var request in _requests)
            {
                if (!request.Succeeded())
                {
                    ErrorHandler.CriticalError(ErrorType.FailedToLoadResource, "PreloadResourcesTask failed: " + request.GetResultState());
                    yield break;
                }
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
