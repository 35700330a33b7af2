/*
 * Holds the scene references that DrawGround reads and lays out: the wall and roof templates, the
 * walls, the helipad, the brick drawer and the bottom renderer. It also holds the lists of clones
 * DrawGround creates at runtime, hidden from the inspector, and maps a room cell size to a dummy
 * prefab.
 */
using System.Collections.Generic;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh
{
    public class DrawGroundSettings : MonoBehaviour
    {
        public GameObject[] _verticalWallTilesPrefabs;
        public GameObject[] _verticalBackTilesPrefabs;

        public GameObject _helipad;
        public GameObject _topWall;
        public GameObject _backWall;
        public GameObject _backWallTop;
        public GameObject _roofTile;
        public GameObject _lastRoofTile;
        public PlaneDrawer _bricksDrawer;
        public Renderer _bottomTile;

        [HideInInspector] public List<GameObject> _verticalWallTiles = new List<GameObject>();

        [HideInInspector] public List<GameObject> _verticalBackWallTiles = new List<GameObject>();

        [HideInInspector] public List<GameObject> _curRoofTiles = new List<GameObject>();

        [SerializeField] private GameObject _roomDummy_1;
        [SerializeField] private GameObject _roomDummy_3;
        [SerializeField] private GameObject _roomDummy_6;
        [SerializeField] private GameObject _roomDummy_9;

        public GameObject GetRoomDummyPrefab(int roomCellSize)
        {
            if (roomCellSize == 1)
                return _roomDummy_1;

            if (roomCellSize == 3)
                return _roomDummy_3;

            if (roomCellSize == 6)
                return _roomDummy_6;

            if (roomCellSize == 9)
                return _roomDummy_9;

            // Sizes other than 1, 3, 6 and 9 log an error and fall back to the one-cell dummy
            // rather than returning nothing.
            Logger.Error("GetRoomDummyPrefab no prefab for " + roomCellSize);
            return _roomDummy_1;
        }
    }
}
