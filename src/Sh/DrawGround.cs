/*
 * Lays out the location's background around its room bounds: a brick plane over empty cells,
 * stacked side and back wall tiles, the top wall, a row of roof tiles and the helipad. Start hides
 * the template tiles, adds a collider to the brick drawer, subscribes to room construction and
 * builds once. After that, a completed throne room or any SetDirty call marks the layout dirty,
 * and the next Update rebuilds it. Each rebuild reads fresh bounds and destroys the clones it made
 * last time before making new ones.
 */
using System.Collections.Generic;
using Sh.Rooms;
using static Sh.Settings.Room;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh
{
    public class DrawGround : MonoBehaviour
    {
        [SerializeField] private DrawGroundSettings _background;
        private bool _dirty = false;

        protected void Start()
        {
            if (_background == null)
            {
                Logger.Error("no DrawGroundSettings found");
                return;
            }

            foreach (GameObject gameObject in _background._verticalWallTilesPrefabs)
            {
                gameObject.SetActive(false);
            }

            foreach (GameObject gameObject in _background._verticalBackTilesPrefabs)
            {
                gameObject.SetActive(false);
            }

            // With no game running, only the wall templates are hidden; the roof templates stay
            // visible and nothing is subscribed or built.
            if (Game.Instance == null)
                return;

            _background._roofTile.SetActive(false);
            _background._lastRoofTile.SetActive(false);

            _background._bricksDrawer.AddCollider();
            // This is removed again in OnDestroy, so a destroyed component is not called back.
            Game.Instance.Location.Rooms.OnRoomConstructionComplete += OnConstructionComplete;

            Rebuild();
        }

        #region Settings

        public DrawGroundSettings GetSettings()
        {
            return _background;
        }

        #endregion

        #region Event handler

        protected void OnDestroy()
        {
            if (Game.Instance != null)
            {
                Game.Instance.Location.Rooms.OnRoomConstructionComplete -= OnConstructionComplete;
            }
        }

        public Transform GetBackgroundTransform()
        {
            return _background.transform;
        }

        private void OnConstructionComplete(RoomBase room)
        {
            // Only a completed throne room triggers a rebuild; other room types leave the ground
            // as it is.
            if (room.Room.Type == Types.Type.THRONE)
            {
                SetDirty();
            }
        }

        #endregion

        #region Updating

        protected void Update()
        {
            // Deferring to Update folds several SetDirty calls in one frame into a single rebuild.
            if (_dirty)
                Rebuild();
        }

        public void SetDirty()
        {
            _dirty = true;
        }

        private void Rebuild()
        {
            // The flag is cleared first, so a rebuild that exits early on missing settings or
            // empty bounds is not retried every frame.
            _dirty = false;
            if (_background == null)
                return;

            LocationBounds bounds = DataHelper.GetLocationBounds();
            if (bounds == LocationBounds.EMPTY)
                return;

            // Columns are 2 units wide, so the back wall sits one column past maxX: with maxX 10
            // it lands at x 22.
            _background._backWall.transform.position = new Vector3((bounds.maxX + 1) * 2, _background._backWall.transform.position.y,
                _background._backWall.transform.position.z);

            // The scale and the texture tiling share this value so the texture repeats with the
            // stretch: maxX 10 gives 5.5.
            float nsegments = bounds.maxX / 2f;
            nsegments = nsegments + 0.5f;
            _background._bottomTile.transform.localScale = new Vector3(nsegments, 1, 1);

            foreach (Material material in _background._bottomTile.materials)
            {
                material.mainTextureScale = new Vector2(nsegments, 1);
            }
            RebuildTiles();
            RebuildWalls();
            RebuildTopWall();
            RebuildRoof();
        }

        #endregion

        #region Tiles

        private void RebuildTiles()
        {
            LocationBounds bounds = DataHelper.GetLocationBounds();

            PlaneDrawer.PlaneDrawerQuads quads = _background._bricksDrawer.NewQuads();

            // Mathf.FloorToInt(-0.5f) is -1, so one row below minY is included; rows at 0 or above
            // start at topMinX, lower rows at -15.
            for (int curY = bounds.minY + Mathf.FloorToInt(-0.5f); curY <= bounds.maxY; curY++)
            {
                int minX = curY >= 0 ? bounds.topMinX : -15;
                for (int curX = minX; curX <= bounds.maxX + 3; curX++)
                {
                    // The probe is the centre of a cell 2 wide and 4 tall, so any cell a room
                    // covers gets no brick quad.
                    if (Game.Instance.Location.Rooms.GetInPosition(new Vector3(curX*2+1, curY*4+2, 0)) != null)
                        continue;

                    var cell = new IntQuad(curX, curY, 1, 1);

                    if (LocationUtils.InLocationBounds(cell))
                        quads.AddQuad(new IntQuad(curX, curY, 1, 1));
                }
            }

            quads.End();
        }

        #endregion

        #region Walls

        private void RebuildWalls()
        {
            LocationBounds bounds = DataHelper.GetLocationBounds();
            const int absY = 2;
            // One tile of each kind is added per row above the second: maxY 5 gives 3 of each, and
            // maxY 2 or less gives none.
            int y = Mathf.Max(0, bounds.maxY - absY);

            ClearWallTiles(_background._verticalWallTiles);
            ClearWallTiles(_background._verticalBackWallTiles);
            
            // Both lists are cleared together and grow in step, so one count bounds both; the
            // prefabs cycle by index modulo array length.
            while (_background._verticalWallTiles.Count < y)
            {
                GameObject tilePrefab = _background._verticalWallTilesPrefabs[
                    _background._verticalWallTiles.Count % _background._verticalWallTilesPrefabs.Length];
                AddWallTile(tilePrefab, _background._verticalWallTiles);

                tilePrefab = _background._verticalBackTilesPrefabs[
                    _background._verticalBackWallTiles.Count % _background._verticalBackTilesPrefabs.Length];
                AddWallTile(tilePrefab, _background._verticalBackWallTiles);
            }
        }

        private void ClearWallTiles(List<GameObject> tiles)
        {
            for (int i = 0; i < tiles.Count; i++)
            {
                Destroy(tiles[i]);
            }

            tiles.Clear();
        }

        private void AddWallTile(GameObject prefab, List<GameObject> collection)
        {

            GameObject tile = Instantiate(prefab);
            tile.SetActive(true);
            // The clone is parented beside its template, keeping its world position, and is then
            // placed by local height under that parent.
            tile.transform.SetParent(prefab.transform.parent, true);
            // Tiles go in groups of three at one height, each group 12 units higher: indices 0 to
            // 2 sit at y 0, indices 3 to 5 at y 12.
            int pos = Mathf.FloorToInt(collection.Count / 3f);
            tile.transform.localPosition = new Vector3(0,
                pos * 3 * 4, 0);
            GraphicUtils.CopyLightmapProperties(prefab, tile);
            collection.Add(tile);
        }

        #endregion

        #region Top wall

        private void RebuildTopWall()
        {
            LocationBounds bounds = DataHelper.GetLocationBounds();
            const int absY = -2;
            // The top wall sits two 4-unit rows below maxY: maxY 5 gives y 12.
            _background._topWall.transform.localPosition = new Vector3(0,
                (bounds.maxY + absY) * 4, 0);
        }

        #endregion

        #region Roof

        private void RebuildRoof()
        {
            LocationBounds bounds = DataHelper.GetLocationBounds();
            const int dx = 2;
            const int absY = -2;
            const int lastHardcodedX = 3;
            // With maxX 10, (10 - 3 - 2) / 2 = 2.5 rounds up to 3 tiles; at least one tile is
            // always made.
            int tilesCount = Mathf.Max(1, Mathf.CeilToInt((float) (bounds.maxX - lastHardcodedX - dx) / dx));

            foreach (var curRoofTile in _background._curRoofTiles)
            {
                Destroy(curRoofTile);
            }

            _background._curRoofTiles.Clear();

            while (_background._curRoofTiles.Count < tilesCount)
            {
                int count = _background._curRoofTiles.Count;
                GameObject tilePrefab;
                // Every tile but the last uses the regular roof piece, and the final one uses the
                // end piece, so a one-tile roof is only the end piece.
                if (count < tilesCount - 1)
                    tilePrefab = _background._roofTile;
                else
                    tilePrefab = _background._lastRoofTile;

                GameObject tile = Instantiate(tilePrefab);
                tile.SetActive(true);
                tile.transform.SetParent(_background._roofTile.transform.parent, true);
                // Each tile sits 4 units right of the previous one.
                tile.transform.localPosition = new Vector3(count * dx * 2, (bounds.maxY + absY) * 4, 0);
                GraphicUtils.CopyLightmapProperties(tilePrefab, tile);
                _background._curRoofTiles.Add(tile);
            }

            Vector3 pos = _background._helipad.transform.position;
            // (tilesCount - 1) / 2 is integer division: 3 tiles give x 17, and 2 tiles give x 15.
            pos.x = 15 + (tilesCount - 1) / 2 * dx;
            // The height follows the top wall placed by RebuildTopWall, so that method must run
            // first.
            pos.y = _background._topWall.transform.localPosition.y + 20.35f;
            _background._helipad.transform.localPosition = pos;

            _background._backWallTop.transform.position = new Vector3(_background._backWallTop.transform.position.x, (bounds.maxY + absY) * 4,
                _background._backWallTop.transform.position.z);
        }

        #endregion
    }
}
