/*
 * Loads icon sprites from the asset bundles listed under the icons folder and serves them by name
 * through a cache. The abstract base sets the contract. The one-by-one implementation keeps one
 * SingleBundle per matching file, and each SingleBundle starts its own async request and a
 * coroutine on Main when it is created. Init reconciles that list with the files currently listed:
 * it drops bundles whose file is gone, recreates bundles that are unloaded or whose server version
 * changed, starts new ones, and clears the cache after any change. Get checks the cache first,
 * then asks each bundle in list order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Sh
{
    public abstract class ResourcesIcons
    {
        public abstract void Init();
        public abstract bool IsInited();
        public abstract Sprite Get(string name);

        public abstract void AbortAllLoadings();

        public const string IconsFolder = "assets/icons";
        public const string IconsFilePrefix = "icons_";
        /// <summary>
        /// Built once, when the type is first used, from the current platform string, so only
        /// bundles for the running platform match.
        /// </summary>
        public static readonly string IconsFileEnding = "_" + DeviceUtils.Platform() + ".unity3d";
    }

    public class ResourcesIconsOneByOneFromBundle : ResourcesIcons
    {
        private readonly List<SingleBundle> _bundles = new List<SingleBundle>();
        private readonly Dictionary<string, Sprite> _cache = new Dictionary<string, Sprite>();

        /// <summary>
        /// Only bundles whose asset bundle is not yet set (still loading or failed) are cancelled
        /// and dropped; loaded bundles stay. The i-- after RemoveAt keeps the index on the element
        /// that shifted into the freed slot.
        /// </summary>
        public override void AbortAllLoadings()
        {
            Debug.LogWarning("ResourceIcons.AbortAllLoadings");
            for (int i = 0; i < _bundles.Count; i++)
            {
                if (!_bundles[i].IsInited())
                {
                    _bundles[i].ClearAndUnload();
                    _bundles.RemoveAt(i);
                    i--;
                }
            }
        }

        private List<string> GetAllIconBundles()
        {
            List<string> allFiles = Main.Instance.ResourcesVersions.GetAllFilesInFolder(IconsFolder);
            // A name is kept only if it contains the prefix and ends with the platform ending; for
            // example "icons_a" followed by this platform's ending is kept, while the same name
            // built for another platform is dropped.
            allFiles.RemoveAll(fileName => !fileName.Contains(IconsFilePrefix) || !fileName.EndsWith(IconsFileEnding));
            return allFiles;
        }

        public override void Init()
        {
            bool changed = false;
            List<string> allBundles = GetAllIconBundles();
            // remove unused (e.g. new resources were unpacked, and some bundle is "not used anymore" by some other bundle)
            for (int i = 0; i < _bundles.Count; i++)
            {
                SingleBundle currentBundle = _bundles[i];
                // All on an empty list is true, so when no icon bundles are listed, every existing
                // bundle is unloaded and removed.
                if (allBundles.All(existingBundleFileName => existingBundleFileName != currentBundle.FileName))
                {
                    Debug.Log("ResourcesIcons removing unused bundle " + currentBundle.FileName);
                    currentBundle.ClearAndUnload();
                    _bundles.RemoveAt(i);
                    i--;
                    changed = true;
                }
            }
            foreach (string pathToBundle in allBundles)
            {
                var existingBundle = _bundles.FirstOrDefault(bundle => bundle.FileName == pathToBundle);
                if (existingBundle != null)
                {
                    // A bundle still downloading counts as not inited, so calling Init again
                    // during loading cancels that download and starts it over.
                    if (!existingBundle.IsInited() || existingBundle.IsOldVersion())
                    {
                        Debug.Log("ResourcesIcons existing bundle '" + existingBundle.FileName + "' is outdated or invalid");
                        // The replacement is appended at the end, so list order, and with it the
                        // lookup order in Get, can change.
                        _bundles.Remove(existingBundle);
                        existingBundle.ClearAndUnload();
                        _bundles.Add(SingleBundle.CreateAndStart(pathToBundle));
                        changed = true;
                    }
                    else
                    {
                        Debug.Log("ResourcesIcons existing bundle '" + existingBundle.FileName + "' is up to date");
                    }
                }
                else
                {
                    Debug.Log("ResourcesIcons new bundle load '" + pathToBundle + "'");
                    _bundles.Add(SingleBundle.CreateAndStart(pathToBundle));
                    changed = true;
                }
            }
            if (changed)
            {
                // Cached sprites may belong to bundles just unloaded with Unload(true), so the
                // whole cache is dropped.
                _cache.Clear();
            }
        }

        public override bool IsInited()
        {
            // The Any guard is needed because TrueForAll on an empty list is true, which would
            // report an empty set as ready.
            return _bundles.Any() && _bundles.TrueForAll(bundle => bundle.IsInited());
        }

        public override Sprite Get(string iconName)
        {
            // Only found sprites are cached, so a missing name is searched in every bundle and
            // logs a warning on each call.
            if (_cache.ContainsKey(iconName))
            {
                return _cache[iconName];
            }
            // The first bundle in list order that contains the name wins; later duplicates are
            // never reached.
            foreach (var bundle in _bundles)
            {
                var result = bundle.TryGet(iconName);
                if (result != null)
                {
                    _cache[iconName] = result;
                    return _cache[iconName];
                }
            }
            Debug.LogWarning(string.Format("Icon {0} not loaded!", iconName));
            return null;
        }

        private class SingleBundle
        {
            public string FileName { get; private set; }

            /// <summary>
            /// Captured at construction so IsOldVersion can detect a later change of the server
            /// version.
            /// </summary>
            private readonly long _lastServerVersion;
            private AssetBundle _assetBundle;
            private IResourcesRequest<AssetBundle> _getBundleRequest;
            private IEnumerator _loadCoroutine;

            /// <summary>
            /// Construction starts loading immediately; the coroutine instance is stored so
            /// ClearAndUnload can stop that exact coroutine.
            /// </summary>
            private SingleBundle(string fileName)
            {
                FileName = fileName;
                _lastServerVersion = Main.Instance.ResourcesManager.GetServerVersion(fileName);
                _getBundleRequest = Main.Instance.ResourcesManager.GetAsync<AssetBundle>(fileName);
                _loadCoroutine = DownloadCoroutine();
                Main.Instance.StartCoroutine(_loadCoroutine);
            }

            /// <summary>
            /// Each step checks its own field, so this works whether the bundle is loading, loaded
            /// or already cleared; Unload(true) also destroys sprites already loaded from it.
            /// </summary>
            public void ClearAndUnload()
            {
                if (_getBundleRequest != null)
                {
                    Debug.LogWarning("ResourcesIcons abort loading bundle " + FileName);
                    _getBundleRequest.Cancel();
                    _getBundleRequest = null;
                }
                if (_loadCoroutine != null)
                {
                    Main.Instance.StopCoroutine(_loadCoroutine);
                    _loadCoroutine = null;
                }
                if (_assetBundle != null)
                {
                    _assetBundle.Unload(true);
                    _assetBundle = null;
                }
            }

            public Sprite TryGet(string iconName)
            {
                if (_assetBundle != null && _assetBundle.Contains(iconName))
                {
                    return _assetBundle.LoadAsset<Sprite>(iconName);
                }
                return null;
            }

            public bool IsInited()
            {
                return _assetBundle != null;
            }

            /// <summary>
            /// Polls once per frame until the request finishes. On failure, _assetBundle stays
            /// null, so the bundle never counts as inited. Both fields are nulled at the end so a
            /// later ClearAndUnload does not cancel or stop finished work.
            /// </summary>
            private IEnumerator DownloadCoroutine()
            {
                while (!_getBundleRequest.IsFinished())
                {
                    yield return null;
                }

                if (_getBundleRequest.Succeeded())
                {
                    _assetBundle = _getBundleRequest.GetResult();
                }
                else
                {
                    ErrorHandler.CriticalError(ErrorType.CannotLoadIcons, "ResourcesIcons " + FileName + " is not loaded");
                }
                _getBundleRequest = null;
                _loadCoroutine = null;
            }

            public static SingleBundle CreateAndStart(string bundleFileName)
            {
                return new SingleBundle(bundleFileName);
            }

            public bool IsOldVersion()
            {
                return _lastServerVersion != Main.Instance.ResourcesManager.GetServerVersion(FileName);
            }
        }
    }
}
