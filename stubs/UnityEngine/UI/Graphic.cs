// The engine's stand-in: Graphic, MaskableGraphic and the mesh they hand to the renderer (VertexHelper, UIVertex). Nothing is drawn.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public enum CanvasUpdate { Prelayout = 0, Layout = 1, PostLayout = 2, PreRender = 3, LatePreRender = 4, MaxUpdateValue = 5 }

	public interface ICanvasElement
	{
		Transform transform { get; }
		void Rebuild(CanvasUpdate executing);
		void LayoutComplete();
		void GraphicUpdateComplete();
		bool IsDestroyed();
	}

	public interface IMeshModifier
	{
		void ModifyMesh(VertexHelper verts);
	}

	public interface IMaterialModifier
	{
		Material GetModifiedMaterial(Material baseMaterial);
	}

	public abstract class Graphic : UIBehaviour, ICanvasElement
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
		public int depth { get { return -1; } }

		public virtual Material defaultMaterial { get { return null; } }
		public virtual Material material
		{
			get { return m_Material != null ? m_Material : defaultMaterial; }
			set
			{
				if (m_Material == value) return;
				m_Material = value;
				SetMaterialDirty();
			}
		}

		public virtual Material materialForRendering
		{
			get
			{
				Material current = material;
				foreach (IMaterialModifier modifier in GetComponents<IMaterialModifier>())
					current = modifier.GetModifiedMaterial(current);
				return current;
			}
		}

		public virtual Texture mainTexture { get { return null; } }

		public virtual void SetAllDirty()
		{
			SetLayoutDirty();
			SetVerticesDirty();
			SetMaterialDirty();
		}

		public virtual void SetLayoutDirty() { }
		public virtual void SetVerticesDirty() { }
		public virtual void SetMaterialDirty() { }

		// The mesh that a renderer would draw: the graphic's quad, then the mesh effects on the object.
		public virtual void Rebuild(CanvasUpdate update)
		{
			if (update != CanvasUpdate.PreRender) return;
			var vh = new VertexHelper();
			OnPopulateMesh(vh);
			foreach (IMeshModifier modifier in GetComponents<IMeshModifier>())
				modifier.ModifyMesh(vh);
		}

		public virtual void LayoutComplete() { }
		public virtual void GraphicUpdateComplete() { }

		protected virtual void OnPopulateMesh(VertexHelper vh)
		{
			vh.Clear();
			RectTransform rt = rectTransform;
			Rect r = rt != null ? rt.rect : new Rect(0f, 0f, 0f, 0f);
			Color32 c = color;
			vh.AddVert(new Vector3(r.xMin, r.yMin), c, Vector2.zero);
			vh.AddVert(new Vector3(r.xMin, r.yMax), c, Vector2.up);
			vh.AddVert(new Vector3(r.xMax, r.yMax), c, Vector2.one);
			vh.AddVert(new Vector3(r.xMax, r.yMin), c, Vector2.right);
			vh.AddTriangle(0, 1, 2);
			vh.AddTriangle(2, 3, 0);
		}

		public virtual void SetNativeSize() { }

		public virtual bool Raycast(Vector2 sp, Camera eventCamera) { return isActiveAndEnabled; }

		// Fades are the renderer's (they tint the drawn vertices, not color): nothing to draw here.
		public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) { }
		public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha, bool useRGB) { }
		public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { }

		public Rect GetPixelAdjustedRect() { RectTransform rt = rectTransform; return rt != null ? rt.rect : new Rect(0f, 0f, 0f, 0f); }
	}

	public abstract class MaskableGraphic : Graphic, IMaterialModifier
	{
		[SerializeField] private bool m_Maskable = true;

		public bool maskable { get { return m_Maskable; } set { m_Maskable = value; } }
		public bool isMaskingGraphic { get; set; }

		public virtual Material GetModifiedMaterial(Material baseMaterial) { return baseMaterial; }
		public virtual void RecalculateClipping() { }
		public virtual void RecalculateMasking() { }
	}

	public struct UIVertex
	{
		public Vector3 position;
		public Vector3 normal;
		public Vector4 tangent;
		public Color32 color;
		public Vector4 uv0;
		public Vector4 uv1;

		public static UIVertex simpleVert = new UIVertex { position = Vector3.zero, normal = Vector3.back, tangent = new Vector4(1f, 0f, 0f, -1f), color = Color.white };
	}

	public class VertexHelper
	{
		private readonly List<UIVertex> m_Vertices = new List<UIVertex>();
		private readonly List<int> m_Indices = new List<int>();

		public int currentVertCount { get { return m_Vertices.Count; } }
		public int currentIndexCount { get { return m_Indices.Count; } }

		public void Clear()
		{
			m_Vertices.Clear();
			m_Indices.Clear();
		}

		public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = m_Vertices[i]; }
		public void SetUIVertex(UIVertex vertex, int i) { m_Vertices[i] = vertex; }
		public void AddVert(UIVertex v) { m_Vertices.Add(v); }

		public void AddVert(Vector3 position, Color32 color, Vector2 uv0)
		{
			UIVertex v = UIVertex.simpleVert;
			v.position = position;
			v.color = color;
			v.uv0 = new Vector4(uv0.x, uv0.y, 0f, 0f);
			m_Vertices.Add(v);
		}

		public void AddTriangle(int idx0, int idx1, int idx2)
		{
			m_Indices.Add(idx0);
			m_Indices.Add(idx1);
			m_Indices.Add(idx2);
		}

		public void GetUIVertexStream(List<UIVertex> stream)
		{
			stream.Clear();
			foreach (int i in m_Indices) stream.Add(m_Vertices[i]);
		}
	}
}
