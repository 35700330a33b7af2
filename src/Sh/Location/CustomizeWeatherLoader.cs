/*
 * Loads the weather customization for a location. It looks up the item's prefab and main sound,
 * replaces any previous weather prefab under this object and hands the prefab's ambient override
 * to the ambient controller. It also feeds location-size mask settings to every material in the
 * prefab. Init must run first, because LoadGraphics uses the ambient controller without a null
 * check. Each frame, a NearPlane child, if found, is pushed along Z to follow the camera.
 */
using System;
using System.Linq;
using UnityEngine;
using Sh.Location;
using Sh.Settings;
using Resources = UnityEngine.Resources;

namespace Sh.Location
{
    public class CustomizeWeatherLoader : MonoBehaviour, ICustomizedItemLoader
    {
        /// <summary>
        /// A null name means the item has no weather prefab.
        /// </summary>
        private string _prefabName;
        private CustomizedAmbientController _ambientViewController;
        private ICustomizeAudioController _audioController;
        private Vector3 _nearPlanePos = Vector3.zero;
        private Vector3 _defaultNearPlanePos = Vector3.zero;
        /// <summary>
        /// Shared materials of all renderers in the prefab, so mask settings change those material
        /// assets directly.
        /// </summary>
        private Material[] _materials;
        private bool _useMask;
        private Texture _maskTexture;
        private string _mainSound;
        private float _nearPlaneOffset;

        public bool Loaded { get; private set; }
        public GameObject LoadedObject { get; private set; }
        private Transform _loadedObjectNearPlane { get; set; }

        public void Init(CustomizedAmbientController ambientViewController, ICustomizeAudioController audioController,
            bool useMask)
        {
            _ambientViewController = ambientViewController;
            _audioController = audioController;
            _useMask = useMask;
        }

        public void Load(int itemId, Action onLoaded)
        {
            // Loading is synchronous, so Loaded is true and the callback has run by the time Load
            // returns.
            Loaded = false;
            var itemInfo = DataHelper.CastleCustomize.GetCategoryItem(CustomizeCastleType.CUSTOMIZE_WEATHER, itemId);
            _prefabName = itemInfo.PrefabName;
            _mainSound = itemInfo.MainSound;
            LoadGraphics();
            Loaded = true;
            if (onLoaded != null) onLoaded();
        }

        private void LoadGraphics()
        {
            // The previous prefab is removed first, even when the new item has no prefab.
            Clean();
            if (_audioController != null)
                _audioController.SetupSound(LocationSoundPlacement.WeatherMain, _mainSound);
            if (_prefabName == null)
            {
                // Clearing the override brings back the base ambient values.
                _ambientViewController.OverrideAmbientParams(null);
                return;
            }

            var prefab = Resources.Load<GameObject>($"Prefabs/Customize/Weather/{_prefabName}");
            LoadedObject = Instantiate(prefab, transform, false);
            LoadedObject.transform.localPosition = Vector3.zero;

            // initial position for near plane renderer
            _loadedObjectNearPlane = LoadedObject.transform.GetChild(0).Find("NearPlane");
            // Only direct children of the prefab's first child are searched for NearPlane.
            if (_loadedObjectNearPlane != null)
            {
                // Stored as a world position because LateUpdate writes the world position too.
                _defaultNearPlanePos = _loadedObjectNearPlane.transform.position;
                _nearPlaneOffset = 0f;
                var offset = _loadedObjectNearPlane.GetComponent<NearPlaneOffset>();
                if (offset != null) _nearPlaneOffset = offset.zOffset;
            }

            _materials = LoadedObject.transform.GetComponentsInChildren<Renderer>().SelectMany(r => r.sharedMaterials)
                .ToArray();
            // A prefab without this component passes null, which clears any earlier override.
            var overrideParams = LoadedObject.GetComponent<CustomizedAmbientOverride>();
            _ambientViewController.OverrideAmbientParams(overrideParams);
            UpdateMaterialMask();
        }

        /// <summary>
        /// Public so the mask can be refreshed when the location changes. For example, maxX 9 and
        /// maxY 4 give (10*2, 5*4) = (20, 20); without a location, both values are zero.
        /// </summary>
        public void UpdateMaterialMask()
        {
            if (LoadedObject == null) return;
            var maskX = 0f;
            var maskY = 0f;
            if (Game.LocationExists())
            {
                var locationBounds = DataHelper.GetLocationBounds();
                maskX = (locationBounds.maxX + 1) * 2;
                maskY = (locationBounds.maxY + 1) * 4;
            }

            SetMaterialSettings(maskX, maskY, GetMaskTexture());
        }

        // move near plane as near as camera position
        private void LateUpdate()
        {
            if (_loadedObjectNearPlane == null || !Game.LocationExists())
                return;
            // For example, camera z -10 with offset 15 gives 5. Camera z -20 gives -5, which is
            // clamped to 0, so the plane never goes behind its default.
            var d = Camera.main.transform.position.z + _nearPlaneOffset;
            _nearPlanePos.Set(0f, 0f, d > 0f ? d : 0f);
            // Only z shifts; x and y stay at the default world position recorded at load.
            _loadedObjectNearPlane.position = _defaultNearPlanePos + _nearPlanePos;
        }

        private Texture GetMaskTexture()
        {
            if (_useMask)
            {
                // Loaded lazily once and cached; when the mask is off, null is returned and
                // materials get no mask texture.
                if (_maskTexture == null)
                    _maskTexture = Resources.Load<Texture>("Prefabs/Customize/Weather/WeatherMask");
                return _maskTexture;
            }
            return null;
        }

        private void Clean()
        {
            // Unity destroys the object at the end of the frame, but all references are dropped
            // right away so nothing uses it meanwhile.
            if (LoadedObject != null)
                Destroy(LoadedObject);
            LoadedObject = null;
            _loadedObjectNearPlane = null;
            _materials = null;
        }

        private void SetMaterialSettings(float x, float y, Texture mask)
        {
            // Nothing to update while no prefab is loaded.
            if (_materials == null) return;
            foreach (var mat in _materials)
            {
                mat.SetFloat("_MaskX", x);
                mat.SetFloat("_MaskY", y);
                mat.SetTexture("_Mask", mask);
            }
        }
    }
}
