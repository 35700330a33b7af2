/*
 * Info dialog for a workshop room. Init configures the shared units panel around the alchemist
 * stat and the room's descriptions, builds one slot per worker place, and shows the fighter value
 * range of the active craft rules. Slots are rebuilt from the room's current workers on every
 * refresh. Clicking a slot selects it, deselects the others and points the units panel at that
 * slot's unit.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Rooms;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.Dialogs;
using Sh.Units;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
  public class WorkshopRoomInfoDialog : BaseRoomDialogWithUnitsPanel
  {
    [SerializeField] private RectTransform _unitsGrid;
    [SerializeField] private UnitSlot _unitSlotPrefab;
    [SerializeField] private CustomDescriptionWorkshopContent _customWorkshopDescription;
    [SerializeField] private Text _fighterValueRange;
    [SerializeField] private Text _addWorkersHint;
    
    private WorkshopRoomStateHolder _workshop;
    private const UnitStat WorkshopUnitStat = UnitStat.ALCHEMIST;
    /// <summary>
    /// Slot lookup by slot id, rebuilt together with the grid.
    /// </summary>
    private readonly Dictionary<int, UnitSlot> _slots = new Dictionary<int, UnitSlot>();

    protected override void Init()
    {
      _workshop = room.GetComponent<WorkshopRoomStateHolder>();
      _unitsPanel.SetPreferedUnitStat(WorkshopUnitStat, false);
      _unitsPanel.SetRoomDescription(Localization.Get(room.Room.LongDescription));
      CustomDescriptionWorkshopContent workshopDescription = Instantiate(_customWorkshopDescription);
      workshopDescription.Init(_workshop);
      _unitsPanel.SetCustomRoomDescriptionContent(workshopDescription.gameObject);
      RecreateSlots();
      InitStatsRange();
    }

    private void InitStatsRange()
    {
      // Only the first element group of the active rules is read.
      CraftRules.Types.CraftElementGroup craftElementGroup = _workshop.ActiveCraftRules.ElementGroupsList[0];
      int min = int.MaxValue;
      int max = int.MinValue;
      // The shown range runs from the lowest minimum to the highest maximum. Example: elements 2–5
      // and 4–9 give "2 - 9". With no elements, the text shows the raw int.MaxValue and
      // int.MinValue seeds.
      foreach (CraftRules.Types.CraftElement craftElement in craftElementGroup.ElementsList)
      {
        if (min > craftElement.SuitableFighterValue.Min)
        {
          min = craftElement.SuitableFighterValue.Min;
        }

        if (max < craftElement.SuitableFighterValue.Max)
        {
          max = craftElement.SuitableFighterValue.Max;
        }
      }

      _fighterValueRange.text = $"{min} - {max}";
    }

    private void RecreateSlots()
    {
      // Clears the panel selection before the slots it refers to are destroyed.
      _unitsPanel.DeselectUnit();
      
      _slots.Clear();
      _unitsGrid.DestroyChildren();
      IList<Unit> units = room.GetWorkers().ToList();
      // The hint is shown only when the room has no workers.
      _addWorkersHint.gameObject.SetActive(units.Count == 0);
      // Creates MaxWorkers slots. Workers fill them from the first slot on, the rest stay empty,
      // and ids run from 1 to MaxWorkers.
      for (int i = 0; i < room.Room.MaxWorkers; i++)
      {
        UnitSlot unitSlot = Instantiate(_unitSlotPrefab);
        Unit unit = i < units.Count ? units[i] : null;
        unitSlot.Init(unit, UnitSlot.UnitSlotType.WorkersContainerView, false);
        if (unit != null)
        {
          // The stat value is shown only for occupied slots.
          unitSlot.SetStatValue(WorkshopUnitStat);
        }
        unitSlot.SetSlotId(i + 1);
        unitSlot.SetDraggable(false);
        unitSlot.SetClickAction(OnSlotSelected);
        unitSlot.SetDropAction(OnUnitDrop);
        unitSlot.transform.SetParent(_unitsGrid.transform, false);
        _slots.Add(unitSlot.GetId(), unitSlot);
        unitSlot.SetDraggable(false);
      }
    }

    private void OnSlotSelected(int slotId)
    {
      foreach (KeyValuePair<int, UnitSlot> pair in _slots)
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
      // Selects in the panel whichever unit the clicked slot holds.
      _unitsPanel.SetSelectedUnit(_slots[slotId].GetUnitId());
    }

    protected override void OnCompleteDrop(UnitSlot draggedSlot, UnitSlot interactedSlot)
    {
      // The target slot takes the dragged unit and shows its alchemist stat.
      interactedSlot.Init(draggedSlot.GetUnit(), UnitSlot.UnitSlotType.WorkersContainerView, false);
      interactedSlot.SetStatValue(WorkshopUnitStat);
    }

    protected override void RefreshUnits()
    {
      // Rebuilds all slots rather than patching them, so the slots follow the room's current
      // worker list.
      RecreateSlots();
      _unitsPanel.Refresh();
    }

    protected override void OnHideUnitsPanel()
    {
      foreach (KeyValuePair<int,UnitSlot> pair in _slots)
      {
        pair.Value.UnSelectSlot();
      }
    }
  }
}
