/*
 * Loads icon sprites from asset bundles on demand, with reference counting. DynamicIcons keeps one
 * BundleWithIconsWithReferenceCount per bundle path. Each of these owns a BundleWithIcons that
 * loads the bundle asynchronously, plus a cache of per-icon holders that requests retain and
 * release. Holders created before the bundle is ready get their sprite when the load completes.
 * When no holder is referenced any more, DynamicIcons is notified; one second later it destroys
 * unreferenced bundles that are marked to unload and drops destroyed entries from its list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ResourceLoading.AssetBundles;
using Sh.UnityUI;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.ResourceLoading.Icons {
	public class BundleWithIcons {
		public readonly string FileName;

        /// <summary>
        /// Captured at construction; IsOldVersion compares it with the version the resources
        /// manager reports at call time.
        /// </summary>
        private readonly long _lastServerVersion;
	    private readonly bool _immediateLoadFromBytes;
	    private readonly bool _doNotDestroyOnReload;

        private IAssetBundleWrapper _assetBundle;

	    private System.Collections.IEnumerator _loadCoroutine;
	    private Action<bool> _onLoadComplete;

	    public BundleWithIcons(string fileName, bool immediateLoadFromBytes, Action<bool> onLoadComplete, bool doNotDestroyOnReload) {
	        _immediateLoadFromBytes = immediateLoadFromBytes;
	        _doNotDestroyOnReload = doNotDestroyOnReload;
	        FileName = fileName;
            _lastServerVersion = Main.Instance.ResourcesManager.GetServerVersion(fileName);
	        _onLoadComplete = onLoadComplete;
	    }

	    /// <summary>
	    /// Blocks a second StartLoad; ClearAndUnload resets it so the same object can load again.
	    /// </summary>
	    private bool _started;

	    public void StartLoad() {
            if (_started) {
                Logger.Error("BundleWithIcons.Start already started");
                return;
            }

	        _started = true;
            
	        _loadCoroutine = DownloadCoroutine();
            Main.Instance.StartCoroutine(_loadCoroutine);
	    }

        /// <summary>
        /// Stopping the coroutine mid-load means the completion callback never fires. Unload(true)
        /// also destroys objects loaded from the bundle, so sprites already handed out become
        /// invalid.
        /// </summary>
        public void ClearAndUnload() {
            if (_loadCoroutine != null) {
                Main.Instance.StopCoroutine(_loadCoroutine);
                _loadCoroutine = null;
            }

            if (_assetBundle != null) {
                _assetBundle.Unload(true);
                _assetBundle = null;
            }

            _started = false;
        }

        public Sprite TryGet(string iconName) {
            if (_assetBundle != null && _assetBundle.IsReady() && _assetBundle.Contains(iconName)) {
                return _assetBundle.LoadAsset<Sprite>(iconName);
            }

            return null;
        }

	    public bool IsInited() {
	        return _assetBundle != null && _assetBundle.IsReady();
	    }

        private System.Collections.IEnumerator DownloadCoroutine() {
            // A coroutine runs synchronously up to its first yield, so _assetBundle is already set
            // when StartLoad returns.
            _assetBundle = Main.Instance.ResourcesManager.AssetBundles.GetAssetBundleAsync(FileName, _immediateLoadFromBytes);
            if (_doNotDestroyOnReload) {
                _assetBundle.DoNotDestroyOnReload();
            }

            while (!_assetBundle.DidFinishLoading()) {
                yield return null;
            }

            // Fires once with whether the bundle ended up ready, then clears itself so it cannot
            // fire again.
            if (_onLoadComplete != null) {
                _onLoadComplete(IsInited());
                _onLoadComplete = null;
            }

            _loadCoroutine = null;
        }

        public bool IsOldVersion() {
            long serverVersion = Main.Instance.ResourcesManager.GetServerVersion(FileName);

	        return _lastServerVersion != serverVersion;
	    }
	}

    public class BundleWithIconsWithReferenceCount {
        public BundleWithIcons Bundle { get; private set; }
        
        private Action _onNoReferences;
        private readonly IconsBundleData _data;
        
        private readonly Dictionary<string, SpriteWithReferenceCount> _cache = new Dictionary<string, SpriteWithReferenceCount>();

        public BundleWithIconsWithReferenceCount(IconsBundleData bundleData, bool immediateLoadFromBytes, Action onNoReferences) {
            _data = bundleData;
            _onNoReferences = onNoReferences;

            // true makes the bundle survive reloads; loading starts immediately.
            Bundle = new BundleWithIcons(bundleData.GetFullPath(), immediateLoadFromBytes, OnBundleLoaded, true);
            Bundle.StartLoad();
        }

        /// <summary>
        /// On success every cached holder gets its sprite. On failure the cache is emptied, so the
        /// holders already handed out keep a null sprite. In that case the check below finds an
        /// empty cache, which counts as unreferenced and triggers the owner's callback.
        /// </summary>
        private void OnBundleLoaded(bool success) {
            if (success) {
                foreach (var pair in _cache) {
                    SetIconToContainer(pair.Value, pair.Key);
                }
            }
            else {
                ErrorHandler.LogError("dynamic icons bundle " + Bundle.FileName + " not loaded", Statistics.ClientErrorType.DynamicIconsError);
		            
                _cache.Clear();
            }

            CheckNoReferences();
        }

        private void SetIconToContainer(SpriteWithReferenceCount container, string iconName) {
            // Before the bundle is ready this returns without touching the holder, which
            // OnBundleLoaded fills in later.
            if (IsDestroyed() || !Bundle.IsInited()) {
                return;
            }

            Sprite sprite = Bundle.TryGet(iconName);
            if (sprite != null) {
                container.SetSprite(sprite);
            }
            else {
                Logger.Warning("BundleWithIconsWithReferenceCount.SetIconToContainer no icon " + iconName);

                // A broken holder reports no references, so a missing icon never keeps the bundle
                // alive.
                container.SetIconIsBroken();
            }
        }

        public string FileName {
            get {
                // After Destroy the placeholder name never matches a real path, so
                // DynamicIcons.GetBundle cannot return a destroyed bundle.
                return IsDestroyed() ? "[destroyed_bundle]" : Bundle.FileName;
            }
        }

        /// <summary>
        /// Can be called repeatedly. Holders still call back into this object after it is
        /// destroyed, but CheckNoReferences returns early because Bundle is null.
        /// </summary>
        public void Destroy() {
            if (Bundle == null) {
                return;
            }
            
            _cache.Clear();
            Bundle.ClearAndUnload();
            Bundle = null;
            _onNoReferences = null;
        }
        
        private class SpriteWithReferenceCount : DynamicIconRequest.IIconHolder {
            
            private Sprite _sprite;

            private readonly Action _onNoReferences;
            
            private int _referenceCount;

            private bool _iconIsBroken;
            
            public SpriteWithReferenceCount(Action onNoReferences) {
                _onNoReferences = onNoReferences;
                
                _referenceCount = 0;
                _sprite = null;
            }
            
            public void SetSprite(Sprite value) {
                _sprite = value;
            }
            
            public Sprite GetIcon() {
                return _sprite;
            }

            public void Retain() {
                _referenceCount++;
            }
            
            /// <summary>
            /// The count can drop to zero or below; the callback fires on every release in that
            /// range, not only the first.
            /// </summary>
            public void Release() {
                _referenceCount--;
                if (_referenceCount <= 0 && _onNoReferences != null) {
                    _onNoReferences();
                }
            }

            public bool HasReferences() {
                return !_iconIsBroken && _referenceCount > 0;
            }

            public void SetIconIsBroken() {
                _iconIsBroken = true;
            }
        }

        /// <summary>
        /// Reuses the cached holder for an icon name and retains it once per request, so each
        /// returned request must be released once to balance. A name missing from a loaded bundle
        /// yields a broken holder that stays cached, so later requests for that name also get no
        /// sprite.
        /// </summary>
        public IconRequest CreateRequest(string iconName) {
            if (IsDestroyed()) {
                Logger.Error("BundleWithIconsWithReferenceCount.CreateRequest already destroyed");
                return FailedIconRequest.Instance;
            }
            
            SpriteWithReferenceCount result;
            if (_cache.ContainsKey(iconName)) {
                result = _cache[iconName];
            }
            else {
                result = new SpriteWithReferenceCount(OnIconReleased);
                SetIconToContainer(result, iconName);
                _cache[iconName] = result;
            }

            result.Retain();

            return new DynamicIconRequest(result);
        }
        
        private void OnIconReleased() {
            CheckNoReferences();
        }

        private void CheckNoReferences() {
            if (IsDestroyed()) {
                return;
            }
            
            if (NoReferences()) {
                _onNoReferences();
            }
        }

        public bool NoReferences() {
            // All over an empty cache is true, so a bundle with no requests yet counts as
            // unreferenced.
            return _cache.All(pair => !pair.Value.HasReferences());
        }

        public bool IsDestroyed() {
            return Bundle == null;
        }

        public bool ShouldUnloadOnNoReferences() {
            return _data.ShouldUnloadOnNoReferences;
        }
    }

    public class DynamicIcons : AbstractIconsHolder {
        private readonly List<BundleWithIconsWithReferenceCount> _bundles = new List<BundleWithIconsWithReferenceCount>();

        /// <summary>
        /// Bundles are matched by full path; immediateLoadFromBytes only matters when the bundle
        /// object is first created.
        /// </summary>
        public IconRequest GetAsync(string iconName, IconsBundleData bundleData, bool immediateLoadFromBytes) {
            BundleWithIconsWithReferenceCount bundleWithReferenceCounter = GetBundle(bundleData.GetFullPath());
            if (bundleWithReferenceCounter == null) {
                bundleWithReferenceCounter = new BundleWithIconsWithReferenceCount(bundleData, immediateLoadFromBytes, OnNoReferencesInBundle);
                _bundles.Add(bundleWithReferenceCounter);
            }

            return bundleWithReferenceCounter.CreateRequest(iconName);
        }

        /// <summary>
        /// Skips scheduling when Main.Instance is gone. Every notification starts its own delayed
        /// pass, so several passes can be pending at once.
        /// </summary>
        private void OnNoReferencesInBundle() {
            if (Main.Instance != null) {
                Main.Instance.StartCoroutine(RemoveBundlesWithNoReferencesDelayed());
            }
        }

        private System.Collections.IEnumerator RemoveBundlesWithNoReferencesDelayed() {
            // The delay gives a bundle whose last request was just released a second to be
            // requested again before it is destroyed.
            yield return new WaitForSeconds(1f);
            RemoveBundlesWithNoReferences(false);
        }

        private void RemoveBundlesWithNoReferences(bool forceUnload) {
            foreach (BundleWithIconsWithReferenceCount bundle in _bundles) {
                if (!bundle.NoReferences()) {
                    continue;
                }

                // forceUnload, used by UnloadUnused, ignores the manifest flag; the delayed pass
                // honours it.
                if (forceUnload || bundle.ShouldUnloadOnNoReferences()) {
                    bundle.Destroy();
                }
            }

            // Destroyed entries are removed after the foreach, because removing them inside it
            // would change _bundles during enumeration.
            RemoveDestroyedBundles();
        }

        public void ClearBundles() {
            foreach (BundleWithIconsWithReferenceCount bundle in _bundles) {
                bundle.Destroy();
            }
            
            _bundles.Clear();
        }

        private void RemoveDestroyedBundles() {
            for (int i = 0; i < _bundles.Count; i++) {
                if (!_bundles[i].IsDestroyed()) {
                    continue;
                }
                
                _bundles.RemoveAt(i);
                i--;
            }
        }

        /// <summary>
        /// ClearNotLoadedBundles unloads bundles that are not ready; their wrappers are then
        /// destroyed so RemoveDestroyedBundles drops them and later requests load them again.
        /// </summary>
        public void AbortAllLoadings() {
            ClearNotLoadedBundles(ToBundlesList());
            foreach (BundleWithIconsWithReferenceCount bundle in _bundles) {
                if (!bundle.IsDestroyed() && !bundle.Bundle.IsInited()) {
                    bundle.Destroy();
                }
            }
            RemoveDestroyedBundles();
        }

        private List<BundleWithIcons> ToBundlesList() {
            return _bundles.Select(bundleWithReferenceCount => bundleWithReferenceCount.Bundle).ToList();
        }
        
        private BundleWithIconsWithReferenceCount GetBundle(string bundleFullPath) {
            return _bundles.FirstOrDefault(bundle => bundle.FileName == bundleFullPath);
        }

        public void UnloadUnused() {
            RemoveBundlesWithNoReferences(true);
        }
    }

    /// <summary>
    /// The result is finished once its holder has a sprite; after Release it has no holder, so
    /// IsFinished becomes false and GetSprite returns null.
    /// </summary>
    public class DynamicIconRequest : IconRequest {
        public interface IIconHolder {
            Sprite GetIcon();
            void Release();
        }

        private IIconHolder _iconHolder;

        public DynamicIconRequest(IIconHolder iconHolder) {
            _iconHolder = iconHolder;
        }

        public override bool IsFinished() {
            return GetSprite() != null;
        }

        /// <summary>
        /// Clearing the holder makes repeated calls harmless, so one request decrements the shared
        /// count at most once.
        /// </summary>
        public override void Release() {
            if (_iconHolder != null) {
                _iconHolder.Release();
                _iconHolder = null;
            }
        }

        public override Sprite GetSprite() {
            return _iconHolder != null ? _iconHolder.GetIcon() : null;
        }
    }

    /// <summary>
    /// Shared instance for requests that cannot be served; IsFinished is always false and GetSprite
    /// always null, so polling never sees it complete.
    /// </summary>
    public class FailedIconRequest : IconRequest {

        private static FailedIconRequest _instance;

        private FailedIconRequest() { }
        
        public static FailedIconRequest Instance {
            get { return _instance ?? (_instance = new FailedIconRequest()); }
        }

        public override bool IsFinished() {
            return false;
        }

        public override void Release() {}

        public override Sprite GetSprite() {
            return null;
        }
    }
}
