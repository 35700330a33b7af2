/*
 * Carousel cell that shows one unit from CrusadeUnitManagementItemData. If the unit works in a
 * training room whose training can be forced or is completed, the cell shows the training slot;
 * otherwise it shows the regular slot and power value. SetOwner must come before Init, because
 * Init asks the owning carousel about the separator and the unit info dialog lists the carousel's
 * units. Each cell locks the unit photo cache in Awake and unlocks it in OnDestroy. Opening unit
 * info pops the Crusade GUI style and pushes it back when the dialog closes.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Sh.Units;
using Sh.UnityUI.Dialogs.Components;
using Sh.Settings;
using Sh.Units.Photo;
using Sh.Units.Power;
using Sh.UnityUI.GuiSystem;


namespace Sh.UnityUI.Dialogs.Crusade.CreateSquad
{
    public class CrusadeUnitManagmentCarouselItem : CarouselItem<CrusadeUnitManagementItemData>
    {
        [SerializeField] UnitSlot _unitSlot;
        [SerializeField] UnitTrainSlot _unitTrainSlot;
        [SerializeField] Image _separator;
        [SerializeField] Text _powerValue;
        [SerializeField] RectTransform _powerContainer;

        CrusadeUnitsManagementCarousel _carousel;
        Action _onRefresh;

        public override CrusadeUnitManagementItemData Data { get; protected set; }

        /// <summary>
        /// Null until Init assigns Data.
        /// </summary>
        Unit Unit => Data != null ? Data.Unit : null;
        public RectTransform Rect { get; private set; }

        void Awake()
        {
            Rect = GetComponent<RectTransform>( );
            // Чтобы не генерить портрет каждый раз, когда настала очередь отрисовки ячейки
            UnitsPhotoContainer.Instance.LockCache( );
        }

        public void SetOwner(CrusadeUnitsManagementCarousel carousel)
        {
            _carousel = carousel;
        }

        public override void Init(CrusadeUnitManagementItemData data)
        {
            Data = data;
            // Computed once per Init; the two slots and the power container are toggled from it,
            // so only one slot is visible.
            var isTraining = WorkingRoomIsTraining( );
            _unitSlot.Init(Unit, UnitSlot.UnitSlotType.UnitManagemantPanel);
            _unitSlot.gameObject.SetActive(!isTraining);
            _unitSlot.SetClickAction(ShowUnitInfo);

            _unitTrainSlot.Init(Unit, UnitSlot.UnitSlotType.UnitManagemantPanel);
            _unitTrainSlot.gameObject.SetActive(isTraining);

            _powerValue.text = StringUtils.FormatInt(PowerHelper.FromUnit(Unit, false));
            _powerContainer.gameObject.SetActive(!isTraining);
            // A null drop action leaves the slot's current drop action as it is; only the regular
            // slot receives it, not the training slot.
            SetSlotDropAction(Data.DropAction);
            // Both slots start by showing the FIGHTER stat; SetStatValue can switch it later.
            SetStatValue(UnitStat.FIGHTER);
            // Needs _carousel, so SetOwner must have been called first.
            ShowSeparator(_carousel.IsShowSeparatorNeeded(Data));
        }

        public void SetRefreshAction(Action onRefresh)
        {
            _onRefresh = onRefresh;
        }

        void ShowUnitInfo(int slotId)
        {
            // The pop here is paired with the push in the close callback, so the Crusade style is
            // back once the dialog closes.
            Main.Instance.GuiManager.Styles.PopStyle(StyleType.Crusade);
            var dialog = Main.Instance.GuiManager.ShowDialog<UnitInfoDialog>();
            dialog.AddCloseCallback(() => Main.Instance.GuiManager.Styles.PushStyle(StyleType.Crusade));

            // The dialog gets this item's unit plus the units of every carousel item, skipping
            // items whose unit is null.
            var units = _carousel.GetDataList( ).Select(d => d.Unit).Where(u => u != null).ToList( );
            dialog.Init(Unit, units);

            // Refresh runs on close only if SetRefreshAction was called before the click.
            if(_onRefresh != null)
            {
                dialog.AddCloseCallback(_onRefresh);
            }
        }

        public void SetStatValue(UnitStat stat)
        {
            _unitSlot.SetStatValue(stat);
            _unitTrainSlot.SetStatValue(stat);
        }

        public void ShowSeparator(bool show)
        {
            _separator.gameObject.SetActive(show);
        }

        /// <summary>
        /// Any missing worker or room gives false. Example: a unit in a TRAINING room whose
        /// training is neither completed nor forceable counts as not training, so the regular slot
        /// is shown.
        /// </summary>
        bool WorkingRoomIsTraining()
        {
            return Unit.GetWorker( ) != null
                   && Unit.GetWorker( ).CurrentWorkingRoom != null
                   && Unit.GetWorker( ).CurrentWorkingRoom.Room.Type == Room.Types.Type.TRAINING
                   && (Unit.TrainInfo.CanForceTrain || Unit.TrainInfo.TrainCompleted( ));
        }

        void SetSlotDropAction(Func<DragItemBase, DragItemBase, bool> callback)
        {
            if(callback == null)
            {
                return;
            }

            _unitSlot.SetDropAction(callback);
        }

        /// <summary>
        /// Left empty: the next Init sets the slots, labels and separator again.
        /// </summary>
        public override void Clear()
        {
        }

        /// <summary>
        /// Balances the LockCache call made in Awake.
        /// </summary>
        protected void OnDestroy()
        {
            UnitsPhotoContainer.Instance.UnlockCache( );
        }
    }
}
