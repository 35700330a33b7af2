/*
 * Builds a flat mesh from rectangles on an integer grid and draws it through the required
 * MeshFilter and MeshRenderer. A caller gets a PlaneDrawerQuads from NewQuads, adds quads and
 * calls End, which replaces the drawer's whole quad list and rebuilds the mesh in UpdateMesh. Each
 * quad is cut at the edges of a texture tile spanning textureCellWidth by textureCellHeight grid
 * cells, so every piece gets UVs inside one tile and the texture repeats. Grid positions are
 * scaled by cellWidth and cellHeight. This component owns the mesh, creating it in Awake and
 * destroying it in OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sh
{
    [RequireComponent(typeof(MeshRenderer)), RequireComponent(typeof(MeshFilter))]
    public class PlaneDrawer : MonoBehaviour
    {
        /// <summary>
        /// World size of one grid cell. It is read into vectorScaler only in Awake, so later
        /// changes don't affect the mesh.
        /// </summary>
        [SerializeField] private float cellWidth;

        [SerializeField] private float cellHeight;

        /// <summary>
        /// Grid cells covered by one texture repeat. UpdateMesh turns 0 into 1, so UV and tile
        /// divisions never hit zero.
        /// </summary>
        [SerializeField] private int textureCellWidth = 1;

        [SerializeField] private int textureCellHeight = 1;

        private MeshFilter meshFilter;
        /// <summary>
        /// Quads last handed over by End; the empty list from Awake stays until then.
        /// </summary>
        private List<IntQuad> quads;

        private Vector3 vectorScaler;

        private void Awake()
        {
            quads = new List<IntQuad>();
            meshFilter = gameObject.GetComponent<MeshFilter>();
            meshFilter.mesh = new Mesh();
            vectorScaler = new Vector3(cellWidth, cellHeight, 0);
        }

        private void OnDestroy()
        {
            // A mesh created at runtime isn't freed along with the GameObject, so it is destroyed
            // here.
            meshFilter.mesh.Clear();
            Destroy(meshFilter.mesh);
        }

        public PlaneDrawerQuads NewQuads()
        {
            return new PlaneDrawerQuads(this);
        }

        public void AddCollider()
        {
            // At most one collider is added. UpdateMesh reassigns its mesh after each rebuild so
            // collisions follow the new geometry.
            if (gameObject.GetComponent<MeshCollider>() == null)
            {
                var collider = gameObject.AddComponent<MeshCollider>();
                collider.sharedMesh = meshFilter.sharedMesh;
            }
        }

        private void UpdateMesh()
        {
            if (textureCellWidth == 0)
            {
                textureCellWidth = 1;
            }

            if (textureCellHeight == 0)
            {
                textureCellHeight = 1;
            }

            var vertices = new List<Vector3>();
            var uvs = new List<Vector2>();
            var triangles = new List<int>();

            var quadsCount = this.quads.Count;

            for (var i = 0; i < quadsCount; i++)
            {
                var quad = this.quads[i];

                var positionOffset = this.GetPointWithOffset(quad.position);
                // right=true makes an end lying on a tile boundary belong to the previous tile.
                // With tile width 2 and a quad at x=1, width 3, start is tile 0 offset 1 and end
                // is tile 2 offset 2, giving pieces 1..2 (u 0.5..1) and 2..4 (u 0..1).
                var endPositionOffset = this.GetPointWithOffset(quad.position + quad.size, true);

                for (var x = positionOffset.squarePosition.x; x <= endPositionOffset.squarePosition.x; x += this.textureCellWidth)
                {
                    for (var y = positionOffset.squarePosition.y; y <= endPositionOffset.squarePosition.y; y += this.textureCellHeight)
                    {
                        // Only the first and last tiles in each direction are partial; inner tiles
                        // span 0..tile size.
                        var startOffset = new IntPoint(x == positionOffset.squarePosition.x ? positionOffset.offset.x : 0, y == positionOffset.squarePosition.y ? positionOffset.offset.y : 0);
                        var endOffset = new IntPoint(x == endPositionOffset.squarePosition.x ? endPositionOffset.offset.x : this.textureCellWidth, y == endPositionOffset.squarePosition.y ? endPositionOffset.offset.y : this.textureCellHeight);

                        // Corners go bottom-left, bottom-right, top-right, top-left in grid units,
                        // then are scaled to local space.
                        vertices.Add(Vector3.Scale(new Vector3(x + startOffset.x, y + startOffset.y, 0), this.vectorScaler));
                        vertices.Add(Vector3.Scale(new Vector3(x + endOffset.x, y + startOffset.y, 0), this.vectorScaler));
                        vertices.Add(Vector3.Scale(new Vector3(x + endOffset.x, y + endOffset.y, 0), this.vectorScaler));
                        vertices.Add(Vector3.Scale(new Vector3(x + startOffset.x, y + endOffset.y, 0), this.vectorScaler));

                        // Dividing in-tile offsets by the tile size keeps each piece's UVs within
                        // 0..1.
                        uvs.Add(new Vector2(startOffset.x / (float)this.textureCellWidth, startOffset.y / (float)this.textureCellHeight));
                        uvs.Add(new Vector2(endOffset.x / (float)this.textureCellWidth, startOffset.y / (float)this.textureCellHeight));
                        uvs.Add(new Vector2(endOffset.x / (float)this.textureCellWidth, endOffset.y / (float)this.textureCellHeight));
                        uvs.Add(new Vector2(startOffset.x / (float)this.textureCellWidth, endOffset.y / (float)this.textureCellHeight));

                        // Indices refer to the four corners just added: triangles (0,3,2) and
                        // (0,2,1), both clockwise seen from negative z.
                        triangles.Add(vertices.Count - 4);
                        triangles.Add(vertices.Count - 1);
                        triangles.Add(vertices.Count - 2);
                        triangles.Add(vertices.Count - 4);
                        triangles.Add(vertices.Count - 2);
                        triangles.Add(vertices.Count - 3);
                    }
                }
            }

            // Clearing first keeps the new, possibly smaller vertex array from being checked
            // against the old triangle indices.
            this.meshFilter.sharedMesh.Clear();
            this.meshFilter.sharedMesh.vertices = vertices.ToArray();
            this.meshFilter.sharedMesh.uv = uvs.ToArray();
            this.meshFilter.sharedMesh.triangles = triangles.ToArray();

            var meshCollider = this.gameObject.GetComponent<MeshCollider>();
            if (meshCollider != null)
            {
                meshCollider.sharedMesh = this.meshFilter.sharedMesh;
            }
        }

        /// <summary>
        /// Splits a coordinate into tile origin and offset within the tile. Integer division
        /// truncates toward zero, so negative x and y are corrected: width 4, x=-3 gives tile -4,
        /// offset 1.
        /// </summary>
        private PointOnSquareWithOffset GetPointWithOffset(IntPoint position, bool right = false)
        {
            var result = new PointOnSquareWithOffset();

            result.squarePosition.x = (position.x / this.textureCellWidth) * this.textureCellWidth;
            result.squarePosition.y = (position.y / this.textureCellHeight) * this.textureCellHeight;

            result.offset.x = Mathf.Abs(position.x) % this.textureCellWidth;
            result.offset.y = Mathf.Abs(position.y) % this.textureCellHeight;

            // With right set, a boundary is reported as the far edge of the previous tile with
            // offset equal to the tile width; only x gets this treatment.
            if (result.offset.x == 0)
            {
                if (right)
                {
                    result.squarePosition.x -= this.textureCellWidth;
                    result.offset.x = this.textureCellWidth;
                }
            }
            else
            {
                if (position.x < 0)
                {
                    result.squarePosition.x -= this.textureCellWidth;
                    result.offset.x = this.textureCellWidth - result.offset.x;
                }
            }

            if (result.offset.y != 0 && position.y < 0)
            {
                result.squarePosition.y -= this.textureCellHeight;
                result.offset.y = this.textureCellHeight - result.offset.y;
            }

            return result;
        }

        private struct PointOnSquareWithOffset
        {
            /// <summary>
            /// Tile origin, a multiple of the tile size; offset counts grid cells from it.
            /// </summary>
            public IntPoint squarePosition;

            public IntPoint offset;
        }

        /// <summary>
        /// Collects quads without touching the drawer until End. Its constructor is internal, and
        /// NewQuads supplies one bound to this drawer.
        /// </summary>
        public class PlaneDrawerQuads
        {
            private readonly PlaneDrawer target;

            private readonly List<IntQuad> quads;

            internal PlaneDrawerQuads(PlaneDrawer target)
            {
                this.target = target;
                this.quads = new List<IntQuad>();
            }

            public PlaneDrawerQuads AddQuad(IntQuad quad)
            {
                // A quad on the same row and height that starts where the last one ends is not
                // added as a separate entry.
                if (this.quads.Count > 0)
                {
                    var lastQuad = this.quads[this.quads.Count - 1];

                    if (lastQuad.position.y == quad.position.y
                        && lastQuad.size.y == quad.size.y
                        && lastQuad.position.x + lastQuad.size.x == quad.position.x)
                    {
                        lastQuad.size.x += quad.size.x;
                        return this;
                    }
                }

                this.quads.Add(quad);
                return this;
            }

            public void End()
            {
                // The drawer takes this list itself, not a copy, and the mesh is rebuilt
                // immediately.
                this.target.quads = this.quads;
                this.target.UpdateMesh();
            }
        }
    }
}
