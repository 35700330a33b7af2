/*
 * Hands out Unity materials cached by material name, shader name and hash, and fills each
 * material's main texture from a built-in particle texture or from an asset bundle. One
 * MaterialsManagerTextureLoader per material name loads its bundle once. It applies the texture to
 * every material that asked during the load, then raises MaterialInitialized. Bundle file names
 * depend on the current graphics quality and platform. StopAllLoadings cancels loads in flight,
 * and DisposeAll destroys the materials and drops the loaders.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sh.ResourceLoading.Requests;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.ResourceLoading
{
    public class MaterialsManager
    {
        /// <summary>
        /// Maps the quality string from DeviceUtils to the size used in bundle names; any other
        /// string makes GetBundleName throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<string, string> _qualityToResolution = new Dictionary<string, string>
        {
            {"high", "1024"},
            {"mid", "512"},
            {"low", "256"}
        };

        /// <summary>
        /// Keyed by material name only, so materials with the same name but different shaders share
        /// one loader and texture.
        /// </summary>
        private readonly Dictionary<string, MaterialsManagerTextureLoader> _textureNameToLoader = new Dictionary<string, MaterialsManagerTextureLoader>();
        private readonly Dictionary<string, Material> _materials = new Dictionary<string, Material>();

        public MaterialsManager()
        {
        }

        public event Action MaterialInitialized;

        public void DisposeAll()
        {
            foreach (var pair in _materials)
            {
                if (pair.Value != null)
                {
                    UnityEngine.Object.Destroy(pair.Value);
                }
            }
            _materials.Clear();
            foreach (var pair in _textureNameToLoader)
            {
                pair.Value.Dispose();
            }
            _textureNameToLoader.Clear();
        }

        /// <summary>
        /// Loaders and textures already loaded are kept, but waiting materials are dropped; a later
        /// Get restarts loading through ApplyTo.
        /// </summary>
        public void StopAllLoadings()
        {
            foreach (var pair in _textureNameToLoader)
            {
                pair.Value.StopLoading();
            }
        }
        
        public Material Get(string materialName, string shaderName, uint shaderHash=0)
        {
            // Example: "wall", "Unlit/Texture" and 0 give the key "wallUnlit/Texture0".
            var uniqueId = materialName + shaderName + shaderHash;
            // A destroyed Unity material compares equal to null, so it is recreated here.
            if (!_materials.ContainsKey(uniqueId) || _materials[uniqueId] == null)
            {
                _materials[uniqueId] = new Material(Shader.Find(shaderName));
            }
            var material = _materials[uniqueId];
            // Runs on every Get while the texture is missing, so a material whose load failed
            // tries again next time.
            if (material.mainTexture == null)
            {
                if (materialName == "default-particle")
                {
                    material.mainTexture = Resources.Load<Texture2D>("Prefabs/Effects/particle");
                    if (material.mainTexture == null)
                    {
                        Logger.Error("Can't load 'Prefabs/Effects/particle'");
                    }
                }
                else
                {
                    if (!_textureNameToLoader.ContainsKey(materialName))
                    {
                        _textureNameToLoader[materialName] = new MaterialsManagerTextureLoader(GetBundleName(materialName), materialName, OnTextureLoaded);
                    }
                    _textureNameToLoader[materialName].ApplyTo(material);
                }
            }
            return material;
        }

        /// <summary>
        /// Example: "Wall" at quality "mid" on platform string p gives "wall_512_p.unity3d".
        /// </summary>
        public static string GetBundleName(string assetName)
        {
            var quality = DeviceUtils.GetGraphicsQualityAsString();
            var res = _qualityToResolution[quality];
            var platform = DeviceUtils.Platform();
            var path = assetName.ToLower() + "_" + res + "_" + platform + ".unity3d";
            return path;
        }

        private void OnTextureLoaded()
        {
            if (MaterialInitialized != null)
            {
                MaterialInitialized();
            }
        }
    }

    /// <summary>
    /// Loads one texture from one bundle, assigns it to materials, and caches it for later ApplyTo
    /// calls.
    /// </summary>
    public class MaterialsManagerTextureLoader
    {
        private readonly string _bundleName;
        private readonly string _textureName;
        private readonly Action _onLoaded;
        private readonly List<Material> _waitingForLoadingMaterials;
        private Texture2D _texture = null;
        private Requests.IResourcesRequest<Requests.FakeRequestResult> _resourceRequest;
        private IEnumerator _coroutine;

        public MaterialsManagerTextureLoader(string bundleName, string textureName, Action onLoaded)
        {
            _bundleName = bundleName;
            _textureName = textureName;
            _onLoaded = onLoaded;
            _waitingForLoadingMaterials = new List<Material>();
        }

        /// <summary>
        /// Drops only the reference to the texture without destroying it; materials that already
        /// hold it keep it.
        /// </summary>
        public void Dispose()
        {
            _texture = null;
            StopLoading();
        }

        public void StopLoading()
        {
            if (_coroutine != null)
            {
                Main.Instance.StopCoroutine(_coroutine);
                _coroutine = null;
            }
            if (_resourceRequest != null)
            {
                _resourceRequest.Cancel();
                _resourceRequest = null;
            }
            _waitingForLoadingMaterials.Clear();
        }

        /// <summary>
        /// Applies the cached texture at once if there is one. Otherwise it records the material
        /// once and starts the load coroutine only if none is running.
        /// </summary>
        public void ApplyTo(Material material)
        {
            if (material == null)
            {
                Logger.Error("MaterialsManagerTextureLoader.ApplyTo material is null");
                return;
            }
            if (_texture != null)
            {
                material.mainTexture = _texture;
            }
            else
            {
                if (!_waitingForLoadingMaterials.Contains(material))
                {
                    _waitingForLoadingMaterials.Add(material);
                }
                if (_coroutine == null)
                {
                    _coroutine = LoadCoroutine();
                    Main.Instance.StartCoroutine(_coroutine);
                }
            }
        }

        /// <summary>
        /// Asks for all Texture2D assets in "assets/rooms/Atlases/" plus the bundle name; the
        /// texture is picked in OnAssetsExtracted. Clearing the request and the coroutine at the
        /// end lets a later ApplyTo start a new load.
        /// </summary>
        private IEnumerator LoadCoroutine()
        {
            _resourceRequest = Main.Instance.ResourcesManager.AssetBundles.GetAssetsFromBundleAsync<Texture2D>("assets/rooms/Atlases/" + _bundleName, OnAssetsExtracted);
            while (!_resourceRequest.IsFinished())
            {
                yield return null;
            }
            if (!_resourceRequest.Succeeded())
            {
                Logger.Error("Failed to load bundle " + _bundleName);
            }
            _resourceRequest = null;
            _coroutine = null;
        }
        
        private void OnAssetsExtracted(UnityEngine.Object[] objects)
        {
            // Matches by name, ignoring case. When nothing matches, _texture is null and waiting
            // materials receive a null texture.
            _texture = Array.Find(objects, value => value.name.ToLower() == _textureName.ToLower()) as Texture2D;
            foreach (var material in _waitingForLoadingMaterials)
            {
                if (material == null)
                {
                    Logger.ErrorFormat("MaterialsManagerTextureLoader.OnAssetsExtracted material {0} is null", _textureName);
                    continue;
                }
                material.mainTexture = _texture;
            }
            _waitingForLoadingMaterials.Clear();
            // Raised even when no texture matched.
            _onLoaded();
        }
    }
}
