/*
 * Loads asset bundles by name, with reference counting and a state machine. AssetBundlesCollection
 * keeps one AssetBundleHolder per name. Each wrapper handed out retains the holder, and Release
 * drops the count and unloads the bundle at zero. The holder hands each request to its current
 * state: Dead starts loading, LoadingFile fetches the bytes through the resources manager,
 * LoadingToMemory or an immediate synchronous load turns the bytes into an AssetBundle, and Alive
 * serves assets. All states share one AssetBundleHolderCommonData and switch through a one-shot
 * callback into the holder's SetState, and broken bytes are fetched again a bounded number of
 * times.
 */
using System.Collections.Generic;
using Sh.ResourceLoading.Requests;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.ResourceLoading.AssetBundles
{
    public class AssetBundleHolder
    {
        /// <summary>
        /// Shared with each state the holder enters; it holds the sticky load and unload flags and
        /// the retry counter.
        /// </summary>
        private readonly AssetBundleHolderCommonData _data;
        /// <summary>
        /// Number of wrappers handed out and not yet released.
        /// </summary>
        private int _referencesCount;
        private AssetBundleHolderState _state;

        /// <summary>
        /// A new holder starts Dead; entering that state resets the shared data, and nothing loads
        /// until a wrapper is requested.
        /// </summary>
        public AssetBundleHolder(string bundleName)
        {
            _data = new AssetBundleHolderCommonData(bundleName);
            SetState(AssetBundleHolderStateDead.NotStartedOrUnloaded());
        }

        public AssetBundleWrapper CreateAsyncWrapper(bool immediateLoadFromBytes)
        {
            // The flag is updated before StartLoadingIfNeeded because LoadingToMemory reads it
            // inside that call, and LoadingFile reads it once the bytes arrive.
            _data.UpdateLoadFromBytesType(immediateLoadFromBytes);
            _state.StartLoadingIfNeeded();
            // Each wrapper accounts for one reference, and the matching Release may unload the
            // bundle.
            Retain();
            return new AssetBundleWrapper(_data.Name, this);
        }

        public IResourcesRequest<FakeRequestResult> CreateGetAssetsAsyncRequest<T>(System.Action<UnityEngine.Object[]> callback, System.Action onError) where T : UnityEngine.Object
        {
            // This wrapper retains the holder like any other, and LoadAllAssetsAsync is handed to
            // the request as a delegate.
            var wrapper = CreateAsyncWrapper(false);
            return new GetAssetsFromWrapperRequest<T>(
                wrapper,
                false,
                callback,
                onError,
                LoadAllAssetsAsync<T>);
        }

        public IAssetBundleWrapper CreateSyncedLocalWrapper()
        {
            return CreateAsyncWrapper(true);
        }

        public string[] GetAllAssetNames()
        {
            // Asset queries work only in the Alive state; in any other state the mismatch is
            // logged and an empty, null or false result is returned.
            var aliveState = GetActiveState<AssetBundleHolderStateAlive>("GetAllAssetNames");
            return aliveState != null ? aliveState.AssetBundle.GetAllAssetNames() : new string[0];
        }

        public T LoadAsset<T>(string assetName) where T : UnityEngine.Object
        {
            var aliveState = GetActiveState<AssetBundleHolderStateAlive>("LoadAsset");
            return aliveState != null ? aliveState.AssetBundle.LoadAsset<T>(assetName) : null;
        }

        public bool Contains(string assetName)
        {
            var aliveState = GetActiveState<AssetBundleHolderStateAlive>("Contains");
            return aliveState != null && aliveState.AssetBundle.Contains(assetName);
        }

        private AssetBundleRequest LoadAllAssetsAsync<T>()
        {
            var aliveState = GetActiveState<AssetBundleHolderStateAlive>("LoadAllAssetsAsync");
            return aliveState != null ? aliveState.AssetBundle.LoadAllAssetsAsync<T>() : null;
        }

        public T[] LoadAllAssets<T>() where T : UnityEngine.Object
        {
            var aliveState = GetActiveState<AssetBundleHolderStateAlive>("LoadAllAssets");
            return aliveState != null ? aliveState.AssetBundle.LoadAllAssets<T>() : new T[0];
        }

        public bool IsReady()
        {
            return _state is AssetBundleHolderStateAlive;
        }

        public bool DidFinishLoading()
        {
            // Finished covers success and a Dead state reached through a failure; a Dead state
            // that never started or was unloaded counts as not finished.
            if (IsReady())
                return true;

            var deadState = _state as AssetBundleHolderStateDead;
            return deadState != null && deadState.DeadBecauseFail();
        }

        public float GetLoadingProgress()
        {
            return _state.GetOverallLoadingProgress();
        }

        private void Retain()
        {
            _referencesCount++;
        }

        public void Release(bool unloadAllLoadedObjects)
        {
            // Passing false once keeps UnloadAllLoadedObjects false until the data is reset, so
            // one caller asking to keep loaded objects outweighs the others.
            _data.UpdateUnloadType(unloadAllLoadedObjects);

            _referencesCount--;
            if (_referencesCount < 0)
                Error("Release", "reference count less than zero");

            // At zero or below, the current state decides what unloading means: Alive unloads,
            // LoadingFile cancels, LoadingToMemory defers until its load completes, and Dead does
            // nothing.
            if (_referencesCount <= 0)
                Unload();
        }

        private void Unload()
        {
            _state.StartUnloading();
        }

        private void SetState(AssetBundleHolderState newState)
        {
            // _state is assigned before InitAndEnter and read again after it, so if OnEnter
            // already moved on, the reset check applies to the newest state.
            _state = newState;
            _state.InitAndEnter(_data, SetState);
            // Only Dead asks for a reset, so entering it clears the retry counter and all three
            // flags, DoNotDestroyOnReload included.
            if (_state.ShouldResetDataOnEnter())
                _data.Reset();
        }

        public void UnloadOnReloadGame()
        {
            // Bundles marked to survive a reload are kept, and bundles that still have references
            // are logged and left loaded.
            if (_data.DoNotDestroyOnReload)
                return;

            if (_referencesCount > 0)
            {
                Error("ForceUnload", "has references");
                return;
            }

            Unload();
        }

        public void DoNotDestroyOnReload()
        {
            _data.SetDoNotDestroyOnReload();
        }

        private TStateType GetActiveState<TStateType>(string methodName) where TStateType : AssetBundleHolderState
        {
            // Matches on the runtime state type; a mismatch is logged with the state's class name
            // and yields null for the caller to handle.
            if (_state is TStateType result)
                return result;

            Error(methodName, "wrong state " + _state.GetType().Name);
            return null;
        }

        private void Error(string methodName, string text)
        {
            Logger.ErrorFormat("AssetBundleHolder.{0} {1} : {2}", methodName, _data.Name, text);
        }

        public string ToDebugString()
        {
            var result = new System.Text.StringBuilder();
            result
                .Append(_data.Name)
                .Append(": ")
                .Append(_state.ToDebugString())
                .AppendFormat(", refs: {0}", _referencesCount)
                .AppendFormat(", settings = {0}{1}{2}", _data.DoNotDestroyOnReload ? 1 : 0,
                    _data.ImmediateLoadFromBytes ? 1 : 0, _data.UnloadAllLoadedObjects ? 1 : 0);
            return result.ToString();
        }
    }

    public class AssetBundleHolderCommonData
    {
        public readonly string Name;
        public bool UnloadAllLoadedObjects { get; private set; }
        public bool DoNotDestroyOnReload { get; private set; }
        public bool ImmediateLoadFromBytes { get; private set; }
        /// <summary>
        /// Counts refetches made after bytes failed to become a bundle; with a maximum of 2, the
        /// first two failures refetch and the third ends in FailedToLoadToMemory.
        /// </summary>
        private int _reloadRetriesCount;
        private const int MaxReloadRetriesCount = 2;

        public AssetBundleHolderCommonData(string name)
        {
            Name = name;
            Reset();
        }

        /// <summary>
        /// Defaults: nothing is kept across a reload, all loaded objects are unloaded, loading is
        /// asynchronous, and no retries are used yet.
        /// </summary>
        public void Reset()
        {
            DoNotDestroyOnReload = false;
            UnloadAllLoadedObjects = true;
            ImmediateLoadFromBytes = false;
            _reloadRetriesCount = 0;
        }

        public void SetDoNotDestroyOnReload()
        {
            DoNotDestroyOnReload = true;
        }

        public void IncreaseReloadRetriesCount()
        {
            _reloadRetriesCount++;
        }

        public bool ReloadRetriesCountExceeded()
        {
            return _reloadRetriesCount >= MaxReloadRetriesCount;
        }

        public void UpdateUnloadType(bool unloadAllLoadedObjects)
        {
            if (!unloadAllLoadedObjects)
                UnloadAllLoadedObjects = false;
        }

        public void UpdateLoadFromBytesType(bool immediateLoadFromBytes)
        {
            // OR-ing makes the flag sticky: once any caller asks for an immediate load, it stays
            // on until Reset.
            ImmediateLoadFromBytes |= immediateLoadFromBytes;
        }
    }

    public abstract class AssetBundleHolderState
    {
        /// <summary>
        /// One-shot link to the holder's SetState; it is cleared after the first transition, so a
        /// state can leave only once.
        /// </summary>
        private System.Action<AssetBundleHolderState> _setNextStateCallback;

        /// <summary>
        /// LoadingFile maps its request progress into 0 to 0.7, and LoadingToMemory maps its own
        /// progress into 0.7 to 1.0.
        /// </summary>
        protected const float LoadingFromServerProgressPortionInOverallProgress = 0.7f;

        public abstract void StartLoadingIfNeeded();
        public abstract void StartUnloading();

        public abstract float GetOverallLoadingProgress();
        public abstract bool ShouldResetDataOnEnter();
        public abstract string ToDebugString();

        private AssetBundleHolderCommonData _data;

        protected abstract void OnEnter();

        protected AssetBundleHolderState()
        {
        }

        /// <summary>
        /// The holder calls this right after the state becomes current; data and callback must be
        /// set before OnEnter, which may already start a transition.
        /// </summary>
        public void InitAndEnter(AssetBundleHolderCommonData data, System.Action<AssetBundleHolderState> setNextStateCallback)
        {
            _data = data;
            _setNextStateCallback = setNextStateCallback;
            OnEnter();
        }

        protected void SetNextState(AssetBundleHolderState state)
        {
            // A second transition from the same state, or one made before InitAndEnter, lands here
            // and is dropped.
            if (_setNextStateCallback == null)
            {
                LogError("AssetBundleHolderState.SetNextState callback is null");
                return;
            }

            _setNextStateCallback(state);
            _setNextStateCallback = null;
        }

        protected void TryReloadOnLoadToMemoryError(byte[] failedBytes)
        {
            Logger.Warning(
                "Broken bundle " + BundleName + " size: " + (failedBytes == null ? "null" : failedBytes.Length.ToString()) +
                " first bytes: '" + Utils.ByteUtils.GetFirstBytesAsPrintableString(failedBytes) + "'");
            // Dumps every holder's debug line to the log as context for the failure.
            Main.Instance.ResourcesManager.AssetBundles.LogDebugInfo();

            // Each failure uses one retry, asks the resources manager to delete the named resource
            // and starts over in LoadingFile; once retries run out, the holder ends in
            // FailedToLoadToMemory.
            if (!_data.ReloadRetriesCountExceeded())
            {
                Logger.WarningFormat("AssetBundleHolderState.TryReloadOnLoadToMemoryError reload ({0})", BundleName);
                _data.IncreaseReloadRetriesCount();
                Main.Instance.ResourcesManager.Delete(BundleName);
                SetNextState(new AssetBundleHolderStateLoadingFile());
            }
            else
            {
                Logger.WarningFormat("AssetBundleHolderState.TryReloadOnLoadToMemoryError retries count exceeded for {0}", BundleName);
                SetNextState(AssetBundleHolderStateDead.FailedToLoadToMemory());
            }
        }

        /// <summary>
        /// Builds the bundle synchronously from the fetched bytes; success goes to Alive, while a
        /// null result or an exception goes to the retry path.
        /// </summary>
        protected void ImmediatelyLoadFromBytes(byte[] bytes)
        {
            LogInfo("AssetBundleHolderState.ImmediatelyLoadFromBytes");

            AssetBundle bundle = null;
            try
            {
                bundle = AssetBundle.LoadFromMemory(bytes);
            }
            catch (System.Exception e)
            {
                ErrorHandler.ReportExceptionLegacy("AssetBundleHolderState.WaitForBytesLoaded cannot load from memory " + BundleName, e);
            }

            if (bundle != null)
            {
                SetNextState(new AssetBundleHolderStateAlive(bundle));
            }
            else
            {
                TryReloadOnLoadToMemoryError(bytes);
            }
        }

        protected void LogError(string text)
        {
            ErrorHandler.LogError(string.Format("{0} ({1})", text, BundleName), Statistics.ClientErrorType.AssetBundlesCollectionError);
        }

        protected void LogInfo(string text)
        {
            Logger.LogFormat("{0} ({1})", text, BundleName);
        }

        protected string BundleName { get { return _data.Name; } }
        protected AssetBundleHolderCommonData Data { get { return _data; } }
    }

    public class AssetBundleHolderStateAlive : AssetBundleHolderState
    {
        public readonly AssetBundle AssetBundle;

        public AssetBundleHolderStateAlive(AssetBundle bundle)
        {
            AssetBundle = bundle;
        }

        public override void StartUnloading()
        {
            LogInfo("AssetBundleHolderStateAlive start unloading");
            // Unloads with the flag built up from all Release calls, then becomes Dead, which also
            // resets the shared data.
            AssetBundle.Unload(Data.UnloadAllLoadedObjects);
            SetNextState(AssetBundleHolderStateDead.NotStartedOrUnloaded());
        }

        public override float GetOverallLoadingProgress()
        {
            return 1;
        }

        public override bool ShouldResetDataOnEnter()
        {
            return false;
        }

        protected override void OnEnter()
        {
        }

        public override void StartLoadingIfNeeded()
        {
        }

        public override string ToDebugString()
        {
            return "Alive";
        }
    }

    public class AssetBundleHolderStateDead : AssetBundleHolderState
    {
        /// <summary>
        /// Why the holder is dead; it decides whether DidFinishLoading treats the holder as a
        /// finished failure.
        /// </summary>
        private readonly Reason _reason;

        /// <summary>
        /// Private, so instances come only from the three factory methods below.
        /// </summary>
        private AssetBundleHolderStateDead(Reason reason)
        {
            _reason = reason;
        }

        public static AssetBundleHolderStateDead NotStartedOrUnloaded()
        {
            return new AssetBundleHolderStateDead(Reason.NotStartedOrUnloaded);
        }


        public static AssetBundleHolderStateDead FailedToLoadFile()
        {
            return new AssetBundleHolderStateDead(Reason.FailedToLoadFile);
        }

        public static AssetBundleHolderStateDead FailedToLoadToMemory()
        {
            return new AssetBundleHolderStateDead(Reason.FailedToLoadToMemory);
        }

        private enum Reason
        {
            NotStartedOrUnloaded,
            FailedToLoadFile,
            FailedToLoadToMemory,
        }

        public bool DeadBecauseFail()
        {
            return _reason == Reason.FailedToLoadFile || _reason == Reason.FailedToLoadToMemory;
        }

        /// <summary>
        /// Nothing is loaded in this state, so there is nothing to unload.
        /// </summary>
        public override void StartUnloading()
        {
        }

        public override float GetOverallLoadingProgress()
        {
            return 0;
        }

        public override bool ShouldResetDataOnEnter()
        {
            return true;
        }

        protected override void OnEnter()
        {
        }

        /// <summary>
        /// A load request in any Dead state, failed ones included, starts a fresh file load.
        /// </summary>
        public override void StartLoadingIfNeeded()
        {
            SetNextState(new AssetBundleHolderStateLoadingFile());
        }

        public override string ToDebugString()
        {
            return "Dead: " + _reason;
        }
    }

    public class AssetBundleHolderStateLoadingFile : AssetBundleHolderState
    {
        private System.Collections.IEnumerator _coroutine;
        /// <summary>
        /// Fetch of the bundle's raw bytes; it is null before OnEnter and after Clear.
        /// </summary>
        private IResourcesRequest<byte[]> _request;

        public AssetBundleHolderStateLoadingFile()
        {
        }

        public override void StartUnloading()
        {
            Clear();
            SetNextState(AssetBundleHolderStateDead.NotStartedOrUnloaded());
        }

        public override float GetOverallLoadingProgress()
        {
            // For example, a request at 0.5 gives 0.5 * 0.7 = 0.35 overall.
            return _request != null ? _request.GetProgress() * LoadingFromServerProgressPortionInOverallProgress : 0;
        }

        public override bool ShouldResetDataOnEnter()
        {
            return false;
        }

        protected override void OnEnter()
        {
            // Each instance is entered once; a request already present means OnEnter ran before,
            // so a second fetch is refused.
            if (_request != null)
            {
                LogError("AssetBundleHolder.StateLoadingFile.OnEnter already has request");
                return;
            }

            _request = Main.Instance.ResourcesManager.GetAsync<byte[]>(BundleName);
            _coroutine = WaitForBytesLoaded();
            Main.Instance.StartCoroutine(_coroutine);
        }

        /// <summary>
        /// A load is already under way, so a new caller simply waits on it.
        /// </summary>
        public override void StartLoadingIfNeeded()
        {
        }

        private void Clear()
        {
            // Cancels the pending fetch and stops the polling coroutine; both fields are nulled,
            // so repeated calls do nothing.
            if (_request != null)
            {
                _request.Cancel();
                _request = null;
            }
            if (_coroutine != null)
            {
                Main.Instance.StopCoroutine(_coroutine);
                _coroutine = null;
            }
        }

        private System.Collections.IEnumerator WaitForBytesLoaded()
        {
            // Polls once per frame until the fetch finishes, whether it succeeded or not.
            while (!_request.IsFinished())
                yield return null;

            if (!_request.Succeeded())
            {
                LogError("AssetBundleHolder.WaitForBytesLoaded cannot load");
                Clear();
                SetNextState(AssetBundleHolderStateDead.FailedToLoadFile());
                yield break;
            }

            byte[] bytes = _request.GetResult();

            // The fields are cleared before the transition, so the final Clear neither cancels the
            // request whose result was taken nor stops this coroutine.
            _request = null;
            _coroutine = null;

            // With the immediate flag, the bundle is built synchronously here; otherwise
            // LoadingToMemory builds it asynchronously from the same bytes.
            if (Data.ImmediateLoadFromBytes)
            {
                ImmediatelyLoadFromBytes(bytes);
            }
            else
            {
                SetNextState(new AssetBundleHolderStateLoadingToMemory(bytes));
            }

            Clear();
        }

        public override string ToDebugString()
        {
            return "Loading file";
        }
    }

    public class AssetBundleHolderStateLoadingToMemory : AssetBundleHolderState
    {
        private System.Collections.IEnumerator _coroutine;
        private AssetBundleCreateRequest _bundleRequest;
        private readonly byte[] _bytes;
        /// <summary>
        /// Set by StartUnloading and reset by StartLoadingIfNeeded; the load itself is not aborted,
        /// and the flag is acted on only when the load completes.
        /// </summary>
        private bool _unloadOnComplete;

        public AssetBundleHolderStateLoadingToMemory(byte[] bytes)
        {
            _bytes = bytes;
        }

        public override void StartUnloading()
        {
            LogInfo("AssetBundleHolderStateLoadingToMemory start unloading");
            // Unloading is deferred: LoadToMemoryAsync checks this flag once the load completes.
            _unloadOnComplete = true;
        }

        public override float GetOverallLoadingProgress()
        {
            // For example, a bundle progress of 0.5 gives 0.7 + 0.5 * 0.3 = 0.85.
            return LoadingFromServerProgressPortionInOverallProgress + (_bundleRequest != null ? _bundleRequest.progress : 0) * 0.3f;
        }

        public override bool ShouldResetDataOnEnter()
        {
            return false;
        }

        protected override void OnEnter()
        {
            LogInfo("AssetBundleHolderStateLoadingToMemory.OnEnter");

            // Each instance is entered once, so an existing bundle request blocks a second start.
            if (_bundleRequest != null)
            {
                LogError("AssetBundleHolder.StateLoadingToMemory.OnEnter already has bundle request");
                return;
            }

            _bundleRequest = AssetBundle.LoadFromMemoryAsync(_bytes);
            _coroutine = LoadToMemoryAsync();
            Main.Instance.StartCoroutine(_coroutine);
        }

        public override void StartLoadingIfNeeded()
        {
            // A new load request cancels any unload that was requested while loading.
            _unloadOnComplete = false;
            // A synchronous caller cannot wait for the memory load in progress, so that load is
            // completed at once and its result taken over.
            if (Data.ImmediateLoadFromBytes)
            {
                LogError("AssetBundleHolderStateLoadingToMemory.StartLoadingIfNeeded immediateLoadFromBytes conflict");
                var bundle = _bundleRequest != null ? _bundleRequest.assetBundle : null;
                Clear();
                if (bundle != null)
                    SetNextState(new AssetBundleHolderStateAlive(bundle));
                else
                    TryReloadOnLoadToMemoryError(_bytes);
            }
        }

        private System.Collections.IEnumerator LoadToMemoryAsync()
        {
            // Waits for Unity's asynchronous load operation to complete.
            yield return _bundleRequest;

            // A missing request is handled as a load failure with no bytes to report.
            if (_bundleRequest == null)
            {
                LogError("AssetBundleHolder.StateLoadingToMemory bundle request becomes null");
                TryReloadOnLoadToMemoryError(null);
                yield break;
            }

            if (_unloadOnComplete)
            {
                LogInfo("AssetBundleHolderStateLoadingToMemory unloading after loaded from memory");
                // A deferred unload releases the finished bundle along with all its objects, then
                // returns to Dead.
                if (_bundleRequest.assetBundle != null)
                    _bundleRequest.assetBundle.Unload(true);
                SetNextState(AssetBundleHolderStateDead.NotStartedOrUnloaded());
            }
            else if (_bundleRequest.assetBundle == null)
            {
                // A completed load with no bundle means the bytes could not be used, so the retry
                // path fetches them again.
                TryReloadOnLoadToMemoryError(_bytes);
            }
            else
            {
                SetNextState(new AssetBundleHolderStateAlive(_bundleRequest.assetBundle));
            }

            // Stops the coroutine and drops the request after the transition has already been
            // made.
            Clear();
        }

        private void Clear()
        {
            if (_coroutine != null)
            {
                Main.Instance.StopCoroutine(_coroutine);
                _coroutine = null;
            }
            _bundleRequest = null;
        }

        public override string ToDebugString()
        {
            return "Loading from memory. Unload on complete: " + _unloadOnComplete;
        }
    }

    public class AssetBundlesCollection : IAssetBundlesCollection
    {
        /// <summary>
        /// One holder per bundle name, created on first request and not removed by this class, so
        /// all wrappers for a name share one reference count.
        /// </summary>
        private readonly Dictionary<string, AssetBundleHolder> _bundleNameToWrapper = new Dictionary<string, AssetBundleHolder>();

        public IAssetBundleWrapper GetAssetBundleAsync(string name, bool immediateLoadFromBytes)
        {
            return GetOrCreateBundleHolder(name).CreateAsyncWrapper(immediateLoadFromBytes);
        }

        public IResourcesRequest<FakeRequestResult> GetAssetsFromBundleAsync<T>(string name, System.Action<UnityEngine.Object[]> callback, System.Action onError, bool doNotCancelOnReload) where T : UnityEngine.Object
        {
            var bundle = GetOrCreateBundleHolder(name);
            if (doNotCancelOnReload)
                bundle.DoNotDestroyOnReload();
            return bundle.CreateGetAssetsAsyncRequest<T>(callback, onError);
        }

        public IAssetBundleWrapper GetLocal(string name)
        {
            // Uses the same holder as the async path, but asks for the bundle to be built
            // synchronously once its bytes are loaded.
            return GetOrCreateBundleHolder(name).CreateSyncedLocalWrapper();
        }

        public void CleanUpOnReloadGame()
        {
            // Each holder decides for itself: marked or still referenced holders stay, and the
            // rest are unloaded.
            foreach (var kv in _bundleNameToWrapper)
            {
                kv.Value.UnloadOnReloadGame();
            }
        }

        private AssetBundleHolder GetOrCreateBundleHolder(string name)
        {
            // Creates holders lazily, so a name costs nothing until it is first requested.
            if (!_bundleNameToWrapper.ContainsKey(name))
            {
                var holder = new AssetBundleHolder(name);
                _bundleNameToWrapper[name] = holder;
            }
            return _bundleNameToWrapper[name];
        }

        public void LogDebugInfo()
        {
            Logger.Log(ToDebugString());
        }

        private string ToDebugString()
        {
            var result = new System.Text.StringBuilder();
            // Writes one indented line per holder, between bracket lines.
            result.Append("AssetBundlesCollection[").AppendLine();
            foreach (var kv in _bundleNameToWrapper)
            {
                result.Append("    ").Append(kv.Value.ToDebugString()).AppendLine();
            }
            result.Append("]").AppendLine();
            return result.ToString();
        }
    }
}
