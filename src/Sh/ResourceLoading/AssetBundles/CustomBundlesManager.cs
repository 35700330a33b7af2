/*
 * Wraps an AssetBundleHolder so that every read checks readiness first: while the holder is
 * missing or not ready, reads log an error and return an empty array, null or false. Unload
 * releases the holder once and drops it, so the wrapper then reports not ready and progress 1.
 * GetAssetsFromWrapperRequest starts a coroutine on Main.Instance from its constructor. The
 * coroutine polls the wrapper until loading ends, then either loads all assets of T at once or
 * waits on an AssetBundleRequest built by the supplied factory. It hands the assets to the
 * callback, and each outcome it handles ends in Clear, which stops the coroutine and unloads the
 * wrapper with false.
 */
using System.Linq;
using Sh.ResourceLoading.Requests;
using UnityEngine;
using UnityEngine.Networking;

namespace Sh.ResourceLoading.AssetBundles {
    public class AssetBundleWrapper : IAssetBundleWrapper {
        private readonly string _name;
        /// <summary>
        /// Not readonly because Unload sets it to null; IsReady, DidFinishLoading and
        /// GetLoadingProgress treat null as unloaded.
        /// </summary>
        private AssetBundleHolder _holder;

        public AssetBundleWrapper(string name, AssetBundleHolder bundleHolder) {
            _name = name;
            _holder = bundleHolder;
        }

        public string[] GetAllAssetNames() {
            if (IsReady()) {
                return _holder.GetAllAssetNames();
            }

            Utils.Log.Logger.ErrorFormat("AssetBundleWrapper.GetAllAssetNames from {0} not ready", _name);
            return new string[0];
        }

        public T LoadAsset<T>(string assetName) where T : UnityEngine.Object {
            if (IsReady()) {
                return _holder.LoadAsset<T>(assetName);
            }

            Utils.Log.Logger.ErrorFormat("AssetBundleWrapper.LoadAsset {0} from {1} not ready", assetName, _name);
            return null;
        }

        public UnityEngine.Object[] LoadAllAssets<T>() where T : UnityEngine.Object {
            if (IsReady()) {
                // The holder's typed result is cast element by element into a plain Object array,
                // so the interface can return one array type whatever T is.
                return _holder.LoadAllAssets<T>().Cast<Object>().ToArray();
            }

            Utils.Log.Logger.ErrorFormat("AssetBundleWrapper.LoadAllAssets {0} from {1} not ready", typeof(T).Name, _name);
            return new UnityEngine.Object[0];
        }

        /// <summary>
        /// Only the first call releases the holder; any later call finds _holder null, logs and
        /// returns.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) {
            if (_holder == null) {
                Utils.Log.Logger.ErrorFormat("AssetBundleWrapper.Unload {0} no holder or unloaded", _name);
                return;
            }

            _holder.Release(unloadAllLoadedObjects);
            _holder = null;
        }

        public bool Contains(string assetName) {
            if (IsReady()) {
                return _holder.Contains(assetName);
            }

            Utils.Log.Logger.ErrorFormat("AssetBundleWrapper.Contains {0} not ready", _name);
            return false;
        }

        /// <summary>
        /// Unlike the other members it does not check _holder for null, so it has to be called
        /// while the holder is still set, that is before Unload.
        /// </summary>
        public void DoNotDestroyOnReload() {
            _holder.DoNotDestroyOnReload();
        }

        public bool IsReady() {
            return _holder != null && _holder.IsReady();
        }

        public bool DidFinishLoading() {
            return _holder != null && _holder.DidFinishLoading();
        }

        public float GetLoadingProgress() {
            // After Unload the wrapper reports 1, so progress readers see it as complete rather
            // than stuck.
            return _holder != null ? _holder.GetLoadingProgress() : 1;
        }
    }
}

// ReSharper disable once CheckNamespace
namespace Sh.ResourceLoading.AssetBundles {

    public class GetAssetsFromWrapperRequest<T> : IResourcesRequest<FakeRequestResult> where T : Object {

        private readonly System.Action<Object[]> _callback;
        private readonly System.Action _onError;
        private readonly bool _loadAssetsImmediately;

        private AssetBundleWrapper _bundleWrapper;

        private System.Collections.IEnumerator _coroutine;
        private System.Func<AssetBundleRequest> _createAsynRequestFunction;
        private ResourcesRequestState _state;

