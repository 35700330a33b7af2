/*
 * Shows a room's workers as a row of slots, one per worker place the room allows, next to a units
 * panel. Init sets the room description and builds the slots, and RefreshUnits rebuilds them and
 * then refreshes the panel. Clicking a slot highlights it, unhighlights the others, and opens the
 * panel with that slot's unit selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Scripts.UnityUI.Dialogs;
using Sh;
using Sh.Settings;
using Sh.UI;
using Sh.Units;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityUI.Dialogs.Components;

namespace Scripts.UnityUI.Dialogs
{
	public class SpellUpgradeRoomInfoDialog : BaseRoomDialogWithUnitsPanel
	{
		[SerializeField]
		private RectTransform _unitsLayout;

		[SerializeField]
		private UnitReductionTimeSlot _unitSlotPrefab;

		[SerializeField]
		private UnityEngine.UI.Text _addWorkersHint;
		
		private const UnitStat _prefrerredUnitStat = UnitStat.ALCHEMIST;

		/// <summary>
		/// Maps slot id to slot; it is cleared on every rebuild so it never holds slots whose
		/// objects were destroyed.
		/// </summary>
		private readonly Dictionary<int, UnitSlot> _slots = new Dictionary<int, UnitSlot>();

        protected override void Init()
        {
            _unitsPanel.SetRoomDescription(Localization.Get(room.Room.LongDescription));
			RecreateSlots();
        }

		private void RecreateSlots()
		{
			_unitsPanel.DeselectUnit();
			_slots.Clear();
			UIUtils.DestroyChildren(_unitsLayout);
			// If there are more workers than MaxWorkers, the extra workers get no slot.
			var units = room.GetWorkers().ToList();
			_addWorkersHint.gameObject.SetActive(units.Count == 0);
			for (var i = 0; i < room.Room.MaxWorkers; i++)
			{
				var unitSlot = UnityEngine.Object.Instantiate(_unitSlotPrefab);
				// With MaxWorkers 3 and one worker, slots 1 to 3 are built, only slot 1 holds a
				// unit, and only it shows the alchemist stat.
				var unit = i < units.Count ? units[i] : null;
				unitSlot.Init(unit, UnitSlot.UnitSlotType.WorkersContainerView, false);
				if (unit != null)
				{
					unitSlot.SetStatValue(UnitStat.ALCHEMIST);
				}
				unitSlot.SetSlotId(i + 1);
				unitSlot.SetDraggable(false);
				unitSlot.SetClickAction(OnSlotSelected);
				unitSlot.SetDropAction(OnUnitDrop);
				unitSlot.transform.SetParent(_unitsLayout.transform, false);
				// Add throws if two slots report the same id.
				_slots.Add(unitSlot.GetId(), unitSlot);
				unitSlot.SetDraggable(false);
			}
		}

		private void OnSlotSelected(int slotId)
		{
			foreach (var keyPair in _slots)
			{
				if (keyPair.Key == slotId)
				{
					keyPair.Value.SelectSlot();
				}
				else
				{
					keyPair.Value.UnSelectSlot();
				}
			}

			_unitsPanel.ShowUnits();
			// The indexer throws if slotId is not a key.
			_unitsPanel.SetSelectedUnit(_slots[slotId].GetUnitId());
		}

		protected override void OnCompleteDrop(UnitSlot draggedSlot, UnitSlot interactedSlot)
		{
			// Only the target slot is reinitialized with the dragged unit; the dragged slot is
			// left as it is here.
			interactedSlot.Init(draggedSlot.GetUnit(), UnitSlot.UnitSlotType.WorkersContainerView, false);
			interactedSlot.SetStatValue(UnitStat.ALCHEMIST);
		}

		protected override void RefreshUnits()
		{
			RecreateSlots();
			_unitsPanel.Refresh();
		}

		protected override void OnHideUnitsPanel()
		{
			// Only clears highlights; the panel's selected unit is not reset here.
			foreach (var keyPair in _slots)
			{
				keyPair.Value.UnSelectSlot();
			}
		}
	}
}
