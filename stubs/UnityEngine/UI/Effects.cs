// The engine's stand-in: the mesh effects (BaseMeshEffect, Shadow, Outline) and Mask. They keep their settings; the renderer that would draw them is not here.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public abstract class BaseMeshEffect : UIBehaviour, IMeshModifier
	{
		private Graphic m_Graphic;

		protected Graphic graphic { get { return m_Graphic != null ? m_Graphic : (m_Graphic = GetComponent<Graphic>()); } }

		public abstract void ModifyMesh(VertexHelper vh);
	}

	public class Shadow : BaseMeshEffect
	{
		[SerializeField] private Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);
		[SerializeField] private Vector2 m_EffectDistance = new Vector2(1f, -1f);
		[SerializeField] private bool m_UseGraphicAlpha = true;

		public Color effectColor { get { return m_EffectColor; } set { m_EffectColor = value; } }
		public Vector2 effectDistance { get { return m_EffectDistance; } set { m_EffectDistance = value; } }
		public bool useGraphicAlpha { get { return m_UseGraphicAlpha; } set { m_UseGraphicAlpha = value; } }

		public override void ModifyMesh(VertexHelper vh) { }
	}

	public class Outline : Shadow
	{
	}

	public class Mask : UIBehaviour, IMaterialModifier
	{
		[SerializeField] private bool m_ShowMaskGraphic = true;
		private Graphic m_Graphic;

		public RectTransform rectTransform { get { return transform as RectTransform; } }
		public bool showMaskGraphic { get { return m_ShowMaskGraphic; } set { m_ShowMaskGraphic = value; } }
		public Graphic graphic { get { return m_Graphic != null ? m_Graphic : (m_Graphic = GetComponent<Graphic>()); } }

		public virtual bool MaskEnabled() { return IsActive() && graphic != null; }
		public virtual Material GetModifiedMaterial(Material baseMaterial) { return baseMaterial; }
	}
}
