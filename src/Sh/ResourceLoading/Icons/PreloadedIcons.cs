/*
 * Keeps the set of preloaded icon bundles and a name-to-sprite cache over them. Init prunes
 * deleted and outdated bundles through the base-class helpers, then starts loads for new bundle
 * files found in the preload folder. Whenever the bundle list changes, the cache is dropped so
 * that no sprite from a removed bundle is returned. SilentGet answers from the cache first, then
 * from the bundles in list order. IsInited reports ready only once at least one bundle exists and
 * every bundle says it is initialised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Utils;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.ResourceLoading.Icons
{
    public class PreloadedIcons : AbstractIconsHolder
    {
        private readonly List<BundleWithIcons> _bundles = new List<BundleWithIcons>();
        /// <summary>
        /// Holds hits only. A name found in no bundle is not stored, so every lookup of such a name
        /// scans all bundles again.
        /// </summary>
        private readonly Dictionary<string, Sprite> _cache = new Dictionary<string, Sprite>();

        public void Init()
        {
            // The non-short-circuit |= makes all three steps run even after an earlier one reports
            // a change; any true result empties the cache.
            bool clear = false;
            clear |= ClearDeletedBundles(_bundles);
            clear |= ClearOutdatedBundles(_bundles);
            clear |= StartLoadingPreloadedBundles();

            if (clear)
            {
                _cache.Clear();
            }
        }

        public void AbortAllLoadings()
        {
            // Bundles still loading are dropped, so cached sprites are discarded if any bundle was
            // removed.
            bool clear = ClearNotLoadedBundles(_bundles);

            if (clear)
            {
                _cache.Clear();
            }
        }

        public Sprite SilentGet(string iconName)
        {
            if (iconName == null)
            {
                Logger.Error("PreloadedIcons.SilentGet iconName is null");
                return null;
            }

            if (_cache.ContainsKey(iconName))
            {
                return _cache[iconName];
            }

            // The first bundle to return a non-null sprite wins, so the order in which bundles
            // were added decides which one serves a name present in several bundles.
            foreach (BundleWithIcons bundleWithIcons in _bundles)
            {
                Sprite result = bundleWithIcons.TryGet(iconName);
                if (result != null)
                {
                    _cache[iconName] = result;
                    return _cache[iconName];
                }
            }
            return null;
        }

        public bool IsInited()
        {
            // An empty list counts as not inited, because TrueForAll alone would return true for
            // it.
            return _bundles.Any() && _bundles.TrueForAll(bundle => bundle.IsInited());
        }

        private static List<string> GetIconBundles()
        {
            List<string> bundles = Main.Instance.ResourcesVersions.GetAllFilesInFolder(ResourcesIcons.PreloadIconsFolder);
            // Keeps only names ending in the platform-specific suffix built as "_" + platform +
            // ".unity3d".
            bundles.RemoveAll(fileName => !fileName.EndsWith(ResourcesIcons.IconsFileEnding));
            return bundles;
        }

        private bool StartLoadingPreloadedBundles()
        {
            bool loadStarted = false;
            List<string> preloadIconsList = GetIconBundles();
            foreach (string pathToBundle in preloadIconsList)
            {
                // A bundle with the same file name is already in the list, so no second load is
                // started for it.
                if (_bundles.Any(bundle => bundle.FileName == pathToBundle)) //already loading
                    continue;

                Logger.Log("ResourcesIcons new bundle load '" + pathToBundle + "'");
                string copiedFileName = pathToBundle;
                // The callback gets the bundle's file name so the success log or critical error
                // names that bundle.
                var bundleWithIcons = new BundleWithIcons(pathToBundle, false,
                    success => OnLoadBundleComplete(success, copiedFileName), true);
                _bundles.Add(bundleWithIcons);
                bundleWithIcons.StartLoad();
                loadStarted = true;
            }
            return loadStarted;
        }

        private void OnLoadBundleComplete(bool success, string bundleFileName)
        {
            if (!success)
            {
                // A preloaded bundle that fails to load is escalated as a critical error, not
                // merely logged.
                ErrorHandler.CriticalError(ErrorType.CannotLoadIcons,
                    "ResourcesIcons " + bundleFileName + " is not loaded");
            }
            else
            {
                Logger.Log("Icons " + bundleFileName + " loaded");
            }
        }
    }
}
