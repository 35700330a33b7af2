/*
 * Shows one unit in the unit management carousel, either as a regular slot with its power or,
 * while the unit is in training, as a training slot. SetOwner must come before Init, because Init
 * asks the owner carousel whether to show the separator and the click handler reads the carousel's
 * data list. Each instance locks the unit photo cache in Awake and unlocks it in OnDestroy.
 */
using System;
using System.Linq;
using Sh.Settings;
using Sh.Units;
using Sh.Units.Photo;
using Sh.Units.Power;
using Sh.ServerInteraction.OfflineMode;
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Crusade.CreateSquad
{
    public class CrusadeUnitManagementCarouselItem : CarouselItem<CrusadeUnitManagementItemData>
    {
        [SerializeField]
        private UnitSlot _unitSlot = null;

        [SerializeField]
        private UnitTrainSlot _unitTrainSlot = null;

        [SerializeField]
        private Image _separator = null;
        
        [SerializeField]
        private Text _powerValue = null;

        [SerializeField]
        private RectTransform _powerContainer = null;

        [SerializeField]
        private Image _backgroundImage = null;
        
        private CrusadeUnitsManagementCarousel _carousel;
        private Action _onRefresh;
        
        public override CrusadeUnitManagementItemData Data { get; protected set; }
        private Unit Unit => Data == null ? null : Data.Unit;

        public RectTransform Rect { get; private set; }

        private void Awake()
        {
            Rect = GetComponent<RectTransform>();
            // Matched by UnlockCache in OnDestroy, one lock per item instance.
            UnitsPhotoContainer.Instance.LockCache();            
        }

        public void SetOwner(CrusadeUnitsManagementCarousel carousel)
        {
            _carousel = carousel;
        }

        /// <summary>
        /// Data must carry a unit, since WorkingRoomIsTraining reads it without a null check.
        /// </summary>
        public override void Init(CrusadeUnitManagementItemData data)
        {
            Data = data;

            // A unit counts as training when it works in a training room and can either be
            // force-trained or has finished training. In that case the power value is hidden too.
            var isTrain = WorkingRoomIsTraining();

            _unitSlot.Init(Unit, UnitSlot.UnitSlotType.UnitManagemantPanel, false);
            _unitSlot.gameObject.SetActive(!isTrain);
            _unitSlot.SetClickAction(ShowUnitInfo);

            _unitTrainSlot.Init(Unit, UnitSlot.UnitSlotType.UnitManagemantPanel);
            _unitTrainSlot.gameObject.SetActive(isTrain);

            _powerValue.text = StringUtils.FormatInt(PowerHelper.FromUnit(Unit));
            _powerContainer.gameObject.SetActive(!isTrain);

            // The separator gets the same colour as the background.
            _backgroundImage.color = Data.BackgroundColor;
            _separator.color = Data.BackgroundColor;


            // A null drop action leaves the slot's existing handler in place.
            SetSlotDropAction(Data.DropAction);
            SetStatValue(UnitStat.FIGHTER);
            ShowSeparator(_carousel.IsShowSeparatorNeeded(Data));
        }

        public void SetRefreshAction(Action onRefresh)
        {
            _onRefresh = onRefresh;
        }

        private void ShowUnitInfo(int slotId)
        {
            // The data's style is removed while the info dialog is open and pushed back when it
            // closes.
            Main.Instance.GuiManager.Styles.PopStyle(Data.Style);
            var dialog = Main.Instance.GuiManager.ShowDialog<UnitInfoDialog>();
            dialog.AddCloseCallback(() =>
            {
                Main.Instance.GuiManager.Styles.PushStyle(Data.Style);
            });

            // Every non-null unit in the owner carousel is passed to the dialog.
            var units = _carousel.GetDataList().Select(d => d.Unit).Where(u => u != null).ToList();

            dialog.Init(Unit, units);
            if (_onRefresh != null)
                dialog.AddCloseCallback(_onRefresh);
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

        private bool WorkingRoomIsTraining()
        {
            return Unit.GetWorker() != null
                   && Unit.GetWorker().CurrentWorkingRoom != null
                   && Unit.GetWorker().CurrentWorkingRoom.Room.Type == Room.Types.Type.TRAINING
                   && (Unit.TrainInfo.CanForceTrain || Unit.TrainInfo.TrainCompleted());
        }

        private void SetSlotDropAction(Func<DragItemBase, DragItemBase, bool> callback)
        {
            if (callback == null)
                return;

            _unitSlot.SetDropAction(callback);
        }

        /// <summary>
        /// Nothing is released here; the photo cache lock lasts until OnDestroy.
        /// </summary>
        public override void Clear() { }

        protected void OnDestroy()
        {
            UnitsPhotoContainer.Instance.UnlockCache();
        }        
    }
}
