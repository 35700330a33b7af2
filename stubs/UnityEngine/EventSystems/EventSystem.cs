// The engine's stand-in: EventSystem and the raycasters. There is no pointer device, so raycasts hit nothing.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	public class EventSystem : UIBehaviour
	{
		public static EventSystem current { get; set; }

		private GameObject m_CurrentSelected;

		public int pixelDragThreshold { get; set; } = 10;

		protected override void OnEnable()
		{
			base.OnEnable();
			if (current == null)
				current = this;
		}

		protected override void OnDisable()
		{
			if (current == this)
				current = null;
			base.OnDisable();
		}

		/// <summary>
		/// Only the field is set here, and pointer is ignored. Unity also sends deselect and select
		/// events to the old and new objects.
		/// </summary>
		public void SetSelectedGameObject(GameObject selected, BaseEventData pointer) { m_CurrentSelected = selected; }

		public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults) { raycastResults.Clear(); }
	}

	public abstract class BaseRaycaster : UIBehaviour
	{
		public abstract Camera eventCamera { get; }
		public abstract void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList);
	}
}
