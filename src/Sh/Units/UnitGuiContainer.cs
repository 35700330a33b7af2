/*
 * Stacks anchored UI objects above a unit, each bound to its skeleton follower. Adding or removing
 * an object only marks the layout dirty. Update then sorts the list, health bars first and the
 * rest by instance ID, and places each object above the one before, starting higher for adult
 * units than for children. Destroyed entries met during layout are logged and dropped.
 */
using System;
using System.Collections.Generic;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.LocationObjectsElements;
using UnityEngine;

namespace Sh.Units
{
	public class UnitGuiContainer
	{
		private readonly Unit _owner;
		private readonly List<AnchoredUiObject> _objects = new List<AnchoredUiObject>();
		private bool _dirty;
		private readonly Vector3 _startPosition;
		private const float ShiftY = 25f;

		public UnitGuiContainer(Unit owner)
		{
			_owner = owner;

			// Children start at 0, other units 0.7 world units up.
			_startPosition = new Vector3(0f, _owner.IsChild() ? 0f : 0.7f, 0f);
		}

		public T AddGuiObject<T>(T guiObject) where T : AnchoredUiObject
		{
			if (guiObject == null)
			{
				throw new Exception("Gui object is null!");
			}

			_dirty = true;
			_objects.Add(guiObject);
			// Each object is bound to the owner's skeleton follower as it is added.
			guiObject.Init(_owner.GetSkeletonFollower());

			return guiObject;
		}

		public T AddGuiObject<T>() where T : AnchoredUiObject
		{
			return AddGuiObject(new GameObject("GuiObject").AddComponent<T>());
		}

		public void AddGuiObject<T>(AnchoredUiObjectWithComponent<T> element) where T : MonoBehaviour
		{
			AddGuiObject(element.GetAnchoredUiObject());
		}

		public T GetGuiObject<T>() where T : MonoBehaviour
		{
			foreach (AnchoredUiObject guiObject in _objects)
			{
				T result = guiObject.GetComponent<T>();
				if (result != null)
				{
					return result;
				}
			}

			return null;
		}

		public void RemoveGuiObject<T>() where T : MonoBehaviour
		{
			T result = GetGuiObject<T>();
			if (result != null)
			{
				RemoveGuiObject(result.GetComponent<AnchoredUiObject>());
			}
		}

		public void RemoveGuiObject<T>(T guiObject) where T : AnchoredUiObject
		{
			if (_objects.Remove(guiObject))
			{
				if (guiObject != null)
				{
					UnityEngine.Object.Destroy(guiObject.gameObject);
				}

				_dirty = true;
			}
			else
			{
				// Removing an object that is not in the list throws.
				throw new Exception("can't remove gui object: not found!");
			}
		}

		private int GuiObjectsComparator(AnchoredUiObject obj1, AnchoredUiObject obj2)
		{
			if (obj1 is UnitHealthBar && !(obj2 is UnitHealthBar))
			{
				return -1;
			}

			if (obj2 is UnitHealthBar && !(obj1 is UnitHealthBar))
			{
				return 1;
			}

			// Ties never return 0, but distinct Unity objects have distinct instance IDs, which
			// gives a fixed order.
			return obj1.GetInstanceID() < obj2.GetInstanceID()
				? -1
				: 1;
		}

		public void Update()
		{
			if (!_dirty)
			{
				return;
			}

			_objects.Sort(GuiObjectsComparator);

			Vector3 curPosition = _startPosition;
			for (int i = 0; i < _objects.Count; i++)
			{
				AnchoredUiObject guiObject = _objects[i];

				// Unity's overloaded == treats destroyed objects as null; for those GetType still
				// gives the type name, while a truly null reference throws and is logged.
				if (guiObject == null)
				{
					string typeName = "null";
					try
					{
						typeName = guiObject.GetType().Name;
					}
					catch (Exception)
					{
						Utils.Log.Logger.Log("UnitGuiContainer object is really null");
					}

					string text = "UnitGuiContainer.Update anchored object '" + typeName + "' is null";
					Utils.Log.Logger.Warning(text);
					// Stepping i back keeps the entry moved into this index from being skipped.
					_objects.RemoveAt(i);
					i--;
				}
				else
				{
					float curHeight = guiObject.RectTransform.sizeDelta.y;
					// Each object is centred half its height above the running position. At y 0.7
					// with a height of 50 UI units, its centre is 0.7 + 25 × scale and the next
					// starts at 0.7 + 75 × scale, ShiftY adding the 25-unit gap.
					guiObject.SetAdjust(new Vector3(curPosition.x, curPosition.y + (curHeight / 2f * UIUtils.UiToWorldScale.y)));
					curPosition += new Vector3(0, (curHeight + ShiftY) * UIUtils.UiToWorldScale.y);
				}
			}
			_dirty = false;
		}
	}
}
