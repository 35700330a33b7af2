/*
 * Receives unit drags and turns a drop into a call of (dragged unit, target unit). The target is
 * the active unit view in this area whose pivot is nearest the dragged copy's center. The drop
 * counts as handled only when the dragged item carries a unit and a handler is set.
 */
using Sh.Coop.BattleMap;
using System;
using System.Linq;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Coop
{
	public class CoopBattlePointUnitViewDropArea : DragItemBase, ICoopBattlePointUnitViewDropArea
	{
		private Action<ICoopUnit, ICoopUnit> _dropHandler;

		protected override void Awake()
		{
			base.Awake();
			// The area itself cannot be dragged; it only accepts drops.
			_draggable = false;
			SetDropAction(OnDrop);
		}

		private bool OnDrop(DragItemBase draggedItem, DragItemBase interactedItem)
		{
			if (draggedItem == null || interactedItem == null)
			{
				return false;
			}
			var interactedSquadItem = interactedItem.GetComponent<CoopBattlePointUnitViewDropArea>();
			if (interactedSquadItem == null)
			{
				return false;
			}

			var from = draggedItem.GetComponent<ICoopBattlePointUnitView>();
			if (from == null)
			{
				return false;
			}

			var draggedCenter = from.GetDraggedItemCenter();
			// Each view measures the squared distance in its own local space, and inactive views
			// are skipped. The target unit is null when the nearest slot is empty or when no views
			// exist.
			var to = interactedSquadItem.GetComponentsInChildren<CoopBattlePointUnitView>(false)
				.OrderBy(r => Vector3.SqrMagnitude(r.RectTransform.InverseTransformPoint(draggedCenter)))
					.FirstOrDefault();
			var unit = to != null ? to.GetUnit() : null;

			if (from.GetUnit() != null && _dropHandler != null)
			{
				_dropHandler(from.GetUnit(), unit);
				return true;
			}
			return false;
		}

		public void SetDropHandler(Action<ICoopUnit, ICoopUnit> dropHandler)
		{
			_dropHandler = dropHandler;
		}
	}
}
