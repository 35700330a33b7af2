// The engine's stand-in: the event data that the UnityEngine.EventSystems handlers receive.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	public class BaseEventData
	{
		/// <summary>
		/// The event system argument is dropped here. Unity keeps it in the event data.
		/// </summary>
		public BaseEventData(EventSystem eventSystem) { }
	}

	public class PointerEventData : BaseEventData
	{
		public List<GameObject> hovered = new List<GameObject>();

		public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

		public RaycastResult pointerCurrentRaycast { get; set; }
		public RaycastResult pointerPressRaycast { get; set; }
		public int pointerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 delta { get; set; }
		public Vector2 pressPosition { get; set; }
		public bool dragging { get; set; }
		public Camera pressEventCamera { get { return pointerPressRaycast.module != null ? pointerPressRaycast.module.eventCamera : null; } }
	}

	public struct RaycastResult
	{
		public GameObject gameObject { get; set; }
		public BaseRaycaster module;
	}
}
