/*
 * Builds the castle's outer shell to fit the current location bounds: ground bricks, vertical wall
 * tiles, top wall, roof segments and helipad. It also refreshes windows, background and weather.
 * Start hides the template objects that clones are made from. Later changes call SetDirty, and
 * Update then rebuilds on the next frame, or SetDirty rebuilds at once when asked. Rebuild runs
 * its steps in a fixed order, because later steps read positions that earlier ones set. Generated
 * tiles live in the settings' lists, so each rebuild can destroy the previous ones.
 */
using Sh.Location;
using Sh.Rooms;
using UnityEngine;
using Sh.Utils.Log;
using Logger = Sh.Utils.Log.Logger;

namespace Sh
{
    public class LocationView : MonoBehaviour
    {
        [SerializeField] private LocationViewSettings _background;
        [SerializeField] private CustomizedAmbientController _ambient;
        [SerializeField] private LocationAudioController _locationAudio;

        /// <summary>
        /// Set by SetDirty and cleared at the start of Rebuild. Several requests in one frame
        /// therefore produce a single rebuild.
        /// </summary>
        private bool _dirty;

        /// <summary>
        /// Grid limits for the brick fill, in cells. Rows below zero start at column -15. Every row
        /// runs 3 columns past maxX. The -0.5 offset floors to -1, which adds one row under minY.
        /// </summary>
        private static class LocationVisibility
        {
            public const int MinVisibleX = -15;
            public const int MaxVisibleXAdjust = 3;

            public const float MinVisibleYAdjust = -0.5f;
        }

        /// <summary>
        /// The templates are hidden so that only the clones made during a rebuild are visible.
        /// Missing settings log an error and skip the setup.
        /// </summary>
        protected void Start()
        {
            if (_background == null)
            {
                Logger.Error("no DrawGroundSettings found");
                return;
            }
            
            foreach (var prefab in _background._verticalWallTilesPrefabs)
            {
                prefab.SetActive(false);
            }

            foreach (var prefab in _background._verticalBackTilesPrefabs)
            {
                prefab.SetActive(false);
            }

            _background._roofTile.SetActive(false);
            _background._lastRoofTile.SetActive(false);
            _background._bricksDrawer.AddCollider();
        }

        #region Accessors

        public LocationViewSettings GetSettings()
        {
            return _background;
        }

        public CustomizedAmbientController GetAmbientController()
        {
            return _ambient;
        }

        public LocationAudioController GetLocationAudio()
        {
            return _locationAudio;
        }
        
        public Transform GetBackgroundTransform()
        {
            return _background.transform;
        }

        #endregion

        #region Callbacks

        /// <summary>
        /// Only a finished throne marks the shell for a rebuild. Other rooms leave it untouched.
        /// </summary>
        public void OnRoomConstructionComplete(RoomBase room)
        {
            // throne is the only "static" building for now
            if (room.Room.Type == Sh.Settings.Room.Types.Type.THRONE)
            {
                SetDirty();
            }
        }

        #endregion

        #region Customize walls

        protected void Update()
        {
            if (_dirty)
            {
                Rebuild();
            }
        }

        /// <summary>
        /// Without instantRebuild the work waits for the next Update. With it, the rebuild runs now
        /// and Update then finds the flag already cleared.
        /// </summary>
        public void SetDirty(bool instantRebuild=false)
        {
            _dirty = true;
            if (instantRebuild)
                Rebuild();
        }
        
        /// <summary>
        /// The flag is cleared before the early returns, so missing settings or empty bounds do not
        /// cause a retry every frame.
        /// </summary>
        private void Rebuild()
        {
            _dirty = false;

            if (_background == null) return;

            var location = DataHelper.GetLocationBounds();

            if (location == LocationBounds.EMPTY)
            {
                return;
            }

            // A cell is 2 world units wide, so the back wall sits just past the last column.
            // Example: maxX 10 puts it at x 22.
            _background._backWall.transform.position = new Vector3((location.maxX + 1) * 2, _background._backWall.transform.position.y, _background._backWall.transform.position.z);

            // The ground strip is scaled to the location width, and its texture is tiled by the
            // same factor so it does not stretch. Example: maxX 10 gives 10/2 + 0.5 = 5.5.
            float bottomScale = location.maxX/2f;
            bottomScale += 0.5f;
            _background._bottomTile.transform.localScale = new Vector3(bottomScale, 1f, 1f);

            foreach (var mat in _background._bottomTile.materials)
            {
                mat.mainTextureScale = new Vector2(bottomScale, 1f);
            }

            // The order matters. RebuildRoof places the helipad from the top wall's y, so
            // RebuildTopWall must run first. UpdateBackground reads the back wall position set
            // above.
            RebuildTiles();
            RebuildWalls();
            RebuildTopWall();
            RebuildRoof();
            RebuildWindows();
            UpdateBackground();
            UpdateWeather();
        }

