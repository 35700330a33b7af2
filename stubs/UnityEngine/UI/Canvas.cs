// The engine's stand-in: CanvasScaler and GraphicRaycaster, which keep their settings. There is no screen or pointer, so raycasts hit nothing.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class CanvasScaler : UIBehaviour
	{
		[SerializeField] protected Vector2 m_ReferenceResolution = new Vector2(800f, 600f);

		public Vector2 referenceResolution { get { return m_ReferenceResolution; } set { m_ReferenceResolution = value; } }
	}

	public class GraphicRaycaster : BaseRaycaster
	{
		public override Camera eventCamera { get { return null; } }

		public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList) { }
	}
}
