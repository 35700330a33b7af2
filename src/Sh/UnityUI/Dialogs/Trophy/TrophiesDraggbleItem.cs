/*
 * Drag source for a trophy. When a drag starts, it builds a floating copy that shows the trophy
 * icon above the pointer. Data.BeginDrag and Data.EndDrag bracket the drag. SetTrophyData must be
 * called before any drag, since the copy and both calls read Data.
 */
using Sh.ResourceLoading.Icons;
using System.Collections.Generic;
using Sh.UnityUI.Tutorial;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Trophy
{
	public class TrophiesDraggbleItem : DragItemBase
	{
		public TrophyData Data { get; private set; }

		[SerializeField] private Image _icon;
		[SerializeField] private GameObject _throbber;

		private readonly Vector2 _dragItemOffset = new Vector2(0, 160.0f);

		public void SetTrophyData(TrophyData data)
		{
			Data = data;
		}

		protected override void CreateDraggedItem(Vector2 position)
		{
			//If current DragItem is already exist or tutorial is running
			if (_draggedItem != null || Main.Instance.Session.Tutorial.IsUnderMainTutorial())
			{
				return;
			}
			// The copy is cast to this type, so GetDraggedObject must return a
			// TrophiesDraggbleItem. Its icon loads through this item's RawIconLoader, which is
			// reused when present.
			_draggedItem = GetDraggedObject();
			TrophiesDraggbleItem draggedItem = (TrophiesDraggbleItem)_draggedItem;

			draggedItem._icon.gameObject.SetActive(false);
			draggedItem._throbber.gameObject.SetActive(true);
			
			var rawIconLoader = GetComponent<RawIconLoader>() ?? gameObject.AddComponent<RawIconLoader>();
			
			draggedItem._icon.gameObject.SetActive(false);

			rawIconLoader.Load(draggedItem._icon, () =>
			{
				draggedItem._icon.gameObject.SetActive(true);
				draggedItem._throbber.SetActive(false);
			}, Data.IconName);

			// The 160-unit upward offset is scaled by lossyScale. At a scale of 0.5 the copy sits
			// 80 units above the pointer, and DragBegined receives the negated offset.
			Vector2 offsetScaled = Vector2.Scale(_dragItemOffset, transform.lossyScale);

			_draggedItem.DragBegined(-offsetScaled, this);
			_draggedItem.transform.position = position + offsetScaled;
			_draggedItem.transform.rotation = transform.rotation;
			_draggedItem.transform.localScale = transform.localScale;

			if (_scaleOnDrag)
			{
				_scaleValue = 1.5f;
				_draggedItem.transform.localScale *= _scaleValue;
			}

			// Raycasts are turned off on the copy so it does not block the drop targets under the
			// pointer.
			foreach (Graphic uiElement in _draggedItem.GetComponentsInChildren<Graphic>())
			{
				uiElement.raycastTarget = false;
			}

			Data.BeginDrag();
		}

		protected override void DragDone(bool dragSuccess)
		{
			base.DragDone(dragSuccess);
			Data.EndDrag();
		}

		public override void OnPointerDown(PointerEventData eventData)
		{
			base.OnPointerDown(eventData);

			//If there is tutorial the allow to move object when there is tutorial object definition
			if (!TutorialViewInputFilter.IsUiAllowed(gameObject))
			{
				return;
			}

			// Passes the potential-drag event to parent IInitializePotentialDragHandler
			// components, but only after the tutorial filter allows this object.
			ExecuteForParents<IInitializePotentialDragHandler>(parent => parent.OnInitializePotentialDrag(eventData));
		}

		protected override void SortTargetItems(List<DragItemBase> targetItems, DragItemBase draggedItem)
		{
			// Drop candidates are ordered with a comparer built around the dragged copy.
			DragItemBaseContainsCenterComparer comparer = new DragItemBaseContainsCenterComparer(draggedItem);
			targetItems.Sort(comparer);
		}
	}
}
