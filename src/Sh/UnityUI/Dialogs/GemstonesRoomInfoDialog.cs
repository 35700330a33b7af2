/*
 * Shows a room's worker slots with the room description, building one slot per allowed worker and
 * filling the first slots with the current workers in order. Clicking a slot highlights only that
 * slot and points the units panel at its unit. A drop fills the target slot in place, while
 * RefreshUnits rebuilds every slot. The _slots map from slot id to slot is shared by the rebuild,
 * selection and hide handlers.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.Units;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityUI.Dialogs.Components;

namespace Sh.UnityUI.Dialogs {
	public class GemstonesRoomInfoDialog : BaseRoomDialogWithUnitsPanel {
		[SerializeField] private RectTransform   _unitsLayout;
		[SerializeField] private UnitReductionTimeSlot _unitSlotPrefab;
		[SerializeField] private Text            _addWorkersHint;
		
		private const UnitStat _prefrerredUnitStat = UnitStat.ALCHEMIST;
		
		private readonly Dictionary<int, UnitSlot> _slots = new Dictionary<int, UnitSlot>();

		protected override void Init() {
			_unitsPanel.SetRoomDescription(Localization.Get(room.Room.LongDescription));
			RecreateSlots();
		}

		/// <summary>
		/// Everything is torn down first (selection, map, child objects) so no stale slot or id
		/// survives a rebuild. For example, MaxWorkers 3 with one worker gives slots with ids 1, 2
		/// and 3, only slot 1 filled, and the hint hidden.
		/// </summary>
		private void RecreateSlots() {
			_unitsPanel.DeselectUnit();
			_slots.Clear();
			UIUtils.DestroyChildren(_unitsLayout);

			IList<Unit> workers = room.GetWorkers().ToList();
			// The add-workers hint is visible only when the room has no workers at all.
			_addWorkersHint.gameObject.SetActive(workers.Count == 0);
			for (int i = 0; i < room.Room.MaxWorkers; i++) {
				UnitReductionTimeSlot slot = Instantiate(_unitSlotPrefab);
				Unit workerUnit = i < workers.Count ? workers[i] : null;
				slot.Init(workerUnit, UnitSlot.UnitSlotType.WorkersContainerView, false);
				if (workerUnit != null) {
					slot.SetStatValue(UnitStat.ALCHEMIST);
				}
				slot.SetSlotId(i + 1);
				slot.SetDraggable(false);
				slot.SetClickAction(OnSlotSelected);
				slot.SetDropAction(OnUnitDrop);
				slot.transform.SetParent(_unitsLayout.transform, false);
				// Dictionary.Add throws on a duplicate key, so slot ids must be distinct within
				// one rebuild.
				_slots.Add(slot.GetId(), slot);
				slot.SetDraggable(false);
			}
		}

		private void OnSlotSelected(int slotId) {
			foreach (KeyValuePair<int, UnitSlot> keyValue in _slots) {
				if (keyValue.Key == slotId) {
					keyValue.Value.SelectSlot();
				} else {
					keyValue.Value.UnSelectSlot();
				}
			}

			_unitsPanel.ShowUnits();
			// Indexing _slots throws KeyNotFoundException if the clicked id is not a current slot.
			_unitsPanel.SetSelectedUnit(_slots[slotId].GetUnitId());
		}

		/// <summary>
		/// Only the target slot is re-initialised with the dragged unit; the other slots are not
		/// rebuilt here.
		/// </summary>
		protected override void OnCompleteDrop(UnitSlot draggedSlot, UnitSlot interactedSlot) {
			interactedSlot.Init(draggedSlot.GetUnit(), UnitSlot.UnitSlotType.WorkersContainerView, false);
			interactedSlot.SetStatValue(UnitStat.ALCHEMIST);
		}

		protected override void RefreshUnits() {
			RecreateSlots();
			_unitsPanel.Refresh();
		}

		protected override void OnHideUnitsPanel() {
			foreach (KeyValuePair<int, UnitSlot> keyValue in _slots) {
				keyValue.Value.UnSelectSlot();
			}
		}
	}
}
