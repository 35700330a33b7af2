/*
 * Shows a hospital room's worker slots and its healing rate. Init sets the room description,
 * rebuilds the slot grid and then fills the progress bar. The grid has one slot for each of the
 * room's maximum workers, and any slot beyond the current workers offers to add one. Clicking a
 * slot highlights it, clears the others and opens the units panel on that slot's unit.
 * RefreshUnits rebuilds the grid whenever the worker set changes.
 */
using System.Collections.Generic;
using System.Linq;
using Sh;
using Sh.UnityUI;
using Sh.UnityUI.ProgressBars;
using Sh.UI;
using Sh.Units;
using UnityEngine;
using UnityEngine.UI;
using Sh.UnityUI.Dialogs;

namespace Scripts.UnityUI.Dialogs
{
    public class HospitalRoomInfoDialog : BaseRoomDialogWithUnitsPanel
    {
        [SerializeField] private GridLayoutGroup _grid;
        [SerializeField] private ValueProgressBar _capacityProgressBar;
        [SerializeField] private UnitSlot _unitSlotPrefab;

        /// <summary>
        /// Maps slot id to slot. It is rebuilt by RecreateSlots and is read when a slot is clicked
        /// or the panel hides.
        /// </summary>
        private readonly IDictionary<int, UnitSlot> _slots = new Dictionary<int, UnitSlot>();

        protected override void Init()
        {
            _unitsPanel.SetRoomDescription(Localization.Get(room.Room.LongDescription));
            RecreateSlots();
            SetProgress();
        }

        private void SetProgress()
        {
            Sh.Settings.Room maxGradeRoom = DataHelper.GetRoomMaxGrade(room.Room);
            // Integer division yields whole heal points per interval, so Value 25 with Interval 10
            // gives 2 and drops the remainder.
            int currentTimer = room.Room.HealSettings.Value / room.Room.HealSettings.Interval;
            int maxTimer = maxGradeRoom.HealSettings.Value / maxGradeRoom.HealSettings.Interval;
            // The bar is measured against the room's top grade, so a room already at that grade
            // shows as full.
            _capacityProgressBar.SetProgress(maxTimer, currentTimer);
            _capacityProgressBar.SetText("+" + StringUtils.FormatInt(currentTimer) + " " + Localization.Get("LID.Widnow.Hospital.HealInSec"));
        }

        private void RecreateSlots()
        {
            // Every slot is about to be destroyed, so any selection pointing into the old grid is
            // cleared first.
            _unitsPanel.DeselectUnit();
            // Emptying the map here keeps the Add below from meeting keys left by the previous
            // build.
            _slots.Clear();

            UIUtils.DestroyChildren(_grid.transform);

            IList<Unit> workers = room.GetWorkers().ToList();
            int maxWorkers = room.Room.MaxWorkers;
            for (int i = 0; i < maxWorkers; i++)
            {
                UnitSlot slot = Instantiate(_unitSlotPrefab);
                // Slot ids start at 1.
                slot.SetSlotId(i + 1);
                // This is the same as i < workers.Count. With 2 workers and MaxWorkers 4, slots 1
                // and 2 hold units and slots 3 and 4 show add-worker. Workers past MaxWorkers get
                // no slot.
                if (i <= workers.Count - 1)
                {
                    Unit unit = workers[i];
                    slot.Init(unit, UnitSlot.UnitSlotType.WorkersContainerView, false);
                }
                else
                {
                    slot.Init(null, UnitSlot.UnitSlotType.WorkersContainerView, false);
                    slot.ShowAddWorker(true);
                }
                slot.SetDraggable(false);
                slot.SetClickAction(OnSlotSelected);
                slot.SetDropAction(OnUnitDrop);
                // Passing false keeps the prefab's local layout, so the grid positions the slot.
                slot.transform.SetParent(_grid.transform, false);
                // Dictionary.Add throws on a duplicate key, so each slot id must be unique within
                // one build.
                _slots.Add(slot.GetId(), slot);
            }
        }

        protected override void RefreshUnits()
        {
            RecreateSlots();
            _unitsPanel.Refresh();
        }

        protected override void OnHideUnitsPanel()
        {
            foreach (KeyValuePair<int, UnitSlot> item in _slots)
            {
                item.Value.UnSelectSlot();
            }
        }

        protected override void OnCompleteDrop(UnitSlot draggedSlot, UnitSlot interactedSlot)
        {
            // Only the target slot's view is re-initialised with the dropped unit. The grid itself
            // is rebuilt later through RefreshUnits.
            interactedSlot.Init(draggedSlot.GetUnit(), UnitSlot.UnitSlotType.WorkersContainerView, false);
        }

        private void OnSlotSelected(int slotId)
        {
            // The indexer throws if the id is not in the current map.
            UnitSlot slot = _slots[slotId];
            slot.SelectSlot();
            IList<UnitSlot> slots = _slots.Values.ToList();
            IList<UnitSlot> otherSlots = slots.Where(item => item.GetId() != slotId).ToList();
            foreach (UnitSlot otherSlot in otherSlots)
            {
                otherSlot.UnSelectSlot();
            }
            _unitsPanel.ShowUnits();
            _unitsPanel.SetSelectedUnit(slot.GetUnitId());
        }
    }
}
