/*
 * Fetches one named file over HTTP, tracks its attempts, progress and outcome, and reports each
 * completion, failure or cancellation to the callback given at construction. The owner decides
 * what happens next. It calls Restart to begin an attempt, may mark a result as outdated or
 * invalid to request a retry, and calls Dispose at the end. Callers hold LoadingResourceRequest
 * handles, and when the last handle is cancelled before the loader finishes, the loader cancels
 * itself.
 */
using System;
using System.Collections.Generic;
using Sh.ResourceLoading.Requests;
using Sh.ServerInteraction;
using Sh.UI;
using Sh.UnityUI;
using UnityEngine;
using Sh.Utils;

namespace Sh.ResourceLoading.LoaderFromServer
{
    public class SingleResourceLoader
    {
        private readonly string _name;
        private HttpCommand _loader;
        private Action<SingleResourceLoader> _onComplete;
        /// <summary>
        /// Starts as Loading even before the first Restart; _attemptsCount stays 0 until then.
        /// </summary>
        private ResourcesRequestState _state = ResourcesRequestState.Loading;
        private float _progress;
        private byte[] _result = null;
        private ResourcesRequestResult _resultState = ResourcesRequestResult.Unknown;
        private int _attemptsCount;
        private readonly int _maxAttemptsCount;
        private readonly List<LoadingResourceRequest> _requests = new List<LoadingResourceRequest>();
        /// <summary>
        /// Sent as the "v" request parameter; replaced when the owner reports an outdated download.
        /// </summary>
        private long _version;
        /// <summary>
        /// Unscaled time of the last network failure; GetLeftSecondsToRetry measures from it.
        /// </summary>
        private float _lastFailTime;

        public SingleResourceLoader(string name, Action<SingleResourceLoader> onComplete, int maxAttemptsCount, long version)
        {
            _name = name;
            _version = version;
            _onComplete = onComplete;
            _maxAttemptsCount = maxAttemptsCount;
        }

        public int AttemptsCount
        {
            get { return _attemptsCount; }
        }
	 
        private ResourcesRequestState GetState()
        {
            return _state;
        }

        private ResourcesRequestResult GetResultState()
        {
            return _resultState;
        }

        /// <summary>
        /// Sets only the result state; the state and the callback are left as they are.
        /// </summary>
        public void SetNoFreeSpace()
        {
            _resultState = ResourcesRequestResult.FailedNoFreeSpace;
        }

        public IResourcesRequest<FakeRequestResult> AddRequest()
        {
            var request = new LoadingResourceRequest(this);
            _requests.Add(request);
            return request;
        }

        /// <summary>
        /// Example: with two callers, the first Cancel leaves the loader running; the second sets
        /// it Cancelled and fires the callback, unless it had already finished.
        /// </summary>
        private void RemoveRequest(LoadingResourceRequest request)
        {
            _requests.Remove(request);
            if (_requests.Count == 0 && _state != ResourcesRequestState.Finished)
            {
                CompleteWithState(ResourcesRequestState.Cancelled, ResourcesRequestResult.Unknown);
            }
        }

        public bool IsCancelled()
        {
            return _state == ResourcesRequestState.Cancelled;
        }
        
        /// <summary>
        /// Any previous command is disposed before the attempt is counted and a new one built, so a
        /// loader has at most one live HttpCommand. From the second attempt on, AddRandomToUrl is
        /// applied. Gzipped responses are accepted when GameSettings allows them and the name does
        /// not contain "unity3d".
        /// </summary>
        public void Restart()
        {
            ClearLoader();
            _state = ResourcesRequestState.Loading;
            _attemptsCount++;
            _loader = new HttpCommand(GameSettings.GameUrls.ResourcesUrl + _name, OnSuccess, OnProgress, OnFail, 1, HttpCommandTimeoutType.NoProgressForShortTime);
            _loader.SetDisconnectDisplayType(DisconnectionDisplayType.ResourceLoader);
            if (ShouldUseGzippedResponse(_name))
            {
                _loader.SetAcceptGzippedResponses(true);
            }
            if (_attemptsCount > 1)
            {
                _loader.AddRandomToUrl();
            }
            _loader.AddRequestParameter("v", _version.ToString());
            _loader.Start();
        }

        private static bool ShouldUseGzippedResponse(string fileName)
        {
            return GameSettings.AcceptGzippedResponses && !fileName.Contains("unity3d");
        }
        

