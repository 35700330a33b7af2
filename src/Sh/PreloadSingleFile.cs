using System.Collections;
using Sh.ResourceLoading.Requests;

namespace Sh
{
    /// <summary>
    /// Brings one file of the resources manifest onto the disk (downloads it unless the stored
    /// copy has the manifest's version). A failure stops the loading.
    /// </summary>
    public class PreloadSingleFile : LoadingBaseTask
    {
        private readonly string _fileName;
        private IResourcesRequest<FakeRequestResult> _request;

        public PreloadSingleFile(string fileName)
        {
            _fileName = fileName;
        }

        protected override void Perform()
        {
            _request = Main.Instance.ResourcesManager.PreloadAsync(_fileName);
            StartCoroutine(Wait());
        }

        private IEnumerator Wait()
        {
            while (!_request.IsFinished())
            {
                SetProgress(_request.GetProgress());
                yield return null;
            }
            if (!_request.Succeeded())
            {
                ErrorHandler.CriticalError(ErrorType.FailedToLoadResource, "PreloadSingleFile failed " + _fileName + ": " + _request.GetResultState());
                yield break;
            }
            Finished();
        }

        protected override void OnAbort()
        {
            if (_request != null)
            {
                _request.Cancel();
            }
        }
    }
}
