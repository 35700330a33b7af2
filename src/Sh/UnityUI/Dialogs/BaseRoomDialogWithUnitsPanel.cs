/*
 * Room dialog with a draggable unit panel, created in Awake, whose drops move workers between
 * rooms. A drop onto a unit slot swaps the dragged unit into this room and the target unit into
 * the dragged unit's old room. Each unit is first removed from work, possibly after a
 * confirmation, and the reassignments and onComplete run only once both removals finish.
 * Subclasses hook in through the virtual drop checks, panel callbacks and OnCompleteDrop.
 */
using System;
using Sh.Checkers;
using Sh.Rooms;
using Sh.Settings;
using Sh.Units;
using UnityEngine;

namespace Sh.UnityUI.Dialogs
{
	public class BaseRoomDialogWithUnitsPanel : BaseRoomDialog
	{
		[SerializeField]
		private UnitManagementPanel _unitsPanelPrafab;

		protected UnitManagementPanel _unitsPanel;

		/// <summary>
		/// The panel is built per dialog instance and wired before use, so the drop action and
		/// show/hide callbacks reach this dialog.
		/// </summary>
		protected virtual void Awake()
		{
			_unitsPanel = Instantiate(_unitsPanelPrafab);
			_unitsPanel.transform.SetParent(transform, false);
			_unitsPanel.SetUnitDropAction(OnUnitDrop);
			_unitsPanel.OnShowUnits += OnShowUnitsPanel;
			_unitsPanel.OnHideUnits += OnHideUnitsPanel;
		}

		protected virtual void RefreshUnits()
		{
			_unitsPanel.Refresh();
		}

		protected virtual void OnShowUnitsPanel()
		{
		}

		protected virtual void OnHideUnitsPanel()
		{
		}

		protected virtual bool IsSlotsSuitableToDrop(UnitSlot draggedSlot, UnitSlot interactedSlot)
		{
			// A drop back onto a slot inside the unit panel itself is rejected.
			return interactedSlot.GetSlotType() != UnitSlot.UnitSlotType.UnitManagemantPanel;
		}

		protected virtual bool OnUnitDrop(DragItemBase draggedItem, DragItemBase interactedItem)
		{
			UnitSlot draggedSlot = draggedItem as UnitSlot;
			UnitSlot interactedSlot = interactedItem as UnitSlot;

			// Non-slot items and unsuitable pairs are rejected before any work state changes.
			if (draggedSlot == null || interactedSlot == null || !IsSlotsSuitableToDrop(draggedSlot, interactedSlot))
			{
				return false;
			}

			TryDropUnitToSlot(draggedSlot, interactedSlot);

			return false;
		}

		protected virtual void OnCompleteDrop(UnitSlot draggedSlot, UnitSlot interactedSlot)
		{
		}

		protected void TryDropUnitToSlot(UnitSlot draggedSlot, UnitSlot interactedSlot)
		{
			Unit draggedUnit = draggedSlot.GetUnit();
			Unit interactedUnit = interactedSlot.GetUnit();

			TrySwapWorkers(draggedUnit, interactedUnit, () =>
			{
				// Runs only after a swap completes, then clears the dragged slot's drop action and
				// refreshes the panel.
				OnCompleteDrop(draggedSlot, interactedSlot);

				draggedSlot.SetDropAction(null);

				RefreshUnits();
			});
		}

		private void TryAssignNewWork(Unit unit, RoomBase newWorkingRoom)
		{
			// A null target, as for a dragged unit that was not working, means this dialog's room.
			if (newWorkingRoom == null)
			{
				newWorkingRoom = room;
			}

			// Full rooms and units that UnitDropper rejects are skipped without notice, leaving
			// the unit unassigned.
			if (unit == null || newWorkingRoom == null || newWorkingRoom.GetWorkers().Full())
			{
				return;
			}
			else if (!UnitDropper.CanDrop(unit, newWorkingRoom))
			{
				return;
			}

			unit.GetWorker().AssignNewWork(newWorkingRoom.GetWorkers());
		}

		private void TryRemoveFromWork(Unit unit, Action onComplete)
		{
			Action removeUnitFromWorkAndCompete = () =>
			{
				if (unit != null)
				{
					unit.GetWorker().RemoveFromWork();
				}

				if (onComplete != null)
				{
					onComplete();
				}
			};

			// When a confirmation is shown, removal waits for its answer; a negative answer stops
			// here and onComplete never runs. Without a prompt the unit is removed at once.
			if (UnitDropper.TryAskContinueProcessInRoom(unit, (result) =>
			{
				if (!result)
				{
					return;
				}

				removeUnitFromWorkAndCompete();
			}))
			{
				return;
			}

			removeUnitFromWorkAndCompete();
		}

		protected virtual void TrySwapWorkers(Unit draggedUnit, Unit interactedUnit, Action onComplete)
		{
			// The dragged unit's current room is captured before removal, because the interacted
			// unit is sent there afterwards.
			RoomBase draggedUnitWorkingRoom = draggedUnit != null && draggedUnit.GetWorker().Working ? draggedUnit.GetWorker().CurrentWorkingRoom.GetRoom() : null;

			bool interactedUnitCouldTryWorkInRoom = interactedUnit == null || draggedUnitWorkingRoom == null || UnitDropper.CanDrop(interactedUnit, draggedUnitWorkingRoom);
			bool draggedUnitCouldTryWorkInRoom = draggedUnit != null && UnitDropper.CanDrop(draggedUnit, room);

			// Aborts when either unit cannot work in its destination, when there is no dragged
			// unit, or when it already works in this room.
			if (!interactedUnitCouldTryWorkInRoom || !draggedUnitCouldTryWorkInRoom || room.GetWorkers().Contains(draggedUnit))
			{
				return;
			}

			// E.g. dragged works in room A and the target works here: both are removed, the
			// dragged unit is assigned here and the target to A. If the dragged unit was idle, the
			// target is offered this room again after the dragged unit takes a place.
			TryRemoveFromWork(draggedUnit, () =>
			{
				TryRemoveFromWork(interactedUnit, () =>
				{
					TryAssignNewWork(draggedUnit, room);
					TryAssignNewWork(interactedUnit, draggedUnitWorkingRoom);

					if (onComplete != null)
					{
						onComplete();
					}
				});
			});
		}
	}
}
