/*
 * Tints a UI graphic's mesh with a four-corner gradient. Each vertex's local position is mapped to
 * 0..1 coordinates across the rect, and its color is multiplied by the corner colors blended at
 * that point, so white corners (the default) leave the mesh unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class UiGradient : BaseMeshEffect
	{
		protected internal struct LocalPositionUiMatrix2X3
		{
			private readonly float _m00;

			private readonly float _m01;

			private readonly float _m02;

			private readonly float _m10;

			private readonly float _m11;

			private readonly float _m12;

			/// <summary>
			/// With dir = Vector2.right, as ModifyMesh passes, this reduces to u = (x -
			/// min.x)/width and v = (y - min.y)/height; for min (-50,-25) and size (100,50), vertex
			/// (0,0) maps to (0.5,0.5) and (50,25) to (1,1).
			/// </summary>
			public LocalPositionUiMatrix2X3(Rect rect, Vector2 dir)
			{
				float x = dir.x;
				float y = dir.y;
				Vector2 min = rect.min;
				Vector2 size = rect.size;
				float half = 0.5f;
				float offsetX = min.x / size.x + half;
				float offsetY = min.y / size.y + half;
				_m00 = x / size.x;
				_m01 = y / size.y;
				_m02 = 0f - (offsetX * x - offsetY * y - half);
				_m10 = y / size.x;
				_m11 = x / size.y;
				_m12 = 0f - (offsetX * y + offsetY * x - half);
			}

			public static Vector2 operator *(LocalPositionUiMatrix2X3 m, Vector2 v)
			{
				float x = m._m00 * v.x - m._m01 * v.y + m._m02;
				float y = m._m10 * v.x + m._m11 * v.y + m._m12;
				return new Vector2(x, y);
			}
		}

		[SerializeField]
		private Color _topLeftColor = Color.white;

		[SerializeField]
		private Color _topRightColor = Color.white;

		[SerializeField]
		private Color _bottomRightColor = Color.white;

		[SerializeField]
		private Color _bottomLeftColor = Color.white;

		public override void ModifyMesh(VertexHelper vh)
		{
			if (enabled)
			{
				LocalPositionUiMatrix2X3 matrix = new LocalPositionUiMatrix2X3(graphic.rectTransform.rect, Vector2.right);
				UIVertex vertex = default(UIVertex);
				for (int i = 0; i < vh.currentVertCount; i++)
				{
					vh.PopulateUIVertex(ref vertex, i);
					Vector2 t = matrix * (Vector2)vertex.position;
					vertex.color = (Color32)((Color)vertex.color * Bilerp(_bottomLeftColor, _bottomRightColor, _topLeftColor, _topRightColor, t));
					vh.SetUIVertex(vertex, i);
				}
			}
		}

		/// <summary>
		/// t.x blends left to right and t.y bottom to top; being unclamped, it extrapolates for
		/// vertices outside the rect.
		/// </summary>
		private static Color Bilerp(Color a1, Color a2, Color b1, Color b2, Vector2 t)
		{
			Color a3 = Color.LerpUnclamped(a1, a2, t.x);
			Color b3 = Color.LerpUnclamped(b1, b2, t.x);
			return Color.LerpUnclamped(a3, b3, t.y);
		}
	}
}
