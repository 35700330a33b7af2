// The engine's stand-in: Graphic, MaskableGraphic and the mesh they hand to the renderer (VertexHelper, UIVertex). Nothing is drawn.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public abstract class Graphic : UIBehaviour
	{
		[SerializeField] protected Material m_Material;
		[SerializeField] private Color m_Color = Color.white;
		[SerializeField] private bool m_RaycastTarget = true;

		public virtual Color color
		{
			get { return m_Color; }
			set
			{
				if (m_Color == value) return;
				m_Color = value;
				SetVerticesDirty();
			}
		}

		public virtual bool raycastTarget { get { return m_RaycastTarget; } set { m_RaycastTarget = value; } }
		public RectTransform rectTransform { get { return transform as RectTransform; } }
		public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }

		public virtual Material material
		{
			get { return m_Material; }
			set
			{
				if (m_Material == value) return;
				m_Material = value;
				SetMaterialDirty();
			}
		}

		// The renderer would rebuild the mesh or the material on its next frame; there is none.
		public virtual void SetVerticesDirty() { }
		public virtual void SetMaterialDirty() { }

		protected virtual void OnPopulateMesh(VertexHelper vh) { vh.Clear(); }

		public virtual void SetNativeSize() { }

		public virtual bool Raycast(Vector2 sp, Camera eventCamera) { return isActiveAndEnabled; }

		// Fades are the renderer's (they tint the drawn vertices, not color): nothing to draw here.
		public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) { }
	}

	public abstract class MaskableGraphic : Graphic
	{
	}

	public struct UIVertex
	{
		public Vector3 position;
		public Color32 color;
	}

	public class VertexHelper
	{
		private readonly List<UIVertex> m_Vertices = new List<UIVertex>();

		public int currentVertCount { get { return m_Vertices.Count; } }

		public void Clear() { m_Vertices.Clear(); }
		public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = m_Vertices[i]; }
		public void SetUIVertex(UIVertex vertex, int i) { m_Vertices[i] = vertex; }
	}
}
