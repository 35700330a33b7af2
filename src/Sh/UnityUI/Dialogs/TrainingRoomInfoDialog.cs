/*
 * Info dialog for a training room. Init reads the room's TrainingRoomArticle to find the trained
 * stat, sets the stat icon and labels, and makes the shared units panel prefer that stat. It then
 * builds one slot per allowed worker and shows the room's training cap against the cap of the
 * room's highest grade. Slots are stored in _slots by their id. Clicking a slot selects it, clears
 * the other slots and points the units panel at that slot's unit. RefreshUnits rebuilds every
 * slot, while a completed drop only refreshes the target slot.
 */
namespace Sh.UnityUI.Dialogs
{
    using Sh.Rooms;
    using Sh.Rooms.HelpingComponents;
    using Sh.Settings;
    using Sh.UI;
    using Sh.UnityUI.Dialogs.Components;
    using Sh.UnityUI.Dialogs.TravelInfo;
    using Sh.Units;
    using Sh.UnityUI.GuiSystem;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;
    using UnityEngine.UI;

    public class TrainingRoomInfoDialog : BaseRoomDialogWithUnitsPanel
    {
        [SerializeField]
        private RectTransform _grid;

        [SerializeField]
        private GameObject _unitSlotPrefab;

        [SerializeField]
        private SpriteStorage _classesIcons;

        [SerializeField]
        private Image _trainingStatIcon;

        [SerializeField]
        private Text _maxValueLabel;

        [SerializeField]
        private Text _dragUnitLabel;

        [SerializeField]
        private CustomDescriptionTrainContent _customRoomDescription;

        [SerializeField]
        private ProgressBarDualUpgrade _progress;

        [SerializeField]
        private WatchAdsForDecreaseTrainingContent _wathcAdsContent;

        /// <summary>
        /// Training data of the room's current grade, and the stat it trains, read once in Init.
        /// </summary>
        private TrainingRoomArticle _article;
        private UnitStat _trainedStat;

        /// <summary>
        /// Slot components keyed by their id, filled by RecreateSlots and read by the click and
        /// hide handlers.
        /// </summary>
        private readonly IDictionary<int, UnitTrainSlot> _slots = new Dictionary<int, UnitTrainSlot>();

        protected override void Init()
        {
            _article = room.Room.GetExtension<TrainingRoomArticle>(TrainingRoomArticle.Ext);
            _trainedStat = _article.Stat;

            _trainingStatIcon.sprite = _classesIcons.GetSprite(DataHelper.StatData.GetUnitStatIcon(_trainedStat));
            _maxValueLabel.text = Localization.Get("LID.Training.MaxValue");

            _dragUnitLabel.gameObject.SetActive(false);

            _unitsPanel.SetPreferedUnitStat(_trainedStat, false);
            _unitsPanel.SetRoomDescription(Localization.Get(room.Room.LongDescription));

            RecreateSlots();

            CustomDescriptionTrainContent instance = Instantiate(this._customRoomDescription);
            instance.InitByTrainStat(_trainedStat);

            _unitsPanel.SetCustomRoomDescriptionContent(instance.gameObject);

            // The same extension as _article; cap is the training cap of the current grade.
            var trainData = room.Room.GetExtension<TrainingRoomArticle>(TrainingRoomArticle.Ext);
            int cap       = TrainUnitInfo.GetRoomTrainCap(trainData);
            
            //Considering what we don't have info about rebirths in this room info, we need to show MAX room progress info instead
            var maxGrade      = DataHelper.GetRoomMaxGrade(room.Room)
                .GetExtension<TrainingRoomArticle>(TrainingRoomArticle.Ext);
            var maxGradeValue = TrainUnitInfo.GetRoomTrainCap(maxGrade);

            // The bar's full scale is the highest grade's cap, and current and next are both this
            // grade's cap, so no gain is shown. For example, cap 40 with a maximum of 100 fills 40
            // of 100 and labels it "40".
            _progress.Init(maxGradeValue, DataHelper.StatData.GetUnitStatIcon(maxGrade.Stat));
            _progress.SetProgress(cap, cap);
            _progress.SetValue(cap.ToString());
            
            _wathcAdsContent.Init(room);
        }

