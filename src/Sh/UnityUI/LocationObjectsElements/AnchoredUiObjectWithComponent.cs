/*
 * Pairs a component with an AnchoredUiObject on the same GameObject, adding one if none exists. It
 * can fit that object to a room or destroy the whole GameObject.
 */
using Sh.Rooms;
using Sh.UnityUI.GuiSystem;
using UnityEngine;

namespace Sh.UnityUI.LocationObjectsElements
{
	public class AnchoredUiObjectWithComponent<T> where T : MonoBehaviour
	{
		private T _component;
		private AnchoredUiObject _anchoredUiObject;

		public AnchoredUiObjectWithComponent(T component)
		{
			this._component = component;
			this._anchoredUiObject = GetOrCreateAnchoredUiObject(_component.gameObject);
		}

		private static AnchoredUiObject GetOrCreateAnchoredUiObject(GameObject go)
		{
			// Throws unless the GameObject has a RectTransform.
			if (go.GetComponent<RectTransform>() == null)
			{
				throw new System.Exception("GameObject without RectTransform can't be AnchoredUiObject");
			}

			return go.GetComponent<AnchoredUiObject>() ?? go.AddComponent<AnchoredUiObject>();
		}

		public T GetComponent()
		{
			return _component;
		}

		public AnchoredUiObject GetAnchoredUiObject()
		{
			return _anchoredUiObject;
		}

		public void FitInRoom(Canvas canvas, RoomBase room)
		{
			Vector3 roomWidthHeight = room.GetSizeInMeters();
			// Anchors at half the room size, pushed 0.01 toward negative z, and sized to the room.
			// For example, size (4,3,0) gives (2,1.5,-0.01).
			_anchoredUiObject.Init(room.transform, canvas, roomWidthHeight/2 + new Vector3(0, 0, -0.01f), roomWidthHeight);
		}

		public void Destroy()
		{
			// After the first call _component is null, so repeated calls do nothing.
			if (_component != null)
			{
				GameObject.Destroy(_component.gameObject);
				_component = null;
				_anchoredUiObject = null;
			}
		}
	}
}
