/*
 * Shows a production room: the resource it makes, its hourly output, how full its storage is, and
 * one slot per worker place. Init fetches the room's producer and the stat its production article
 * is influenced by, then builds the icons, slots and readouts and starts a coroutine that
 * refreshes storage fill every second. Slots are rebuilt from scratch whenever the base class asks
 * for a unit refresh. Clicking a slot opens the units panel on that slot's worker, and hiding the
 * panel clears slot selection.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.ProgressBars;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI{
    public class ProductionRoomInfoDialog: BaseRoomDialogWithUnitsPanel{

        [SerializeField] private GridLayoutGroup grid;
        [SerializeField] private Image productionIcon;
        [SerializeField] private Text productionText;
        [SerializeField] private IconedProgressBar capacityProgressBar;
        [SerializeField] private GameObject unitSlotPrefab;

        private Sh.Rooms.RoomResourceProducer producer;
        private Sh.Settings.UnitStat productionStat;
        /// <summary>
        /// Starts at -1 so the first RefreshCapacity call always draws the bar, even when nothing
        /// has been produced yet.
        /// </summary>
        private int currentProduced = -1;
        private readonly IDictionary<int, UnitSlot> slots = new Dictionary<int, UnitSlot>();

        protected override void Init(){
            producer = room.GetResourceProducer();

            var productionArticle = room.Room.GetExtension<ProductionArticle>(ProductionArticle.Ext);
            productionStat = productionArticle.UnitStatInfluence.Stat;

            _unitsPanel.SetPreferedUnitStat(productionStat, true);
            _unitsPanel.SetRoomDescription(Localization.Get(room.Room.LongDescription));

            InitProductionIcons();
            RecreateSlots();
            RefreshCapacity();
            RefreshProductionProgress();
            StartCoroutine(UpdateCapacityByTime());
        }


        private void InitProductionIcons(){
            var sprites = Main.Instance.SpriteStorages.ResourceIcons;
            capacityProgressBar.SetIcon(sprites.GetStorageResourceSprite(producer.GetProducibleResource()));
            productionIcon.sprite = sprites.GetGameResourceSprite(producer.GetProducibleResource());
        }

        /// <summary>
        /// Deselects the panel's unit first, since the slots it referred to are about to be
        /// destroyed.
        /// </summary>
        private void RecreateSlots(){
            _unitsPanel.DeselectUnit();
            slots.Clear();
            grid.transform.DestroyChildren();
            var units = room.GetWorkers().ToList();
            var maxUnits = room.Room.MaxWorkers;
            // Slot numbers are 1-based, and workers fill slots in list order. For example, with
            // MaxWorkers 3 and two workers, slots 1 and 2 show them and slot 3 shows the
            // add-worker prompt. Workers beyond MaxWorkers get no slot.
            for (var slotId = 0; slotId < maxUnits; ++slotId){
                var slot = Instantiate(unitSlotPrefab);
                var unitSlot = slot.GetComponent<UnitSlot>();
                unitSlot.SetSlotId(slotId + 1);
                if (slotId <= units.Count - 1){
                    var unit = units[slotId];
                    unitSlot.Init(unit, UnitSlot.UnitSlotType.WorkersContainerView, true);
                    unitSlot.SetStatValue(productionStat);
                } else{
                    unitSlot.Init(unit: null, UnitSlot.UnitSlotType.WorkersContainerView, true);
                    unitSlot.ShowAddWorker(true);
                }
                unitSlot.SetDraggable(false);
                unitSlot.SetClickAction(OnSlotSelected);
                unitSlot.SetDropAction(this.OnUnitDrop);
                slot.transform.SetParent(grid.transform, worldPositionStays: false);
                // Dictionary.Add throws on a repeated key, so slot ids must be unique within one
                // rebuild.
                slots.Add(unitSlot.GetId(), unitSlot);
            }
        }


        private void OnSlotSelected(int slotId){
            // Throws KeyNotFoundException if the id was not registered by the last RecreateSlots.
            var slot = slots[slotId];

            slot.SelectSlot();
            var allSlots = slots.Values.ToList();
            var restSlots = allSlots.Where(item => item.GetId() != slotId).ToList();
            foreach (var unitSlot in restSlots) unitSlot.UnSelectSlot();

            _unitsPanel.ShowUnits();
            _unitsPanel.SetSelectedUnit(slot.GetUnitId());
        }


        /// <summary>
        /// Refreshes the panel before rebuilding, so the new slots reflect the current worker list.
        /// </summary>
        protected override void RefreshUnits(){
            _unitsPanel.Refresh();
            RecreateSlots();
            RefreshProductionProgress();
        }

        private void RefreshProductionProgress(){
            productionText.text = producer.GetCurrentProductionInHour().FormatInt();
        }


        private IEnumerator UpdateCapacityByTime(){
            // Runs until Unity stops the component's coroutines.
            while (true){
                RefreshCapacity();
                yield return new WaitForSeconds(1f);
            }
        }

        protected override void OnCompleteDrop(UnitSlot draggedSlot, UnitSlot interactedSlot){
            // Only redraws the target slot; the slots dictionary is left unchanged.
            interactedSlot.Init(draggedSlot.GetUnit(), UnitSlot.UnitSlotType.WorkersContainerView, true);
            interactedSlot.SetStatValue(productionStat);

        }

        protected override void OnHideUnitsPanel(){
            foreach (var unitSlot in slots){
                unitSlot.Value.UnSelectSlot();
            }
        }

        private void RefreshCapacity(){
            var type = producer.GetProducibleResource();
            var needed = producer.Article.Capacity;
            var produced = producer.GetCurrentValueByType(type);
            // Skips redundant redraws. With capacity 100 and 40 produced, the bar is set once;
            // later ticks still at 40 return here.
            if (currentProduced == produced) return;
            currentProduced = produced;
            capacityProgressBar.SetProgress(needed, produced);
        }


    }
}
