/*
 * Scene component that holds everything LocationView needs to build the castle shell: wall and
 * roof templates, meshes, materials and the brick drawer. It also keeps the lists of tiles made by
 * the last rebuild. It maps room sizes to dummy prefabs, gives camera position and zoom for each
 * customization category, exposes the flag mesh filters, and loads the flag settings once on
 * demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Sh.Settings;
using UnityEngine;

namespace Sh
{
    public class LocationViewSettings : MonoBehaviour, ICustomizeFlagRendererProvider
    {
        /// <summary>
        /// Clones cycle through these arrays by index modulo their length, so each must have at
        /// least one entry before walls are rebuilt.
        /// </summary>
        public GameObject[] _verticalWallTilesPrefabs;
        public GameObject[] _verticalBackTilesPrefabs;

        public GameObject _helipad;

        public GameObject _front;
        public GameObject _topWall;

        public GameObject _backWall;
        public GameObject _backWallTop;
        public GameObject _backWallBottom;

        public GameObject _roofTile;
        public GameObject _lastRoofTile;

        public Mesh _lastRoofMeshDefault;
        public Mesh _lastRoofMeshCorrected;

        public PlaneDrawer _bricksDrawer;

        public Renderer _bottomTile;
        public Material _roofMaterial;
        public Material _wallsMaterial;
        public Material _windowMaterial;

        public WindowMeshes[] _windowMeshes;

        [SerializeField] private MeshFilter[] _staticFlags;
        [SerializeField] private MeshFilter[] _wavingFlags;

        [SerializeField] private GameObject _roomDummy_1;
        [SerializeField] private GameObject _roomDummy_3;
        [SerializeField] private GameObject _roomDummy_6;
        [SerializeField] private GameObject _roomDummy_9;

        [SerializeField] private CustomizeUiCameraSettings[] _customizeUiSettings;
        private CustomizeFlagSettings _customizeFlagSettings;

        [Serializable]
        public struct FlagMeshes
        {
            public string name;
            public Mesh meshStatic;
            public Mesh meshWaving;
        }

        [Serializable]
        public struct WindowMeshes
        {
            public string name;
            public Mesh meshWide;
            public Mesh meshNarrow;
        }

        /// <summary>
        /// Filled and emptied by LocationView's rebuilds. Keeping the clones here lets the next
        /// rebuild destroy them.
        /// </summary>
        [HideInInspector]
        public List<GameObject> _verticalWallTiles = new List<GameObject>();
        
        [HideInInspector]
        public List<GameObject> _verticalBackWallTiles = new List<GameObject>();

        [HideInInspector]
        public List<GameObject> _curRoofTiles = new List<GameObject>();

        /// <summary>
        /// Only cell sizes 1, 3, 6 and 9 have a prefab. Any other size logs an error and falls back
        /// to the one-cell dummy.
        /// </summary>
        public GameObject GetRoomDummyPrefab(int roomCellSize)
        {
            switch (roomCellSize)
            {
                case 1: return _roomDummy_1;
                case 3: return _roomDummy_3;
                case 6: return _roomDummy_6;
                case 9: return _roomDummy_9;
                default: break;
            }

            Sh.Utils.Log.Logger.Error("GetRoomDummyPrefab no prefab for " + roomCellSize);
            return _roomDummy_1;
        }

        /// <summary>
        /// First throws when no camera setting exists for the category. Windows, rooftop and walls
        /// are offset from the top wall's world position, so the camera follows the castle's
        /// height. Other categories use the stored position as an absolute one.
        /// </summary>
        public Vector3 GetCameraPosition(CustomizeCastleType categoryId)
        {
            Vector3 positionDelta = _customizeUiSettings.First(t => t.Category == categoryId).CameraPosition;
            if (categoryId == CustomizeCastleType.CUSTOMIZE_WINDOWS
                || categoryId == CustomizeCastleType.CUSTOMIZE_ROOFTOP
                || categoryId == CustomizeCastleType.CUSTOMIZE_WALLS)
            {
                return _topWall.transform.position + positionDelta;
            }

            return positionDelta;
        }

        public float GetCameraZoom(CustomizeCastleType categoryId)
        {
            return _customizeUiSettings.First(t => t.Category == categoryId).CameraZoomFactor;
        }

        [Serializable]
        public struct CustomizeUiCameraSettings
        {
            public CustomizeCastleType Category;
            public Vector3 CameraPosition;
            public float CameraZoomFactor;
        }

        public IEnumerable<MeshFilter> GetStaticFlags()
        {
            return _staticFlags;
        }

        public IEnumerable<MeshFilter> GetWavingFlags()
        {
            return _wavingFlags;
        }

        /// <summary>
        /// Loads on the first call and returns the cached instance afterwards.
        /// </summary>
        public CustomizeFlagSettings GetCustomizeFlagSettings()
        {
            return _customizeFlagSettings ?? (_customizeFlagSettings = CustomizeFlagSettings.Load());
        }
    }
}
