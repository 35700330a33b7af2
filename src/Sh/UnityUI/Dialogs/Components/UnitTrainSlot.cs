/*
 * Shows a unit that works in a training room as a slot with a progress bar, a timer, a force price
 * and button, a completion panel, the stat gain and, on the upper panel, a stop or ready label and
 * a power gain. Init detaches the event handlers from the old unit, binds them to the new unit's
 * training info and to the room's training state, then calls OnTrainInfoActualize. That method
 * redraws everything and restarts a one-second coroutine that refreshes progress while training
 * runs, then redraws visibility once when it stops. Clicks complete a cycle when the training info
 * allows it, or force training. A drag copy has its training decorations hidden.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Sh.Rooms.HelpingComponents;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.ProgressBars;
using Sh.Units.Power;

namespace Sh.UnityUI.Dialogs.Components
{
    public class UnitTrainSlot : UnitSlot
    {
        /// <summary>
        /// Background used once training is complete; RefreshBackgroundColor picks it over the
        /// normal selection color.
        /// </summary>
        private static readonly Color32 _readyColor = Sh.UI.UIUtils.HexToColor("0x835eae");

        [SerializeField]
        private BaseProgressBar _progress;

        [SerializeField]
        private RectTransform _completePanel;

        [SerializeField]
        private UnitStatLine _unitStat;

        [SerializeField]
        private Button _forceTrainButton;

        [SerializeField]
        private Text _forcePriceValue;

        [SerializeField]
        private RectTransform _infoBack;

        [SerializeField]
        private Text _stoppedLabel;

        [SerializeField]
        private Text _stoppedHint;

        [SerializeField]
        private Color32 _readyTextColor;

        [SerializeField]
        private Color32 _stopLabelColor;

        [SerializeField]
        private Text _powerLabel;

        [SerializeField]
        private Text _powerValue;

        /// <summary>
        /// When false, SetElementsVisibility returns after the stat line and never touches the stop
        /// label, hint or power lines; the info background is also hidden.
        /// </summary>
        [SerializeField]
        private bool _fromUpperPanel;

        [SerializeField]
        private Text _progressTimer;

        [SerializeField]
        private LayoutElement _layoutElement;

        /// <summary>
        /// Keeps the running coroutine so OnTrainInfoActualize can stop it before starting a new
        /// one, which keeps a single refresh loop per slot.
        /// </summary>
        private IEnumerator _refreshRoutined;
        private TrainUnitInfo _trainInfo;
        private Sh.Rooms.TrainingRoomStateHolder _trainingRoom;
        
        /// <summary>
        /// Handlers are released before base.Init replaces the unit, so events from the previous
        /// unit's training info no longer reach this slot. An empty slot gets a preferred width of
        /// 180 and a filled one 380.
        /// </summary>
        public override void Init( Sh.Units.Unit unit, UnitSlotType unitSlotType, bool forProduction = false )
        {
            ReleaseHandlers();
            base.Init( unit, unitSlotType, forProduction );
            InitHandlers();
            OnTrainInfoActualize();
            if ( _layoutElement != null )
            {
                _layoutElement.preferredWidth = unit == null ? 180 : 380;
            }
        }

        private void InitHandlers()
        {
            // Without train info or a training room the method returns before subscribing, so the
            // slot then only refreshes through Init, OnEnable and its own coroutine.
            _trainInfo = GetUnit() != null ? GetUnit().TrainInfo : null;
            if ( _trainInfo == null )
            {
                return;
            }

            _trainingRoom = TryGetTrainingRoom();
            if ( _trainingRoom == null )
            {
                return;
            }
            // Detaching delegates that were never attached does nothing in C#, so this only
            // removes earlier subscriptions to the same objects and keeps each handler attached
            // once.
            ReleaseHandlers();
            _trainInfo.OnTrainComplete += OnTrainComplete;
            _trainInfo.OnTrainInfoActualize += OnTrainInfoActualize;
            _trainingRoom.OnForceLockChanged += OnForceLockChanged;
        }

        /// <summary>
        /// Follows unit to worker to current working room to that room's training state; any
        /// missing link gives null.
        /// </summary>
        private Sh.Rooms.TrainingRoomStateHolder TryGetTrainingRoom()
        {
            Sh.Units.Unit unit = GetUnit();
            if ( unit == null )
            {
                return null;
            }

            Sh.Units.Worker worker = unit.GetWorker();
            if ( worker == null )
            {
                return null;
            }

            Sh.Rooms.RoomBase workingRoom = worker.GetCurrentWorkingRoomBase();
            if ( workingRoom == null )
            {
                return null;
            }

            return workingRoom.GetTraining();
        }

        /// <summary>
        /// Greys out the force button while the room reports the force lock; the button stays
        /// visible.
        /// </summary>
        private void OnForceLockChanged()
        {
            if ( _trainingRoom != null )
            {
                Desaturation.SetDesaturated( _forceTrainButton.gameObject, _trainingRoom.ForceLockedByWatchingVideo );
            }
        }

        /// <summary>
        /// Works on the current fields, so it must run before they are reassigned; with no train
        /// info it returns without touching the room subscription.
        /// </summary>
        protected void ReleaseHandlers()
        {
            if ( _trainInfo == null )
            {
                return;
            }

            _trainInfo.OnTrainComplete -= OnTrainComplete;
            _trainInfo.OnTrainInfoActualize -= OnTrainInfoActualize;
            if ( _trainingRoom != null )
            {
                _trainingRoom.OnForceLockChanged -= OnForceLockChanged;
            }
        }

        protected override void OnDestroy()
        {
            ReleaseHandlers();
            base.OnDestroy();
        }

        /// <summary>
        /// Disabling the GameObject stops its coroutines and OnTrainInfoActualize starts none while
        /// inactive, so the loop is restarted here.
        /// </summary>
        protected void OnEnable()
        {
            OnTrainInfoActualize();
        }

        /// <summary>
        /// The first tick comes one second after start, because OnTrainInfoActualize has just drawn
        /// the progress. Once training stops running, the final SetElementsVisibility switches the
        /// slot to its complete or stopped look.
        /// </summary>
        private IEnumerator UpdateRoutined()
        {
            while ( IsTrainingPerformNow() )
            {
                yield return new WaitForSeconds( 1.0f );
                UpdateProgress();
            }

            SetElementsVisibility();
        }

        private bool IsUnitCanTrainInRoom()
        {
            return GetUnit() != null && GetUnit().TrainInfo.CanTrainUnitInRoom();
        }

        private bool IsTrainingCompleteNow()
        {
            return GetUnit() != null && GetUnit().TrainInfo.TrainCompleted();
        }

        private bool IsTrainingPerformNow()
        {
            // Training counts as running only while the unit can train in this room and can still
            // be forced; this drives the coroutine, the force button and the stopped labels.
            return GetUnit() != null && GetUnit().TrainInfo.CanTrainUnitInRoom() && GetUnit().TrainInfo.CanForceTrain;
        }

        private float GetTrainingNormalizedProgress()
        {
            return GetUnit() == null ? 0.0f : GetUnit().TrainInfo.CalculateTrainingProgress();
        }

        private int GetTrainingLeftSeconds()
        {
            return GetUnit() == null ? 0 : GetUnit().TrainInfo.GetLeftTime();
        }

        private int GetTrainingForcePrice()
        {
            return GetUnit() == null ? 0 : GetUnit().TrainInfo.GetForcePrice();
        }

        private void UpdateProgress()
        {
            if ( _forcePriceValue != null )
            {
                _forcePriceValue.text = StringUtils.FormatInt( GetTrainingForcePrice() );
            }
            if ( _progress != null )
            {
                // The normalized value is scaled to a 0–100 range and truncated, e.g. 0.457
                // becomes 45 of 100.
                _progress.SetProgress( 100, ( int )( GetTrainingNormalizedProgress() * 100.0f ) );
            }
            if ( _progressTimer != null )
            {
                _progressTimer.text = DateUtils.FormatSeconds( GetTrainingLeftSeconds(), 2 );
            }
        }

        public override void SetSelected( bool value )
        {
            base.SetSelected( value );
            RefreshBackgroundColor();
        }

        /// <summary>
        /// A completed training shows the ready color whatever the selection state; otherwise the
        /// base selection color is restored.
        /// </summary>
        private void RefreshBackgroundColor()
        {
            if (IsTrainingCompleteNow())
            {
                SetBackColor(_readyColor);
                return;
            }
            RefreshSelectedColor();
        }

        public override void SetElementsVisibility()
        {
            base.SetElementsVisibility();

            if ( _infoBack != null )
            {
                _infoBack.gameObject.SetActive( _fromUpperPanel && !IsEmpty() );
            }

            RefreshBackgroundColor();

            if ( _progress != null )
            {
                // The progress bar shows only before completion, and the complete panel only after
                // it; the name label is hidden exactly when the complete panel is shown.
                _progress.gameObject.SetActive( IsUnitCanTrainInRoom() && !IsTrainingCompleteNow() );
            }

            if ( _forceTrainButton != null )
            {
                _forceTrainButton.gameObject.SetActive( IsUnitCanTrainInRoom() && IsTrainingPerformNow() );
            }

            if ( _completePanel != null )
            {
                _completePanel.gameObject.SetActive( IsUnitCanTrainInRoom() && IsTrainingCompleteNow() );
            }

            if ( nameLabel != null )
            {
                nameLabel.gameObject.SetActive( !IsUnitCanTrainInRoom() || !IsTrainingCompleteNow() );
            }

            // Everything below depends on the room's trained stat, so a unit without a training
            // room keeps only the visibility set above.
            if ( GetUnit() == null || GetUnit().TrainInfo.TrainingRoom == null )
            {
                return;
            }

            UnitStat primaryStat = GetUnit().TrainInfo.TrainingRoom.Stat;
            SetBaseUnitStat( primaryStat );

            if ( _unitStat != null )
            {
                // Shows the stat that the room trains with the gain per cycle, e.g. "+3".
                _unitStat.Init( primaryStat, string.Format( "+{0}", GetUnit().TrainInfo.GetUnitTrainDeltaInRoom() ) );
            }

            if ( !_fromUpperPanel )
            {
                return;
            }

            if ( _stoppedHint != null )
            {
                _stoppedHint.gameObject.SetActive( !IsTrainingPerformNow() );
                _stoppedHint.text = GetUnit().TrainInfo.GetStopTrainHint();
            }

            if ( _stoppedLabel != null )
            {
                _stoppedLabel.gameObject.SetActive( !IsTrainingPerformNow() );
                // Reached only when training is not running: a complete training shows the ready
                // text and color, otherwise the stop text and color.
                _stoppedLabel.color = IsTrainingCompleteNow() ? _readyTextColor : _stopLabelColor;
                _stoppedLabel.text = IsTrainingCompleteNow() ?
                    Localization.Get( "LID.Window.Training.Ready" ) :
                    Localization.Get( "LID.Window.Training.StopLabel" );
            }

            int unitCap = TrainUnitInfo.GetUnitTrainCap( GetUnit() );
            int unitBaseStat = GetUnit().GetStats().GetBase( primaryStat ).ExactInt();
            int roomCap = TrainUnitInfo.GetRoomTrainCap( GetUnit().TrainInfo.TrainingRoom );
            // Power gain is shown only for the FIGHTER stat and only while the base value is below
            // both the unit cap and the room cap. E.g. base 10, unit cap 15, room cap 12 shows it;
            // base 12 hides it, because it is no longer below the room cap.
            bool showFighterPower = primaryStat == UnitStat.FIGHTER && unitCap > unitBaseStat && unitBaseStat < roomCap;

            if ( showFighterPower )
            {
                if ( _powerLabel != null )
                {
                    _powerLabel.gameObject.SetActive( true );
                }

                if ( _powerValue != null )
                {
                    _powerValue.gameObject.SetActive( true );
                    _powerValue.text = string.Format( "+{0}", StringUtils.FormatInt( PowerHelper.PowerPerTrainedStat( GetUnit(), primaryStat ) ) );
                }
            }
            else
            {
                if ( _forceTrainButton != null )
                {
                    // Without the power lines, the force button and the complete panel are moved
                    // to the anchored position (274, -170).
                    _forceTrainButton.GetComponent<RectTransform>().anchoredPosition = new Vector2( 274.0f, -170.0f );
                }

                if ( _completePanel != null )
                {
                    _completePanel.anchoredPosition = new Vector2( 274.0f, -170.0f );
                }

                if ( _powerLabel != null )
                {
                    _powerLabel.gameObject.SetActive( false );
                }

                if ( _powerValue != null )
                {
                    _powerValue.gameObject.SetActive( false );
                }
            }
        }

        /// <summary>
        /// A click on the slot closes a finished cycle when the training info allows it; otherwise
        /// it falls back to the normal slot click.
        /// </summary>
        public override void SlotClicked()
        {
            Sh.Units.Unit unit = GetUnit();
            if ( unit != null && unit.TrainInfo.CanCompeteTrainCycle )
            {
                unit.TrainInfo.CompleteCycle();
            }
            else
            {
                base.SlotClicked();
            }
        }

        /// <summary>
        /// While training runs, the class value reads "base+gain", e.g. "10+2"; otherwise the base
        /// display is used.
        /// </summary>
        protected override void SetBaseUnitStat( UnitStat stat )
        {
            if ( IsTrainingPerformNow() )
            {
                classIcon.sprite = Main.Instance.SpriteStorages.UnitStatIcons.GetSpriteByStat( stat );

                var unitStat = GetUnit().GetStats().GetBase( stat );
                int unitBaseStat = unitStat.ExactInt();

                classValue.text = string.Format(
                    "{0}+{1}",
                    unitBaseStat,
                    StringUtils.FormatInt( GetUnit().TrainInfo.GetUnitTrainDeltaInRoom() )
                );
            }
            else
            {
                base.SetBaseUnitStat( stat );
            }
        }

        /// <summary>
        /// Does nothing unless training is running. When the room's force lock is set, it shows a
        /// warning message and does not force training; _trainingRoom comes from InitHandlers.
        /// </summary>
        public void OnForceTrainClicked()
        {
            if ( !IsTrainingPerformNow() )
            {
                return;
            }
            if ( _trainingRoom.ForceLockedByWatchingVideo )
            {
                Main.Instance.GuiManager.ShowMessage(
                    Localization.Get( "LID.DecreaseTrainingLockedByWatchingAds" ),
                    ColorUtils.Warning
                );
                return;
            }
            GetUnit().TrainInfo.DoForceTrain();
        }

        public void OnCompleteTrainClicked()
        {
            Sh.Units.Unit unit = GetUnit();
            if ( unit != null )
            {
                if ( unit.TrainInfo.CanCompeteTrainCycle )
                {
                    unit.TrainInfo.CompleteCycle();
                }
            }
        }

        /// <summary>
        /// Redraws visibility, progress and force-lock state first, so an inactive slot is still up
        /// to date when it is shown again; the coroutine starts only when active in the hierarchy.
        /// </summary>
        public void OnTrainInfoActualize()
        {
            SetElementsVisibility();
            UpdateProgress();
            OnForceLockChanged();

            if ( !gameObject.activeInHierarchy )
            {
                return;
            }
            if ( _refreshRoutined != null )
            {
                StopCoroutine( _refreshRoutined );
                _refreshRoutined = null;
            }
            _refreshRoutined = UpdateRoutined();
            StartCoroutine( _refreshRoutined );
        }

        private void OnTrainComplete()
        {
            OnTrainInfoActualize();
            // After completion, the slot is draggable only in the unit management panel.
            SetDraggable( GetSlotType() == UnitSlotType.UnitManagemantPanel );
        }

        /// <summary>
        /// Turns off every training decoration on the dragged copy; the upper-panel fields and the
        /// other fields are used without null checks.
        /// </summary>
        private void HideDecors( UnitTrainSlot slot )
        {
            if ( slot._fromUpperPanel )
            {
                slot._infoBack.gameObject.SetActive( false );
                slot._stoppedHint.gameObject.SetActive( false );
                slot._stoppedLabel.gameObject.SetActive( false );
                if ( slot._powerLabel != null )
                {
                    slot._powerLabel.gameObject.SetActive( false );
                }
                if ( slot._powerValue != null )
                {
                    slot._powerValue.gameObject.SetActive( false );
                }
            }
            slot._completePanel.gameObject.SetActive( false );
            slot._forceTrainButton.gameObject.SetActive( false );
            slot._progress.gameObject.SetActive( false );
            slot._unitStat.gameObject.SetActive( false );
        }

        /// <summary>
        /// The base copy is cast to UnitTrainSlot, and the copy, not this slot, has its decorations
        /// hidden.
        /// </summary>
        protected override DragItemBase GetDraggedObject()
        {
            UnitTrainSlot slot = base.GetDraggedObject() as UnitTrainSlot;
            HideDecors( slot );
            return slot;
        }
    }
}
