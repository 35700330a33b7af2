// The engine's stand-in: the mesh effects (BaseMeshEffect, Shadow, Outline) and Mask. They keep their settings; the renderer that would draw them is not here.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public abstract class BaseMeshEffect : UIBehaviour
	{
		private Graphic m_Graphic;

		public Graphic graphic { get { return m_Graphic != null ? m_Graphic : (m_Graphic = GetComponent<Graphic>()); } }

		public abstract void ModifyMesh(VertexHelper vh);
	}

	public class Shadow : BaseMeshEffect
	{
		[SerializeField] private Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);

		public Color effectColor { get { return m_EffectColor; } set { m_EffectColor = value; } }

		public override void ModifyMesh(VertexHelper vh) { }
	}

	public class Outline : Shadow
	{
	}

	public class Mask : UIBehaviour
	{
	}
}
