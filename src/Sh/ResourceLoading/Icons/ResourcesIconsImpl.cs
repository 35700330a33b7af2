/*
 * Routes icon requests between preloaded and dynamically loaded bundles, using the icons manifest.
 * Init must come first: it fills the manifest from the local manifest file, clears the dynamic
 * bundles, then starts preloading. Readiness depends only on the preloaded side. Names missing
 * from the manifest, or mapped to a preloaded bundle, are answered at once from the preloaded
 * cache. All other names go to the dynamic loader. Get is synchronous and looks only at preloaded
 * icons.
 */
using Sh.Utils;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.ResourceLoading.Icons
{
    public class ResourcesIconsImpl : ResourcesIcons
    {
        private readonly IconsManifest _manifest = new IconsManifest();
        private readonly DynamicIcons _dynamic = new DynamicIcons();
        private readonly PreloadedIcons _preloaded = new PreloadedIcons();

        public override void AbortAllLoadings()
        {
            Logger.Warning("ResourceIcons.AbortAllLoadings");
            _preloaded.AbortAllLoadings();
            _dynamic.AbortAllLoadings();
        }

        public override void UnloadUnused()
        {
            // Only dynamically loaded bundles are unloaded; preloaded bundles are untouched here.
            _dynamic.UnloadUnused();
        }

        public override bool ContainsIcon(string name)
        {
            return _manifest.Contains(name);
        }

        public override IconRequest GetAsync(string iconName)
        {
            return GetAsync(iconName, false);
        }

        public override IconRequest GetAsyncWithImmediateLoadingFromBytes(string iconName)
        {
            return GetAsync(iconName, true);
        }

        private IconRequest GetAsync(string iconName, bool immediateLoadFromBytes)
        {
            // A name missing from the manifest can still be served if some preloaded bundle holds
            // it. Otherwise the shared FailedIconRequest instance is returned.
            if (!ContainsIcon(iconName))
            {
                Logger.Warning("ResourcesIconsImpl.GetAsync no icon " + iconName + " in manifest");
                Sprite preloadedEvenNotInManifest = _preloaded.SilentGet(iconName);
                return preloadedEvenNotInManifest != null ? new PreloadedIconRequest(preloadedEvenNotInManifest) : FailedIconRequest.Instance;
            }

            IconsBundleData existingIconBundle = _manifest.GetBundleForIcon(iconName);

            // Preloaded bundles are never loaded on demand here, so a missing sprite at this point
            // is logged as an error and fails at once.
            if (existingIconBundle.IsPreloaded())
            {
                Sprite result = _preloaded.SilentGet(iconName);
                if (result != null)
                {
                    return new PreloadedIconRequest(result);
                }
                Logger.Warning("ResourcesIconsImpl.GetAsync no icon " + iconName + " in preloaded bundles");
                Logger.Error("ResourcesIconsImpl.GetAsync no icon in preloaded bundles");
                return FailedIconRequest.Instance;
            }

            return _dynamic.GetAsync(iconName, existingIconBundle, immediateLoadFromBytes);
        }

        public override void Init()
        {
            // The manifest must be set before any GetAsync call, because ContainsIcon and
            // GetBundleForIcon read from it.
            _manifest.SetData(Main.Instance.ResourcesManager.GetLocal<string>(IconsManifestFileName));
            _dynamic.ClearBundles();
            _preloaded.Init();
        }

        public override bool IsInited()
        {
            return _preloaded.IsInited();
        }

        public override Sprite Get(string iconName)
        {
            Sprite result = _preloaded.SilentGet(iconName);
            if (result == null)
            {
                Logger.Warning(string.Format("Icon {0} not loaded!", iconName));
            }
            return result;
        }
    }
}
