/*
 * Downloads one named resource over HTTP and shares the outcome among any number of request
 * handles. ResourceLoader calls Restart for each attempt; the HttpCommand callbacks OnSuccess and
 * OnFail set the state and call the completion callback, after which ResourceLoader reads the
 * result and may mark the loader for another attempt. The state moves from Loading to Finished,
 * Cancelled or WaitingForRetry, and cancelling the last handle cancels the download. Attempts are
 * counted against a maximum, and the time of the last failure decides when a retry may start.
 */
using System;
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.UnityUI;
using UnityEngine;

namespace Sh.ResourceLoading
{
    public class SingleResourceLoader
    {
        /// <summary>
        /// Handle given to each caller. After Cancel it is detached and reports finished, no
        /// progress and an Unknown result, whatever the loader does later.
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
                return _parent != null ? _parent._progress : 0.0f;
            }

            public void Cancel()
            {
                if (_parent != null)
                {
                    // Clearing _parent after RemoveRequest makes a second Cancel do nothing.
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
                return Succeeded() ? FakeRequestResult.Instance : null;
            }

            /// <summary>
            /// Returns true until the load finishes, so enumerating the handle waits for
            /// completion; Current is never assigned.
            /// </summary>
            public bool MoveNext()
            {
                return !IsFinished();
            }

            public void Reset()
            {}

            public object Current { get; private set; }
        }

        private readonly string _name;
        private HttpCommand _loader;
        /// <summary>
        /// Live handles; removing the last one before Finished cancels the download.
        /// </summary>
        private readonly List<LoadingResourceRequest> _requests = new List<LoadingResourceRequest>();
        private Action<SingleResourceLoader> _onComplete;

        private float _progress;

        private byte[] _result;
        private ResourcesRequestResult _resultState;
        private ResourcesRequestState _state = ResourcesRequestState.Loading;

        private int _attemptsCount;
        private readonly int _maxAttemptsCount;
        private long _version;
        private float _lastFailTime;

        public SingleResourceLoader(string name, Action<SingleResourceLoader> onComplete, int maxAttemptsCount, long version)
        {
            _name = name;
            _version = version;
            _onComplete = onComplete;
            _maxAttemptsCount = maxAttemptsCount;
        }

        public int AttemptsCount { get { return _attemptsCount; } }

        public ResourcesRequestState GetState()
        {
            return _state;
        }

        public ResourcesRequestResult GetResultState()
        {
            return _resultState;
        }

        public void SetNoFreeSpace()
        {
            _resultState = ResourcesRequestResult.FailedNoFreeSpace;
        }

        public IResourcesRequest<FakeRequestResult> AddRequest()
        {
            var newRequest = new LoadingResourceRequest(this);
            _requests.Add(newRequest);

            return newRequest;
        }

        private void RemoveRequest(LoadingResourceRequest request)
        {
            _requests.Remove(request);
            // Cancellation also calls _onComplete, so ResourceLoader takes the loader out of its
            // collections.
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
        /// Disposes the previous HttpCommand before creating the next one. Attempts after the first
        /// call AddRandomToUrl, and the version is sent as parameter "v".
        /// </summary>
        public void Restart()
        {
            ClearLoader();
            _state = ResourcesRequestState.Loading;
            ++_attemptsCount;
            _loader = new HttpCommand(
                GameSettings.GameUrls.ResourcesUrl + _name, 
                OnSuccess, OnProgress, OnFail, 
                type: HttpCommandTimeoutType.NoProgressForShortTime);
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
            // Names containing "unity3d" never ask for gzipped responses.
            return GameSettings.AcceptGzippedResponses && !fileName.Contains("unity3d");
        }

        /// <summary>
        /// A version change does not count as a failed attempt: the count is reset so the new
        /// version gets the full number of attempts.
        /// </summary>
        public void MarkAsOutdatedVersionAndPrepareRetry(long newVersion)
        {
            _version = newVersion;
            _attemptsCount = 0;
            _state = ResourcesRequestState.WaitingForRetry;
        }

        /// <summary>
        /// With MaxAttemptsCount 3 this turns true once the third Restart has run.
        /// </summary>
        public bool OutOfRetryAttempts()
        {
            return _attemptsCount >= _maxAttemptsCount;
        }

        /// <summary>
        /// Ends the loader as Failed when attempts are used up; otherwise leaves it waiting for a
        /// retry with an Unknown result.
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
            // Max keeps reported progress from moving backwards, including across retries.
            _progress = Mathf.Max(progress, _progress);
        }

        private void OnFail(string errorString)
        {
            // Unscaled time, so the retry delay ignores Time.timeScale.
            _lastFailTime = Time.unscaledTime;
            MarkAsInvalidDataAndPrepareRetry();
            _onComplete.Invoke(this);
        }

        private void CompleteWithState(ResourcesRequestState state, ResourcesRequestResult result)
        {
            _state = state;
            _resultState = result;
            _onComplete.Invoke(this);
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
        /// True for a loader waiting to retry after an attempt, or on its second or later attempt.
        /// Example: attempt 1 fails, count 1 and WaitingForRetry, so true; after Restart, count 2
        /// and Loading, still true.
        /// </summary>
        public bool HadErrors()
        {
            return (_attemptsCount > 0 && _state == ResourcesRequestState.WaitingForRetry) || _attemptsCount > 1;
        }

        /// <summary>
        /// Zero or negative once the delay has passed. Example: a failure at 10.0 s with
        /// HttpReconnectDelay 2 gives 0.5 at 11.5 s.
        /// </summary>
        public float GetLeftSecondsToRetry()
        {
            return _lastFailTime + GameSettings.HttpReconnectDelay - Time.unscaledTime;
        }
    }

    /// <summary>
    /// Marker result with one shared Instance; handles return it on success and it carries no data.
    /// </summary>
    public class FakeRequestResult
    {
        private FakeRequestResult()
        {}

        public static FakeRequestResult Instance = new FakeRequestResult();
    }
}