        private void UpdateBackground()
        {
            var backgroundRoot = _background.gameObject.GetComponent<CustomizeBackgroundLoader>();
            if (backgroundRoot != null)
                backgroundRoot.UpdateBackgroundPostition(_background._backWall.transform.localPosition);
        }

        private void UpdateWeather()
        {
            var weatherRoot = _background.gameObject.GetComponent<CustomizeWeatherLoader>();
            if (weatherRoot != null)
                weatherRoot.UpdateMaterialMask();
        }

        private void RebuildWindows()
        {
            var loader = GetSettings().GetComponent<CustomizeWindowsLoader>();
            if (loader != null)
                loader.TryRebuild();
        }

        /// <summary>
        /// Gathers window renderers from the fixed shell parts and from the tiles made by the last
        /// rebuild, so the result changes after each rebuild. Parts without a window container add
        /// nothing.
        /// </summary>
        public System.Collections.Generic.IList<CustomizableWindowContainer.CustomizableWindowRenderer> GetWindows()
        {
            var result = new System.Collections.Generic.List<CustomizableWindowContainer.CustomizableWindowRenderer>();
            AddWindowsFromRoot(_background._front, result);
            AddWindowsFromRoot(_background._topWall, result);
            AddWindowsFromRoot(_background._backWallTop, result);
            AddWindowsFromRoot(_background._backWallBottom, result);

            foreach (var tile in _background._verticalWallTiles)
            {
                AddWindowsFromRoot(tile, result);
            }

            foreach (var tile in _background._verticalBackWallTiles)
            {
                AddWindowsFromRoot(tile, result);
            }

            foreach (var tile in _background._curRoofTiles)
            {
                AddWindowsFromRoot(tile, result);
            }

            return result;
        }

        private void AddWindowsFromRoot(GameObject root, System.Collections.Generic.List<CustomizableWindowContainer.CustomizableWindowRenderer> collection)
        {
            var windowsContainer = root.GetComponent<CustomizableWindowContainer>();
            if (windowsContainer != null)
            {
                collection.AddRange(windowsContainer.windows);
            }
        }

        /// <summary>
        /// Fills every free cell inside the bounds with a brick quad. A cell is 2 units wide and 4
        /// tall, and its centre is tested against the rooms. Example: cell (3, 0) is tested at (7,
        /// 2, 0). Cells holding a room or lying outside the location bounds are skipped, and End
        /// closes the quad batch once all cells are added.
        /// </summary>
        private void RebuildTiles()
        {
            var location = DataHelper.GetLocationBounds();
            var quads = _background._bricksDrawer.NewQuads();

            int minY = location.minY + Mathf.FloorToInt(LocationVisibility.MinVisibleYAdjust);
            int maxY = location.maxY;

            int maxX = location.maxX + LocationVisibility.MaxVisibleXAdjust;

            for (int y = minY; y <= maxY; y++)
            {
                // Rows at or above zero start at topMinX, while lower rows reach out to the fixed
                // left limit.
                int minX = (y >= 0) ? location.topMinX : LocationVisibility.MinVisibleX;
                for (int curX = minX; curX <= maxX; curX++)
                {
                    var pos = new Vector3(curX * 2f + 1f, y * 4f + 2f, 0);
                    if (Game.Instance.Location.Rooms.GetInPosition(pos) != null)
                    {
                        continue;
                    }

                    var quad = new IntQuad(curX, y, 1, 1);
                    if (LocationUtils.InLocationBounds(quad))
                    {
                        quads.AddQuad(new IntQuad(curX, y, 1, 1));
                    }
                }
            }

            quads.End();
        }

        /// <summary>
        /// Rebuilds both wall columns with max(0, maxY - 2) tiles each. Example: maxY 8 gives 6
        /// front and 6 back tiles. Both lists are cleared and then grown together, so checking one
        /// count covers both. Prefabs are used in turn by index modulo the array length.
        /// </summary>
        private void RebuildWalls()
        {
            var location = DataHelper.GetLocationBounds();

            const int extraTiles = 2;   // tiles account for cutting and shifting down
            int targetCount = Mathf.Max(0, location.maxY - extraTiles);

            ClearWallTiles(_background._verticalWallTiles);
            ClearWallTiles(_background._verticalBackWallTiles);

            while (_background._verticalWallTiles.Count < targetCount)
            {
                var prefab = _background._verticalWallTilesPrefabs[_background._verticalWallTiles.Count % _background._verticalWallTilesPrefabs.Length];
                AddWallTile(prefab, _background._verticalWallTiles);

                prefab = _background._verticalBackTilesPrefabs[_background._verticalBackWallTiles.Count % _background._verticalBackTilesPrefabs.Length];
                AddWallTile(prefab, _background._verticalBackWallTiles);
            }
        }