        private ResourcesRequestResult _result;

        /// <summary>
        /// The work starts inside the constructor, so Main.Instance must exist when the request is
        /// created; createAsynRequestFunction is only called when loadAssetsImmediately is false.
        /// </summary>
        public GetAssetsFromWrapperRequest(AssetBundleWrapper wrapper, bool loadAssetsImmediately,
            System.Action<Object[]> callback, System.Action onError, System.Func<AssetBundleRequest> createAsynRequestFunction) {
            _createAsynRequestFunction = createAsynRequestFunction;
            _loadAssetsImmediately = loadAssetsImmediately;
            _bundleWrapper = wrapper;
            _callback = callback;
            _onError = onError;

            _coroutine = Work();
            Main.Instance.StartCoroutine(_coroutine);
        }

        public ResourcesRequestResult GetResultState() {
            return _result;
        }

        /// <summary>
        /// Clear sets _bundleWrapper to null, so progress reads 1 once the request has ended.
        /// </summary>
        public float GetProgress() {
            return _bundleWrapper != null ? _bundleWrapper.GetLoadingProgress() : 1;
        }

        /// <summary>
        /// Only sets the flag; Work sees it on its next per-frame poll or after the async request
        /// completes, and then calls Clear itself.
        /// </summary>
        public void Cancel() {
            _state = ResourcesRequestState.Cancelled;
        }

        /// <summary>
        /// Unloads with false, so assets already handed to the callback stay alive after the bundle
        /// is released.
        /// </summary>
        private void Clear(ResourcesRequestResult result) {
            _result = result;

            if (_coroutine != null) {
                Main.Instance.StopCoroutine(_coroutine);
                _coroutine = null;
            }

            if (_bundleWrapper != null) {
                _bundleWrapper.Unload(false);
                _bundleWrapper = null;
            }

            _createAsynRequestFunction = null;
        }

        public bool IsFinished() {
            return _state.Finished();
        }

        public bool Succeeded() {
            return _result.Succeeded();
        }

        /// <summary>
        /// Assets are never returned here; they reach callers only through the callback, and this
        /// marker object only signals success.
        /// </summary>
        public FakeRequestResult GetResult() {
            return Succeeded() ? FakeRequestResult.Instance : null;
        }

        private System.Collections.IEnumerator Work() {
            _state = ResourcesRequestState.Loading;

            // Polls once per frame and leaves the loop early if Cancel was called meanwhile.
            while (!_bundleWrapper.DidFinishLoading() && _state != ResourcesRequestState.Cancelled) {
                yield return null;
            }

            if (_state == ResourcesRequestState.Cancelled) {
                Clear(ResourcesRequestResult.Failed);
                yield break;
            }

            // Loading finished but the holder is not ready, so the bundle failed; onError runs
            // after the wrapper has already been unloaded.
            if (!_bundleWrapper.IsReady()) {
                _state = ResourcesRequestState.Finished;
                Clear(ResourcesRequestResult.Failed);

                if (_onError != null) {
                    _onError();
                }

                yield break;
            }

            Object[] assets;

            if (_loadAssetsImmediately) {
                try {
                    assets = _bundleWrapper.LoadAllAssets<T>();
                }
                catch (System.Exception exception) {
                    ErrorHandler.SilentReportException("GetAssetsFromWrapperAsyncRequest cannot extract assets", exception);
                    _state = ResourcesRequestState.Finished;
                    Clear(ResourcesRequestResult.Failed);
                    yield break;
                }
            }
            else {
                AssetBundleRequest request = _createAsynRequestFunction();

                // Unity resumes the coroutine when the AssetBundleRequest completes; a Cancel
                // during this wait is only seen afterwards.
                yield return request;
                if (_state == ResourcesRequestState.Cancelled) {
                    Clear(ResourcesRequestResult.Failed);
                    yield break;
                }

                assets = request.allAssets;
            }

            // Set before the callback runs, so IsFinished is already true inside the callback.
            _state = ResourcesRequestState.Finished;

            // The finally block records Success and unloads the wrapper even if the callback
            // throws; the exception still leaves the coroutine.
            try {
                _callback(assets);
            }
            finally {
                Clear(ResourcesRequestResult.Success);
            }
        }
    }
}
