/*
 * Gets a resource of type T through the delegate in two stages: a preload request that must
 * succeed, then a local request that produces the object. If the first full try ends with
 * FailedBrokenResource, the resource is deleted through the delegate and the whole sequence runs
 * once more. The work runs as a coroutine started at construction, and Cancel stops it and cancels
 * whichever stage is active.
 */
using System.Collections;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.ResourceLoading.Requests
{
    public class LoadAndGetResourceRequest<T> : IResourcesRequest<T> where T : class
    {
        private IEnumerator _coroutine;
        private readonly string _name;
        /// <summary>
        /// Follows the preload stage only and keeps its last value during the local stage.
        /// </summary>
        private float _progress;
        private T _content;
        private readonly ILoadAndGetResourceRequestDelegate _delegate;
        private IResourcesRequest<FakeRequestResult> _loadRequest;
        private IResourcesRequest<T> _getRequest;
        private ResourcesRequestResult _resultState = ResourcesRequestResult.Unknown;
        private ResourcesRequestState _state = ResourcesRequestState.Loading;

        public LoadAndGetResourceRequest(string name, ILoadAndGetResourceRequestDelegate requestDelegate)
        {
            _name = name;
            _delegate = requestDelegate;
            _coroutine = Work();
            Main.Instance.StartCoroutine(_coroutine);
        }

        public ResourcesRequestResult GetResultState()
        {
            return _resultState;
        }

        public float GetProgress()
        {
            return _progress;
        }

        public void Cancel()
        {
            // Cancelled counts as finished, so callers polling IsFinished stop waiting.
            _state = ResourcesRequestState.Cancelled;
            if (_loadRequest != null)
            {
                _loadRequest.Cancel();
                _loadRequest = null;
            }
            if (_getRequest != null)
            {
                _getRequest.Cancel();
                _getRequest = null;
            }
            if (_coroutine != null)
            {
                Main.Instance.StopCoroutine(_coroutine);
                _coroutine = null;
            }
        }

        public bool IsFinished()
        {
            return _state.Finished();
        }

        public bool Succeeded()
        {
            return _resultState.Succeeded();
        }

        public T GetResult()
        {
            return _content;
        }

        private IEnumerator Work()
        {
            // The nested IEnumerator runs to its end before Work continues.
            yield return WorkSingleTry(afterBrokenBundle:false);
            // Only FailedBrokenResource, from either stage, gets a second try; other failures end
            // the request here.
            if (_resultState == ResourcesRequestResult.FailedBrokenResource)
            {
                _delegate.DeleteResource(_name);
                yield return WorkSingleTry(afterBrokenBundle:true);
            }
            // Keeps Cancelled instead of overwriting it; every other path ends Finished here.
            if (_state != ResourcesRequestState.Cancelled)
            {
                _state = ResourcesRequestState.Finished;
            }
            _coroutine = null;
        }
        
        private IEnumerator WorkSingleTry(bool afterBrokenBundle)
        {
            // A null preload request fails the whole request at once.
            _loadRequest = _delegate.CreatePreloadRequest(_name);
            if (_loadRequest == null)
            {
                _state = ResourcesRequestState.Finished;
                _resultState = ResourcesRequestResult.Failed;
                yield break;
            }
            // The loop also ends once Cancel has set the state; the result state is then left
            // unchanged.
            while (_state != ResourcesRequestState.Cancelled && _loadRequest != null && (!_loadRequest.IsFinished()))
            {
                _progress = _loadRequest.GetProgress();
                yield return null;
            }
            if (_state == ResourcesRequestState.Cancelled)
            {
                yield break;
            }
            if (_loadRequest == null || !_loadRequest.Succeeded())
            {
                _resultState = _loadRequest == null ? ResourcesRequestResult.Failed : _loadRequest.GetResultState();
                _state = ResourcesRequestState.Finished;
                yield break;
            }
            _getRequest = _delegate.CreateLocalRequest<T>(_name);
            while (_state != ResourcesRequestState.Cancelled && _getRequest != null && !_getRequest.IsFinished())
            {
                yield return null;
            }
            if (_state == ResourcesRequestState.Cancelled)
            {
                yield break;
            }
            // On the first try the state stays open so Work can run the second try; after the
            // broken-bundle retry the failure is final.
            if (_getRequest == null || !_getRequest.Succeeded())
            {
                _resultState = _getRequest == null ? ResourcesRequestResult.Failed : _getRequest.GetResultState();
                if (afterBrokenBundle)
                {
                    _state = ResourcesRequestState.Finished;
                }
                yield break;
            }
            _content = _getRequest.GetResult();
            _state = ResourcesRequestState.Finished;
            _resultState = ResourcesRequestResult.Success;
        }
    }
}