        /// <summary>
        /// The objects are handed to Destroy and the list is emptied at once, so the next steps
        /// start from zero tiles.
        /// </summary>
        private void ClearWallTiles(System.Collections.Generic.List<GameObject> tiles)
        {
            for (int i = 0; i < tiles.Count; i++)
            {
                Destroy(tiles[i]);
            }

            tiles.Clear();
        }

        /// <summary>
        /// The clone is parented under the template's parent with local values kept, so the local
        /// position set next applies directly.
        /// </summary>
        private void AddWallTile(GameObject prefab, System.Collections.Generic.List<GameObject> collection)
        {
            var newSegment = Instantiate(prefab);
            newSegment.SetActive(true);
            newSegment.transform.SetParent(prefab.transform.parent, false);

            const int wallSetSize = 3;  // 3 tiles divide window positions, every third tile is reusable, first(0) and second(1) are unique
            // Tiles are placed in groups of three that share one height. Counts 0 to 2 give y 0,
            // and counts 3 to 5 give y 12 (1 × 3 × 4).
            int wallIndex = Mathf.FloorToInt(collection.Count / (float) wallSetSize);
            newSegment.transform.localPosition = new Vector3(
                0, 
                wallIndex * wallSetSize * 4,
                0);

            GraphicUtils.CopyLightmapProperties(prefab, newSegment);

            collection.Add(newSegment);
        }

        /// <summary>
        /// The top wall sits two rows under maxY. Example: maxY 8 gives a local y of 24.
        /// </summary>
        private void RebuildTopWall()
        {
            const int shiftTilesCount = -2;

            _background._topWall.transform.localPosition = new Vector3(
                0, 
                (DataHelper.GetLocationBounds().maxY + shiftTilesCount) * 4,
                0);
        }

        /// <summary>
        /// Lays roof segments from right to left across the top, ending with a special last
        /// segment, then places the helipad and the back wall shadow.
        /// </summary>
        private void RebuildRoof()
        {
            var location = DataHelper.GetLocationBounds();

            const int roofSegmentStepSize = 2;    // 2 tiles in size
            const int shiftTilesCount = -2;

            const int windowTilesCount = 3;
            
            // Segment count is ceil((maxX - 3 - 2) / 2), at least 1. Example: maxX 10 gives
            // ceil(2.5) = 3, and maxX 5 gives 0, raised to 1.
            var maxTilesFrontCount = Mathf.Max(1, Mathf.CeilToInt((float)(location.maxX - windowTilesCount - roofSegmentStepSize) / roofSegmentStepSize));

            foreach (var tile in _background._curRoofTiles)
            {
                Destroy(tile);
            }

            _background._curRoofTiles.Clear();

            while (_background._curRoofTiles.Count < maxTilesFrontCount)
            {
                int count = _background._curRoofTiles.Count;
                bool isLastTile = (count >= maxTilesFrontCount - 1);

                var prefab = isLastTile ? _background._lastRoofTile : _background._roofTile;
                
                var newSegment = Instantiate(prefab);
                newSegment.SetActive(true);
                newSegment.transform.SetParent(_background._roofTile.transform.parent, false);
                // Each segment steps 4 units further left (2 cells × 2 units) and shares the top
                // wall's height.
                newSegment.transform.localPosition = new Vector3(
                    -count * roofSegmentStepSize * 2,
                    (location.maxY + shiftTilesCount) * 4,
                    0);
                if (isLastTile)
                {
                    // Be carefull with prefab, incorrect mesh causes unpredictable holes below the walls.
                    newSegment.GetComponent<MeshFilter>().mesh = (location.maxX%2 == 1)
                        ? _background._lastRoofMeshDefault
                        : _background._lastRoofMeshCorrected;
                }

                GraphicUtils.CopyLightmapProperties(prefab, newSegment);
                
                _background._curRoofTiles.Add(newSegment);
            }

            // helipad position
            var helipadPos = _background._helipad.transform.localPosition;
            // Integer division moves the helipad left one step per two extra segments. Both 3 and
            // 4 segments give -13.5 - 1 × 2 = -15.5. Its y relies on the top wall having been
            // placed first.
            helipadPos.x = -13.5f - ((maxTilesFrontCount - 1)/2)*roofSegmentStepSize;
            helipadPos.y = _background._topWall.transform.localPosition.y + 20.35f;
            _background._helipad.transform.localPosition = helipadPos;

            // shadows in the back wall
            _background._backWallTop.transform.position = new Vector3(
                _background._backWallTop.transform.position.x,
                -20 + location.maxY * 4,
                _background._backWallTop.transform.position.z);
        }
        #endregion
    }
}
