/*
 * Static helpers that let subclasses prune a list of BundleWithIcons in place. There are three
 * criteria: the file is no longer listed in Main.Instance.ResourcesVersions; the bundle is not
 * ready or its server version changed since creation; or the bundle is simply not ready. Each
 * match is logged, unloaded and removed, and the result tells whether anything was removed.
 */
using System.Linq;
using Sh.ResourceLoading.AssetBundles;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.ResourceLoading.Icons {
    public abstract class AbstractIconsHolder {
        protected static bool ClearDeletedBundles(System.Collections.Generic.List<BundleWithIcons> bundles) {
            return ClearBundles(bundles, bundle => !Main.Instance.ResourcesVersions.Contains(bundle.FileName), "deleted on server");
        }

        protected static bool ClearOutdatedBundles(System.Collections.Generic.List<BundleWithIcons> bundles) {
            return ClearBundles(bundles, bundle => !bundle.IsInited() || bundle.IsOldVersion(), "outdated or invalid");
        }

        protected static bool ClearNotLoadedBundles(System.Collections.Generic.List<BundleWithIcons> bundles) {
            return ClearBundles(bundles, bundle => !bundle.IsInited(), "not loaded");
        }

        private static bool ClearBundles(System.Collections.Generic.List<BundleWithIcons> bundles, System.Predicate<BundleWithIcons> predicate, string reason) {
            bool anyDeleted = false;
            for (int i = 0; i < bundles.Count; i++) {
                if (!predicate(bundles[i])) {
                    continue;
                }

                Logger.LogFormat("Removing bundle {0} reason: {1}", bundles[i].FileName, reason);

                bundles[i].ClearAndUnload();
                bundles.RemoveAt(i);
                anyDeleted = true;
                // RemoveAt shifts later items down one place, so stepping back rechecks the same
                // index; without this, the item right after each removed one would be skipped.
                i--;
            }

            return anyDeleted;
        }

    }
}
