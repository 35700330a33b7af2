/*
 * Shows or hides a "watch an ad to shorten training" block for one room and keeps its state
 * current. Init only wires anything up when ad settings exist for the room's training stat;
 * otherwise the object is switched off for good. Once wired, the block follows worker events,
 * force-lock changes and the global time tick. It shows it while training decrease is available
 * and some worker can train in the room. Inside, it swaps between the active content and the
 * inactive content with its countdown. OnDestroy removes every subscription that Init made.
 */
using Sh.Heroes;
using Sh.Rooms;
using Sh.Rooms.HelpingComponents;
using Sh.Settings;
using Sh.Units;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Components
{
    public class WatchAdsForDecreaseTrainingContent : MonoBehaviour
    {
        [SerializeField]
        private RectTransform _activeContent;
        [SerializeField]
        private RectTransform _nonActiveContent;
        [SerializeField]
        private Text _resetTimeText;
        [SerializeField]
        private Text _hintText;
        [SerializeField]
        private RectTransform _button;

        private RoomBase _room;
        private TrainingRoomStateHolder _training;
        /// <summary>
        /// Keyed by unit Id so a worker reported again through OnWorkerAdded is not subscribed
        /// twice; OnDestroy walks this map to unsubscribe.
        /// </summary>
        private Dictionary<int, Unit> _subscribedUnits;
        private TrainingAdsSettings _settings;
        private bool _waitingForAdsResponse;
        /// <summary>
        /// The last seen value of !CanWatchDecreaseVideo, so the tick handler rebuilds content only
        /// when it flips. It starts false, matching an available video.
        /// </summary>
        private bool _disabledByCooldown;

        public void Init(RoomBase room)
        {
            _room = room;
            _training = _room.GetTraining();
           

            // Without settings for this stat, no handler is attached and _settings stays null,
            // which OnDestroy relies on.
            if (DataHelper.TrainingAds.HasTrainAdsSettings(_training.GetTrainStat()))
            {
                Main.Instance.TimeUpdater.TimeStepPerformed += OnTimeStepTicked;
                _settings = DataHelper.TrainingAds.GetTrainAdsSettings(_training.GetTrainStat());

                _subscribedUnits = new Dictionary<int, Unit>();
                foreach (var unit in _room.GetWorkers())
                {
                    _subscribedUnits.Add(unit.Id, unit);
                    unit.TrainInfo.OnTrainInfoActualize += CheckVisibility;
                }

                _training.OnWorkerAdded += OnUnitAdded;
                // This may hide the whole object straight away if no worker can currently train
                // here.
                CheckVisibility();

                _training.OnForceLockChanged += RefreshContent;
                RefreshContent();
            }
            else
            {
                gameObject.SetActive(false);
            }
        }

        private void RefreshContent()
        {
            var decreaseActive = _training.CanWatchDecreaseVideo;

            _hintText.text = GetHintText(decreaseActive);
            _activeContent.gameObject.SetActive(decreaseActive);
            _nonActiveContent.gameObject.SetActive(!decreaseActive);

            // The button's grey look follows a separate flag from the active/inactive swap above,
            // so the two can differ.
            Desaturation.SetDesaturated(_button.gameObject, _training.DecreaseByAdsNotAvailiable);

            _resetTimeText.gameObject.SetActive(!decreaseActive);
            if (!decreaseActive)
                SetResetTime();
        }

        private void SetResetTime()
        {
            // While the lock from a running video is on, the countdown text keeps whatever it
            // showed before.
            if (_training.ForceLockedByWatchingVideo)
                return;

            var seconds = _training.TimeToNextVideo;

            // A zero or negative wait clears the text instead of formatting a non-positive time.
            if (seconds <= 0)
            {
                _resetTimeText.text = string.Empty;
            }
            else
            {
                _resetTimeText.text = DateUtils.FormatSeconds(seconds);
            }
        }

        private void OnTimeStepTicked()
        {
            // Runs every tick. It rebuilds the content only on a change, but while on cooldown it
            // redraws the countdown each tick so the seconds keep moving.
            var disabled = !_training.CanWatchDecreaseVideo;

            if (disabled != _disabledByCooldown)
            {
                _disabledByCooldown = disabled;
                RefreshContent();
            }

            if (_disabledByCooldown)
                SetResetTime();
        }



        private string GetHintText(bool active)
        {
            if (active)
            {
                // The reduction shown depends on the owner's throne room grade. If no entry
                // matches that grade, the hint formats 0 seconds.
                var ts = _settings.TrainTimeReductionList.FirstOrDefault(item => item.Throne == Main.Instance.Session.Owner.ThroneRoomGrade);
                return Localization.Get("LID.DecreaseTrainingTime.Hint.Enabled", DateUtils.FormatSeconds(ts == null ? 0 : ts.Time));
            }

            return Localization.Get("LID.DecreaseTrainingTime.Hint.Disabled");
        }

        private void OnUnitAdded(Unit unit)
        {
            if (!_subscribedUnits.ContainsKey(unit.Id))
            {
                _subscribedUnits.Add(unit.Id, unit);
                unit.TrainInfo.OnTrainInfoActualize += CheckVisibility;
            }

            CheckVisibility();
        }

        private void CheckVisibility()
        {
            // Any one worker that can train in the room is enough to show the block, provided the
            // training allows a decrease at all.
            var visible = _training.DecreaseTrainingAvailable && _room.GetWorkers().ToList().Any(item => item.TrainInfo.CanTrainUnitInRoom());
            gameObject.SetActive(visible);
        }

        protected void OnDestroy()
        {
            // A null _settings means Init took the no-settings branch or never ran, so there is
            // nothing to unsubscribe.
            if (_settings == null)
                return;

            _training.OnWorkerAdded -= OnUnitAdded;
            _training.OnForceLockChanged -= RefreshContent;
            Main.Instance.TimeUpdater.TimeStepPerformed -= OnTimeStepTicked;

            foreach (var unit in _subscribedUnits.Values)
            {
                unit.TrainInfo.OnTrainInfoActualize -= CheckVisibility;
            }
            _subscribedUnits.Clear();
        }

        public void OnWatchAdsClick()
        {
            // Cycles that can be completed are closed first. Training state is read only after
            // that, so the video starts only if some worker still reports IsTraining once those
            // cycles are done.
            foreach (var worker in _room.GetWorkers())
            {
                if (worker.TrainInfo.CanCompeteTrainCycle)
                {
                    worker.TrainInfo.CompleteCycle();
                }
            }

            bool isTrainingSomeone = false;

            foreach (var worker in _room.GetWorkers())
            {
                if (worker.IsTraining())
                {
                    isTrainingSomeone = true;
                    break;
                }
            }

            if (isTrainingSomeone)
            {
                StartWatchVideo();
            }
        }

        private void StartWatchVideo()
        {
            _training.StartWatchingVideoForTimeDecrease();
        }
    }
}
