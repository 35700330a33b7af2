/*
 * A context button that offers to finish a unit's training for diamonds. Init moves the event
 * subscriptions from the previous unit to the new one: training complete, train info updated, and
 * the room training's force-lock change. The button is shown only while the unit can be trained in
 * its room and can be force-trained, and a coroutine re-reads the price every second while that
 * holds. A click either refuses while forcing is locked by video, forces training right away below
 * a price threshold, or opens a purchase dialog whose price keeps updating.
 */
using System.Collections;
using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.Rooms.HelpingComponents;
using Sh.Settings;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens.MainScreenComponents
{
    public class UnitTrainSpeedUpButton : MainScreenContextButton
    {
        [SerializeField]
        [UsedImplicitly] private Text _unitName;
        [SerializeField]
        [UsedImplicitly] private Text _unitStat;
        [SerializeField]
        [UsedImplicitly] private Image _unitStatIcon;
        [SerializeField]
        [UsedImplicitly] private PriceView _priceView;
        private Units.Unit _unit;
        private Settings.UnitStat _stat;
        private IEnumerator _refreshRoutined;

        public void Init(Units.Unit unit, Settings.UnitStat stat)
        {
            // ReleaseHandlers reads _unit, so it must run before _unit is replaced, or the old
            // unit's handlers would stay attached.
            ReleaseHandlers();
            _unit = unit;
            _stat = stat;
            InitHandlers();
            OnTrainInfoActualize();
        }

        private void UpdateView()
        {
            bool needShowButton = IsTrainingPerformNow();

            if(needShowButton)
                gameObject.SetActive(true);
            else
            {
                gameObject.SetActive(false);
                return;
            }
                
            _unitName.text = _unit.UnitName;
            if (_unit.TrainInfo.CanForceTrain)
            {
                _unitStatIcon.sprite = Main.Instance.SpriteStorages.UnitStatIcons.GetSpriteByStat(_stat);
                var curCount = _unit.GetStats().GetBase(_stat).ExactInt();
                // The label shows the base stat, then "+", then the formatted training delta.
                _unitStat.text = $"{curCount}+{StringUtils.FormatInt(_unit.TrainInfo.GetUnitTrainDeltaInRoom())}";
            }

            UpdateProgress();
        }

        private void UpdateProgress()
        {
            if(_unit != null)
                _priceView.Init(ResourceType.DIAMOND, _unit.TrainInfo.GetForcePrice());
        }

        private void InitHandlers()
        {
            // Because removing a handler that was never added does nothing, calling this again
            // still leaves one subscription per event.
            ReleaseHandlers();
            
            var trainInfo = _unit != null ? _unit.TrainInfo : null;
            if(trainInfo == null)
                return;
            var room = _unit.GetWorker().GetCurrentWorkingRoomBase();
            if (room != null)
            {
                var sh = room.GetTraining();
                if (sh != null)
                {
                    sh.OnForceLockChanged += OnForceLockChanged;
                    // The button is greyed out while forcing is locked by watching video.
                    Desaturation.SetDesaturated(gameObject, ForceLockedByWatchingVideo);
                }
            }
            
            trainInfo.OnTrainComplete += OnTrainComplete;
            trainInfo.OnTrainInfoActualize += OnTrainInfoActualize;
        }

        private void OnForceLockChanged()
        {
            // Unity's overloaded equality is false once this component is destroyed, so a late
            // event does not touch a destroyed object.
            if(this != null)
                Desaturation.SetDesaturated(gameObject, ForceLockedByWatchingVideo);
        }

        private bool ForceLockedByWatchingVideo
        {
            get
            {
                var room = _unit != null ? _unit.GetWorker().GetCurrentWorkingRoomBase() : null;
                var sh = room != null ? room.GetTraining() : null;

                return sh != null && sh.ForceLockedByWatchingVideo;
            }
        }

        public void ReleaseHandlers()
        {
            var trainInfo = _unit != null ? _unit.TrainInfo : null;
            if(trainInfo == null)
                return;
            // The room is looked up again here. Handlers are detached from whatever room the
            // worker is in at this moment.
            var room = _unit.GetWorker().GetCurrentWorkingRoomBase();
            if (room != null)
            {
                var sh = room.GetTraining();
                if (sh != null)
                {
                    sh.OnForceLockChanged -= OnForceLockChanged;
                }
            }
            trainInfo.OnTrainComplete -= OnTrainComplete;
            trainInfo.OnTrainInfoActualize -= OnTrainInfoActualize;
        }

        public void OnClick()
        {
            if (ForceLockedByWatchingVideo)
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.DecreaseTrainingLockedByWatchingAds"),
                    ColorUtils.Warning);
                return;
            }
            if(!IsTrainingPerformNow())
                return;
            int price = GetForcePrice();
            // Prices below SkipSpendDiamondDialog force training immediately, without asking.
            if (price < DataHelper.GlobalSettings.SkipSpendDiamondDialog)
            {
                OnForce();
                return;
            }
            var dialog = Main.Instance.GuiManager.ShowDialog<BuyForResourceDialog>();
            dialog.InitBuyForResource(Localization.Get("LID.Training.Force.Dialog.Title"),
                Localization.Get("LID.Training.Force.Dialog.Description", GetForcePrice()), ResourceType.DIAMOND,
                price, OnForce, OnClick, () => true);
            // The dialog keeps refreshing the diamond price for as long as training is still
            // running.
            dialog.ScheduleUpdatePrice(() => IsTrainingPerformNow(),
                () => new KeyValuePair<ResourceType, int>(ResourceType.DIAMOND, GetForcePrice()));
        }
        private int GetForcePrice()
        {
            return _unit != null ? _unit.TrainInfo.GetForcePrice() : 0;
        }

        private void OnForce()
        {
            if(_unit != null)
                _unit.TrainInfo.DoForceTrain();
        }

        private bool IsTrainingPerformNow()
        {
            return _unit != null && _unit.TrainInfo.CanTrainUnitInRoom() &&
                   _unit.TrainInfo.CanForceTrain;
        }

        private void OnTrainInfoActualize()
        {
            UpdateView();
            if (_refreshRoutined != null)
            {
                // An inactive object's coroutines have already stopped, so StopCoroutine is only
                // needed while it is active. The new enumerator is started now if the object is
                // active, or by OnEnable otherwise.
                if (gameObject.activeInHierarchy)
                    StopCoroutine(_refreshRoutined);
                _refreshRoutined = null;
            }
            _refreshRoutined = UpdateRoutined();	
            if(gameObject.activeInHierarchy)
                StartCoroutine(_refreshRoutined);
        }

        private void OnTrainComplete()
        {
            // The button is hidden first. The following UpdateView shows it again only if training
            // can still be forced.
            gameObject.SetActive(false);
            OnTrainInfoActualize();
        }


        private IEnumerator UpdateRoutined()
        {
            while (IsTrainingPerformNow())
            {
                yield return new WaitForSeconds(1);
                UpdateProgress();
            }

            // The loop ends when forcing is no longer possible, and this UpdateView then hides the
            // button.
            UpdateView();
        }

        private void OnEnable()
        {
            if(_refreshRoutined != null)
                StartCoroutine(_refreshRoutined);
        }

        private void OnDestroy()
        {
            ReleaseHandlers();
        }
    }
}