        /// <summary>
        /// Resetting attempts to 0 gives the new version the full attempt count; _resultState is
        /// not changed here.
        /// </summary>
        public void MarkAsOutdatedVersionAndPrepareRetry(long newVersion)
        {
            _version = newVersion;
            _attemptsCount = 0;
            _state = ResourcesRequestState.WaitingForRetry;
        }

        public bool OutOfRetryAttempts()
        {
            return _attemptsCount >= _maxAttemptsCount;
        }

        /// <summary>
        /// With a maximum of 3, the third failed attempt finishes the loader as Failed; the first
        /// and second wait for a retry with result Unknown.
        /// </summary>
        public void MarkAsInvalidDataAndPrepareRetry()
        {
            if (OutOfRetryAttempts())
            {
                _state = ResourcesRequestState.Finished;
                _resultState = ResourcesRequestResult.Failed;
            }
            else
            {
                _state = ResourcesRequestState.WaitingForRetry;
                _resultState = ResourcesRequestResult.Unknown;
            }
        }

        private void OnSuccess(byte[] bytes)
        {
            _result = bytes;
            _loader.Dispose();
            CompleteWithState(ResourcesRequestState.Finished, ResourcesRequestResult.Success);
        }

        private void OnProgress(float progress)
        {
            // Keeps the highest value seen, so progress never moves backwards, even across
            // retries, because Restart does not reset it.
            _progress = Mathf.Max(progress, _progress);
        }

        /// <summary>
        /// Does not dispose the command; Restart or Dispose does that later.
        /// </summary>
        private void OnFail(string errorString)
        {
            _lastFailTime = Time.unscaledTime;
            MarkAsInvalidDataAndPrepareRetry();
            _onComplete(this);
        }

        private void CompleteWithState(ResourcesRequestState state, ResourcesRequestResult result)
        {
            _state = state;
            _resultState = result;
            _onComplete(this);
        }
        

        public byte[] GetResult()
        {
            return _result;
        }
        
        public string GetName()
        {
            return _name;
        }

        public long GetVersion()
        {
            return _version;
        }

        public void Dispose()
        {
            ClearLoader();
            _requests.Clear();
            _onComplete = null;
        }

        private void ClearLoader()
        {
            if (_loader != null)
            {
                _loader.Dispose();
                _loader = null;
            }
        }

        public bool IsSuccess()
        {
            return _resultState.Succeeded();
        }

        public bool ShouldRetry()
        {
            return _state == ResourcesRequestState.WaitingForRetry;
        }

        /// <summary>
        /// Example: first attempt failed and waiting gives true; second attempt running (count 2)
        /// gives true; first attempt running gives false; never started (count 0) gives false.
        /// </summary>
        public bool HadErrors()
        {
            return (_attemptsCount > 0 && _state == ResourcesRequestState.WaitingForRetry) || _attemptsCount > 1;
        }

        /// <summary>
        /// Negative once the delay has passed. Example: a failure at 10.0 s with a delay of 3 s,
        /// checked at 11.0 s, gives 2.0.
        /// </summary>
        public float GetLeftSecondsToRetry()
        {
            return _lastFailTime + GameSettings.HttpReconnectDelay - Time.unscaledTime;
        }

        /// <summary>
        /// Handle owned by one caller. After Cancel detaches it, it reports finished, not
        /// succeeded, progress 0 and result Unknown.
        /// </summary>
        private class LoadingResourceRequest : IResourcesRequest<FakeRequestResult>
        {
            private SingleResourceLoader _parent;

            public LoadingResourceRequest(SingleResourceLoader parent)
            {
                _parent = parent;
            }

            public float GetProgress()
            {
                return _parent != null ? _parent._progress : 0f;
            }

            public void Cancel()
            {
                if (_parent != null)
                {
                    _parent.RemoveRequest(this);
                    _parent = null;
                }
            }

            public bool IsFinished()
            {
                return _parent == null || _parent.GetState().Finished();
            }

            public bool Succeeded()
            {
                return _parent != null && _parent.GetResultState().Succeeded();
            }

            public ResourcesRequestResult GetResultState()
            {
                return _parent == null ? ResourcesRequestResult.Unknown : _parent.GetResultState();
            }

            public FakeRequestResult GetResult()
            {
                // FakeRequestResult.Instance marks success; the bytes themselves are not exposed
                // through the handle.
                return Succeeded() ? FakeRequestResult.Instance : null;
            }
        }
    }
}