        private void RecreateSlots()
        {
            // Clearing the dictionary and destroying the grid's children first lets this run again
            // without duplicate objects; Dictionary.Add would throw on a repeated key.
            _slots.Clear();
            UIUtils.DestroyChildren(_grid);

            // A list copy so that workers can be read by index in the loop.
            IList<Unit> slotUnits = room.GetWorkers().ToList();

            var maxWorkers = room.Room.MaxWorkers; 
            for (var slotId = 0; slotId < maxWorkers; slotId++)
            {
                var unitSlotClone = Instantiate(_unitSlotPrefab);
                var trainSlot = unitSlotClone.GetComponent<UnitTrainSlot>();
                // Ids given to slots start at 1: loop index 0 gets id 1.
                trainSlot.SetSlotId(slotId + 1);

                // The first slotUnits.Count slots hold workers in list order. For example, with
                // MaxWorkers 3 and one worker, slot 1 shows that worker and slots 2 and 3 show the
                // add-worker prompt. Workers past MaxWorkers get no slot.
                if (slotId <= slotUnits.Count - 1)
                {
                    var unit = slotUnits[slotId];
                    // Show units squads.
                    trainSlot.Init(unit, UnitSlot.UnitSlotType.WorkersContainerView, false);
                }
                else
                {
                    // Show empty slot
                    trainSlot.Init(null, UnitSlot.UnitSlotType.WorkersContainerView, false);
                    trainSlot.ShowAddWorker(true);
                }

                trainSlot.SetClickAction(OnSlotSelected);
                trainSlot.SetDropAction(OnUnitDrop);

                unitSlotClone.transform.SetParent(_grid, false);
                _slots.Add(trainSlot.GetId(), trainSlot);

                // Slots are not drag sources; they only take drops through the drop action set
                // above.
                trainSlot.SetDraggable(false);
            }
        }

        private void OnSlotSelected(int slotId)
        {
            // The indexer throws if the id isn't in _slots; ids arrive from the slots' own click
            // actions.
            var selectedSlot = _slots[slotId];

            selectedSlot.SelectSlot();

            IList<UnitTrainSlot> slots = _slots.Values.ToList();
            var slotsToUncheck = slots.Where(item => item.GetId() != slotId).ToList();

            foreach (var unitSlot in slotsToUncheck)
            {
                unitSlot.UnSelectSlot();
            }

            _unitsPanel.ShowUnits();
            _unitsPanel.SetSelectedUnit(selectedSlot.GetUnitId());
        }

        protected override void RefreshUnits()
        {
            // The panel selection is cleared and the panel refreshed before the slots are rebuilt
            // from the room's current workers.
            _unitsPanel.DeselectUnit();
            _unitsPanel.Refresh();
            RecreateSlots();
        }
        protected override void OnCompleteDrop(UnitSlot draggedSlot, UnitSlot interactedSlot)
        {
            // Only the target slot's view is updated, showing the dropped unit and its value for
            // the trained stat.
            interactedSlot.Init(draggedSlot.GetUnit(), UnitSlot.UnitSlotType.WorkersContainerView, false);
            interactedSlot.SetStatValue(_trainedStat);

            _dragUnitLabel.gameObject.SetActive(false);
        }
        protected override void OnShowUnitsPanel()
        {
            // The drag prompt appears only while the room has no workers.
            _dragUnitLabel.gameObject.SetActive(!this.room.GetWorkers().Any());
        }

        protected override void OnHideUnitsPanel()
        {
            _dragUnitLabel.gameObject.SetActive(false);
            foreach (var slot in _slots)
            {
                slot.Value.UnSelectSlot();
            }
        }
    }
}
