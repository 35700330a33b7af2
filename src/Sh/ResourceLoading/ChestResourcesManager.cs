/*
 * Resolves chest prefab ids to per-platform bundle paths and keeps one ChestViewLoader per
 * resolved path. It also opens a shared common chest bundle on first use and loads the root-object
 * and reward-slot prefabs from it, caching both. Clear disposes every loader, drops the cached
 * prefabs and unloads the common bundle with true; the next call then reopens it.
 */
using System.Collections.Generic;
using Sh.ResourceLoading.AssetBundles;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Chests;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.ResourceLoading {
    public class ChestResourcesManager {
        public const string PrefabNameSeparator = "/";
        private const string ChestRootPrefabName = "ChestRootObject";
        private const string RewardSlotPrefabName = "SingleCard";

        public const string KrakenChestScenePrefabName = "Chest_Kraken_Scene";

        /// <summary>
        /// Maps prefab names to bundle base names so that several prefab variants share one bundle;
        /// a name that is not listed is used as the bundle name unchanged.
        /// </summary>
        private static readonly Dictionary<string, string> _prefabToBunldeMap = new Dictionary<string, string>() {
            {KrakenChestScenePrefabName, "Chest_Kraken"},
            {"Chest_Ork_01", "Chest_Ork"},
            {"Chest_Ork_02", "Chest_Ork"},
            {"Chest_Geroic_01", "Chest_Geroic"},
            {"Chest_Geroic_02", "Chest_Geroic"},
        };

        private IAssetBundleWrapper _commonChestBundle;

        private OpenChestRootObject _chestRootObjectPrefab;
        private OpenChestRewardSlot _rewardSlotPrefab;

        private readonly Dictionary<string, ChestViewLoader> _loaderCache = new Dictionary<string, ChestViewLoader>();

        private void LazyLoadCommonBundle() {
            if (_commonChestBundle != null) {
                return;
            }

            _commonChestBundle = Main.Instance.ResourcesManager.AssetBundles.GetLocal(GetCommonChestBundleName());
        }

        public void Clear() {
            _chestRootObjectPrefab = null;
            _rewardSlotPrefab = null;

            foreach (ChestViewLoader chestViewLoader in _loaderCache.Values) {
                chestViewLoader.Dispose();
            }

            _loaderCache.Clear();

            if (_commonChestBundle != null) {
                _commonChestBundle.Unload(true);
                _commonChestBundle = null;
            }
        }

        public static string GetCommonChestBundleName() {
            // With a platform string p this yields "assets/chests/p/chest_common_p.unity3d"; the
            // platform appears both as the folder and as the file suffix.
            return string.Format("{0}{1}/chest_common_{1}{2}", "assets/chests/", DeviceUtils.Platform(),
                ".unity3d");
        }

        /// <summary>
        /// Only the text before the first "/" counts, and empty pieces are dropped. For example,
        /// "Chest_Ork_02/x" becomes "Chest_Ork" through the map and then
        /// "assets/chests/p/chest_ork_p.unity3d". An empty name picks a random chest_01 to
        /// chest_09, because the int Random.Range excludes 10.
        /// </summary>
        private static string GetChestBundleName(string prefabId) {
            string prefabName = prefabId;
            if (prefabName.Contains(PrefabNameSeparator)) {
                string[] prefabNameParts = prefabName.Split(new[] {PrefabNameSeparator},
                    System.StringSplitOptions.RemoveEmptyEntries);
                prefabName = prefabNameParts[0];
            }

            if (_prefabToBunldeMap.ContainsKey(prefabName)) {
                prefabName = _prefabToBunldeMap[prefabName];
            }

            string subfolder = DeviceUtils.Platform();
            return string.Format("{0}{1}/{2}_{1}{3}", "assets/chests/", subfolder,
                string.IsNullOrEmpty(prefabName) ? "chest_0" + Random.Range(1, 10) : prefabName.ToLower(),
                ".unity3d");
        }

        public OpenChestRootObject GetRootObjectPrefab() {
            // Unity's overloaded comparison also treats a destroyed prefab as null, so it is
            // loaded again in that case.
            if (_chestRootObjectPrefab == null) {
                _chestRootObjectPrefab = LoadCommonPrefab<OpenChestRootObject>(ChestRootPrefabName);
            }

            return _chestRootObjectPrefab;
        }

        public OpenChestRewardSlot GetChestRewardSlotPrefab() {
            if (_rewardSlotPrefab == null) {
                _rewardSlotPrefab = LoadCommonPrefab<OpenChestRewardSlot>(RewardSlotPrefabName);
            }

            return _rewardSlotPrefab;
        }

        /// <summary>
        /// The cache is keyed by resolved bundle path, so different prefab ids that share a bundle
        /// get the same loader, and Load runs only when that loader is first created. The common
        /// bundle is opened here too, ahead of any prefab lookup.
        /// </summary>
        public ChestViewLoader LoadChest(string prefabId) {
            LazyLoadCommonBundle();
            string bundleName = GetChestBundleName(prefabId);
            if (_loaderCache.ContainsKey(bundleName)) {
                return _loaderCache[bundleName];
            }

            ChestViewLoader result = new ChestViewLoader();
            _loaderCache.Add(bundleName, result);
            result.Load(bundleName);
            return result;
        }

        /// <summary>
        /// Reassigns each Graphic's material shader through Shader.Find, using the shader's own
        /// name, so the shader comes from those available in the running player. Returns the T
        /// component on the prefab root, which is null if the root has none.
        /// </summary>
        private T LoadCommonPrefab<T>(string prefabName) where T : MonoBehaviour {
            LazyLoadCommonBundle();
            GameObject _chestPrefab = _commonChestBundle.LoadAsset<GameObject>(prefabName);
            foreach (Graphic graphic in _chestPrefab.GetComponentsInChildren<Graphic>(true)) {
                if (graphic.material != null) {
                    graphic.material.shader = Shader.Find(graphic.material.shader.name);
                }
            }

            return _chestPrefab.GetComponent<T>();
        }
    }
}
