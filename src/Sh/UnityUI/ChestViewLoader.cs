/*
 * Loads every GameObject in an asset bundle asynchronously and serves prefabs by name once
 * IsLoaded is true. Load cancels any pending request before starting a new one. A failed load is
 * reported as a critical error, and Dispose cancels the request and drops the loaded prefabs.
 */
using Sh.ResourceLoading.Requests;
using Sh.Utils.Log;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Sh.UnityUI {
    public class ChestViewLoader {
        public bool IsLoaded { get; private set; }

        private string _bundleName;
        private IResourcesRequest<FakeRequestResult> _loadGraphicsRequest;
        private List<GameObject> _prefabs;

        public void Load(string bundleName) {
            _bundleName = bundleName;
            AbortRequest();
            IsLoaded = false;
            _loadGraphicsRequest = Main.Instance.ResourcesManager.AssetBundles.GetAssetsFromBundleAsync<GameObject>(_bundleName, OnAssetBundleExtracted, OnLoadingError, false);
        }

        private void OnLoadingError() {
            ErrorHandler.CriticalError(ErrorType.FailedToLoadChestGraphic, "chest graphics " + _bundleName + " could not be loaded");
        }

        public void Dispose() {
            AbortRequest();
            IsLoaded = false;
            _prefabs = null;
        }
        
        /// <summary>
        /// A name like "a/b" selects prefab a and enables only its children named Root or b. The
        /// change is made on the shared loaded prefab, so it persists into later calls. First
        /// throws when no prefab has that name.
        /// </summary>
        public GameObject GetPrefab(string prefabName) {
            string subPrefab = null;
            if (prefabName.Contains("/")) {
                var split = prefabName.Split(new []{"/"}, System.StringSplitOptions.RemoveEmptyEntries);
                prefabName = split[0];
                subPrefab = split[1];
            }
            
            var prefab = _prefabs.First(p => p.name == prefabName);
            if (!string.IsNullOrEmpty(subPrefab)) {
                foreach (Transform child in prefab.transform) {
                    var childName = child.name;
                    child.gameObject.SetActive(childName == "Root" || childName == subPrefab);
                }
            }

            return prefab;
        }

        private void OnAssetBundleExtracted(Object[] objs) {
            _prefabs = objs.Where(o => o is GameObject)
                .Select(PreparePrefab).ToList();
            _loadGraphicsRequest = null;
            IsLoaded = true;
        }

        private static GameObject PreparePrefab(Object o) {
            var go = (GameObject) o;
            go.GetComponentsInChildren<Renderer>(true).ToList().ForEach(r => {
                r.sharedMaterials.ToList().ForEach(m => {
                    if (m == null || m.shader == null) return; // хз как появляются ссылки на несуществующие материалы
                    // Each material's shader is re-resolved by its name through Shader.Find.
                    m.shader = Shader.Find(m.shader.name);
                });
            });
            return go;
        }

        private void AbortRequest() {
            if (_loadGraphicsRequest != null) {
                _loadGraphicsRequest.Cancel();
                _loadGraphicsRequest = null;
            }
        }
    }
}
