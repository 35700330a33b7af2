// The engine's stand-in: EventSystem, the input modules and raycasters. There is no pointer device, so raycasts hit nothing.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	public class EventSystem : UIBehaviour
	{
		public static EventSystem current { get; set; }

		private GameObject m_CurrentSelected;

		public bool sendNavigationEvents { get; set; } = true;
		public int pixelDragThreshold { get; set; } = 10;
		public GameObject firstSelectedGameObject { get; set; }
		public BaseInputModule currentInputModule { get { return GetComponent<BaseInputModule>(); } }
		public GameObject currentSelectedGameObject { get { return m_CurrentSelected; } }
		public bool alreadySelecting { get; private set; }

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

		public void SetSelectedGameObject(GameObject selected) { SetSelectedGameObject(selected, new BaseEventData(this)); }

		public void SetSelectedGameObject(GameObject selected, BaseEventData pointer)
		{
			if (alreadySelecting || selected == m_CurrentSelected) return;
			alreadySelecting = true;
			GameObject previous = m_CurrentSelected;
			m_CurrentSelected = selected;
			if (previous != null)
				foreach (IDeselectHandler handler in previous.GetComponents<IDeselectHandler>())
					handler.OnDeselect(pointer);
			if (selected != null)
				foreach (ISelectHandler handler in selected.GetComponents<ISelectHandler>())
					handler.OnSelect(pointer);
			alreadySelecting = false;
		}

		public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
		{
			raycastResults.Clear();
		}

		public bool IsPointerOverGameObject() { return false; }
		public bool IsPointerOverGameObject(int pointerId) { return false; }
	}

	public abstract class BaseInputModule : UIBehaviour
	{
		public virtual void Process() { }
	}

	public abstract class PointerInputModule : BaseInputModule
	{
		public const int kMouseLeftId = -1;
		public const int kMouseRightId = -2;
		public const int kMouseMiddleId = -3;
		public const int kFakeTouchesId = -4;
	}

	public class StandaloneInputModule : PointerInputModule
	{
		public bool forceModuleActive { get; set; }
	}

	public abstract class BaseRaycaster : UIBehaviour
	{
		public abstract Camera eventCamera { get; }
		public abstract void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList);
	}
}
