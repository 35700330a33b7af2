/*
 * Info dialog for a spell factory room. It shows the room description, a bar comparing battle
 * slots at the current grade with the maximum grade, and one worker slot per allowed worker.
 * Clicking a slot selects it, deselects the rest and shows that slot's unit in the units panel.
 * RefreshUnits rebuilds the slots from the room's current workers.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Rooms;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.ProgressBars;
using Sh.Units;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using UnityUI.Dialogs.Components;

namespace Sh.UnityUI.Dialogs {
	public class SpellFactoryRoomInfoDialog : BaseRoomDialogWithUnitsPanel
	{
		[SerializeField] ValueProgressBar _progress;
		[SerializeField] UnitReductionTimeSlot _unitSlotPrefab;
		[SerializeField] RectTransform _unitsLayout;
		[SerializeField] RectTransform _addWorkersHint;

		private const UnitStat _prefrerredUnitStat = UnitStat.ALCHEMIST;
		private readonly Dictionary<int, UnitSlot> _slots = new Dictionary<int, UnitSlot>();

		protected override void Init()
		{
			_unitsPanel.SetRoomDescription(Localization.Get(room.Room.LongDescription));
			var articleCurrent = room.Room.GetExtension<SpellFactoryArticle>(SpellFactoryArticle.Ext);
			var articleMax = DataHelper.GetRoomMaxGrade(room.Room).GetExtension<SpellFactoryArticle>(SpellFactoryArticle.Ext);
			int currentCount = articleCurrent.BattleSlotsCount;
			int maxCount = articleMax.BattleSlotsCount;
			// The bar value is current over max: with 3 battle slots now and 5 at the top grade it
			// shows 3 of 5, labelled 3.
			_progress.SetProgress(maxCount, currentCount);
			_progress.SetText(currentCount.FormatInt());

			RecreateSlots();
		}

		void RecreateSlots()
		{
			_unitsPanel.DeselectUnit();

			_slots.Clear();
			_unitsLayout.DestroyChildren();

			var units = room.GetWorkers().ToList();
			_addWorkersHint.gameObject.SetActive(units.Count == 0);
			// There is one slot per allowed worker, not per current worker: with 2 workers and 4
			// allowed, slots 3 and 4 are empty. Slot ids start at 1.
			for(int i = 0; i < room.Room.MaxWorkers; i++)
			{
				UnitReductionTimeSlot workerSlot = Instantiate(_unitSlotPrefab);
				Unit unit = i < units.Count ? units[i] : null;
				workerSlot.Init(unit, UnitSlot.UnitSlotType.WorkersContainerView, false);
				if (unit != null)
				{
					workerSlot.SetStatValue(UnitStat.ALCHEMIST);
				}
				workerSlot.SetSlotId(i + 1);
				workerSlot.SetDraggable(false);
				workerSlot.SetClickAction(OnSlotSelected);
				workerSlot.SetDropAction(OnUnitDrop);
				workerSlot.transform.SetParent(_unitsLayout.transform, false);
				// Keyed by GetId so OnSlotSelected can find the clicked slot. A duplicate id would
				// make Add throw.
				_slots.Add(workerSlot.GetId(), workerSlot);
				workerSlot.SetDraggable(false);
			}
		}

		void OnSlotSelected(int slotId)
		{
			foreach (var pair in _slots)
			{
				if (pair.Key == slotId)
				{
					pair.Value.SelectSlot();
				}
				else
				{
					pair.Value.UnSelectSlot();
				}
			}

			_unitsPanel.ShowUnits();
			_unitsPanel.SetSelectedUnit(_slots[slotId].GetUnitId());
		}

		protected override void OnCompleteDrop(UnitSlot draggedSlot, UnitSlot interactedSlot)
		{
			// The target slot is re-initialised with the dragged unit and shows its ALCHEMIST
			// stat, like the occupied slots in RecreateSlots.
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
			foreach (var pair in _slots)
			{
				pair.Value.UnSelectSlot();
			}
		}
	}
}
