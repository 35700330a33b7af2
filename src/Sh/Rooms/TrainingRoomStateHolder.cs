/*
 * Runs a room's training and its ad-based speed-up. Each game tick refreshes worker timers,
 * finishes or resets cycles that are done, lifts an expired ad lock and rolls the ad period over.
 * Load and Save carry per-unit start times and durations plus the ad show count and period start
 * in the room entry; the last watch time and lock time live in account-dependent shared data.
 * Worker, construction, stack and potential callbacks start or reset cycles. The ad flow locks,
 * completes ready cycles and shows a video; the reward or cancel callback then clears the lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Scripts.UnityUI.LocationObjectsElements;
using Sh;
using Sh.Ad;
using Sh.Rooms;
using Sh.Rooms.HelpingComponents;
using Sh.Rooms.StateListeners;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI;
using Sh.Units;
using Sh.Units.Stats;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.LocationObjectsElements;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Rooms
{
    /// <summary>
    /// Requires RoomState and WorkersContainer on the same game object, fetched in Awake; most
    /// members read them without null checks.
    /// </summary>
    public class TrainingRoomStateHolder : TimeDependedBehaviour, IRoomStateHolder, IWorkerListener, IConstructionListener, IRoomStackListener, IWorkerPotentialChangedListener
    {
        private RoomState _state;
        private WorkersContainer _workers;

        /// <summary>
        /// Server time read from the saved room entry; OnStack measures deactivation from it, and
        /// zero or less means no shift.
        /// </summary>
        private int _lastDeactivationTime;

        /// <summary>
        /// Created lazily, only the first time the hint should be visible, then only shown or
        /// hidden.
        /// </summary>
        private AnchoredUiObjectWithComponent<TrainFighterHint> _trainFighterHint;

        private static string LAST_WATCHING_AD_TIME = "lastWatchingAdTime";

        private static string LOCK_BY_WATCHING_AD_TIME = "lockByWatchingAdTime";

        /// <summary>
        /// Assigned directly only by Load; elsewhere it changes through ForceLockedByWatchingVideo
        /// so the timestamp and event stay in step.
        /// </summary>
        private bool _forceLocked = false;
        public Action OnForceLockChanged;

        public event Action<Unit> OnWorkerAdded;
        public event Action<Unit> OnWorkerRemoved;

        private TrainingAdsSettings _decreaseTimeByAdsSettings;

        /// <summary>
        /// Start of the current ad period, kept on the grid StartPeriodTime + k * Period by
        /// InitializeWatchingPeriod.
        /// </summary>
        private int _lastResetAdsTime;
        private int _watchingVideoAmount = 0;
        /// <summary>
        /// Set only by SetAdsDecreaseEnable and never cleared in this class; gates
        /// DecreaseTrainingAvailable.
        /// </summary>
        private bool _watchingVideoEnable = false;

        /// <summary>
        /// Zero means not read yet; LastWatchingTime loads it from shared data on first use.
        /// </summary>
        private int _lastWatchingTimeStamp = 0;

        /// <summary>
        /// Negative means not read yet; zero means no lock. LockByWatchVideoTimeStamp loads it
        /// lazily.
        /// </summary>
        private int _lockByWatchVideoTimeStamp = -1;

        /// <summary>
        /// Looks up settings for the room's train stat on each read until some exist, then keeps
        /// that first result; stays null when none exist.
        /// </summary>
        private TrainingAdsSettings DecreaseTimeByAdsSettings
        {
            get
            {
                UnitStat stat = GetTrainStat();
                if (_decreaseTimeByAdsSettings == null && DataHelper.TrainingAds.HasTrainAdsSettings(stat))
                {
                    _decreaseTimeByAdsSettings = DataHelper.TrainingAds.GetTrainAdsSettings(stat);
                }
                return _decreaseTimeByAdsSettings;
            }
        }

        /// <summary>
        /// Returns the reduction listed for the owner's current throne grade, or 0 when there are
        /// no settings or no entry for that grade.
        /// </summary>
        private int TrainingTimeReduction
        {
            get
            {
                if (DecreaseTimeByAdsSettings == null)
                {
                    return 0;
                }

                TrainTimeReductionByThrone timeReduction = DecreaseTimeByAdsSettings.TrainTimeReductionList
                    .FirstOrDefault(item => item.Throne == Main.Instance.Session.Owner.ThroneRoomGrade);
                if (timeReduction == null)
                {
                    return 0;
                }

                return timeReduction.Time;
            }
        }

        protected override void Awake()
        {
            base.Awake();

            _state = gameObject.GetComponent<RoomState>();
            _workers = gameObject.GetComponent<WorkersContainer>();
            AdPiligrimIronSourceVideoManager.Instance.OnAvailabilityChangedEvent += OnVideoAvailabilityChanged;
        }

        /// <summary>
        /// Does nothing outside the normal location, during construction or while the room is
        /// inactive.
        /// </summary>
        public override void UpdateGameTime()
        {
            if (Game.IsNotOurNormalLocation())
                return;

            if (GetComponent<RoomBase>().IsUnderConstruction())
                return;

            if (!_state.IsActive)
                return;

            foreach (var unit in _workers)
            {
                var timer = unit.GetTrainTimer();
                if (timer != null)
                {
                    // Timers are refreshed before the inactive check, so inactive workers still
                    // show their remaining time.
                    timer.SetTime(unit.TrainInfo.GetLeftTime());
                }

                if (unit.IsInactive())
                    continue;

                if (!unit.TrainInfo.TrainCompleted())
                    continue;

                // A finished cycle becomes a TrainingCompleteComponent when it can complete;
                // otherwise the unit's training is reset.
                if (unit.TrainInfo.CanCompeteTrainCycle)
                    CompleteTrainCycle(unit.TrainInfo);
                else
                    unit.TrainInfo.Reset();
            }

            // Example: lock set at 1000 with an interval of 300 is cleared on the first tick where
            // server time is at least 1300.
            if (ForceLockedByWatchingVideo && LockByWatchVideoTimeStamp + DataHelper.GlobalSettings.LockByWatchingAdsInterval <= GameTime.ServerTime)
            {
                LockByWatchVideoTimeStamp = 0;
                ForceLockedByWatchingVideo = false;
            }

            // When the current ad period has ended, starts the new one and zeroes the show count.
            if (DecreaseTimeByAdsSettings != null && CooldownPeriodIsExpired)
            {
                InitializeWatchingPeriod();
            }
        }

        public void UpdateTrainFighterHintVisibility()
        {
            bool isVisible = TrainFighterHint.CheckVisibility(_workers);
            if (_trainFighterHint == null)
            {
                if (isVisible)
                {
                    _trainFighterHint =  Main.Instance.GuiFactory.CreateAnchoredUiObject<TrainFighterHint>();
                    _trainFighterHint.FitInRoom(UIUtils.LocationUICanvas, _workers.GetRoom());
                }
            }
            else
            {
                _trainFighterHint.GetComponent().SetVisible(isVisible);
            }
        }

        /// <summary>
        /// Returns without change if the unit already has a TrainingCompleteComponent, which
        /// prevents duplicates.
        /// </summary>
        private static void CompleteTrainCycle(TrainUnitInfo info)
        {
            Unit unit = info.Unit;

            if (unit.GetComponent<global::Units.TrainingCompleteComponent>() != null)
                return;

            UnitStats unitStats = unit.GetStats();
            UnitStat statType = info.Stat;
            int currentValue = unitStats.GetBase(statType).RoundedInt();
            // Example: room cap 50 and rounded base stat 50 gives 0, so no completion is added.
            if (unit.TrainInfo.GetRoomTrainCap() - currentValue <= 0) return;

            if (info.Stat == UnitStat.NONE)
            {
                return;
            }

            var comp = unit.gameObject.AddComponent<global::Units.TrainingCompleteComponent>();
            comp.Init(info, statType);
            // Random events are told about the new component only when a location exists.
            if (Game.Instance.Location != null)
                Game.Instance.Location.RandomEventsManager.UnitGotComponent(unit, comp);
        }

        /// <summary>
        /// Restores ad state only when the entry has it; otherwise the field values already held
        /// are kept.
        /// </summary>
        public void Load(RoomEntry roomEntry)
        {
            _lastDeactivationTime = roomEntry.DeactivationTime;
            TrainingRoomEntry ext = roomEntry.GetExtension(TrainingRoomEntry.Ext);
            if (ext.HasAdsState)
            {
                _lastResetAdsTime = ext.AdsState.LastResetTime;
                _watchingVideoAmount = ext.AdsState.ShowCount;
            }

            IList<TrainingRoomEntry.Types.UnitTrainState> trainStateList = ext.TrainStateList;

            TrainingRoomArticle article = _workers.Room.GetExtension(TrainingRoomArticle.Ext);

            foreach (Unit unit in _workers)
            {
                // Every worker is bound to the room article, including workers with no saved train
                // state.
                unit.TrainInfo.OnAddToTrainingRoom(article);

                var trainState = trainStateList.FirstOrDefault(item => item.UnitId == unit.Id);
                if (trainState == null)
                    continue;

                unit.TrainInfo.Init(article.Stat, trainState.StartTrainTime, trainState.Duration);

                // Cycles that ended while the game was closed are completed at once instead of
                // waiting for the next tick.
                if (unit.TrainInfo.TrainCompleted())
                    CompleteTrainCycle(unit.TrainInfo);
            }

            // Rebuilds the lock from the persisted timestamp without the property setter, so no
            // timestamp is written and no event fires; a zero timestamp leaves it unlocked.
            _forceLocked = LockByWatchVideoTimeStamp + DataHelper.GlobalSettings.LockByWatchingAdsInterval > GameTime.ServerTime;
            UpdateTrainFighterHintVisibility();
        }

        /// <summary>
        /// Writes only units with train info and a start time of zero or more; units with a
        /// negative start time are not stored.
        /// </summary>
        public void Save(RoomEntry builder)
        {
            List<TrainingRoomEntry.Types.UnitTrainState> trainStateList = new List<TrainingRoomEntry.Types.UnitTrainState>();
            foreach (Unit unit in _workers)
            {
                TrainUnitInfo trainInfo = unit.TrainInfo;
                if (trainInfo == null)
                    continue;

                if (trainInfo.GetTrainStartTime() < 0)
                    continue;

                TrainingRoomEntry.Types.UnitTrainState trainState = new TrainingRoomEntry.Types.UnitTrainState(trainInfo.Unit.Id, trainInfo.GetTrainStartTime(), trainInfo.Duration);
                trainStateList.Add(trainState);
            }

            TrainingRoomEntry.Types.AdsState adsState = new TrainingRoomEntry.Types.AdsState(_watchingVideoAmount, _lastResetAdsTime);

            TrainingRoomEntry roomEntry = new TrainingRoomEntry(trainStateList, adsState);
            builder.SetExtension(TrainingRoomEntry.Ext, roomEntry);
        }

        public void InitWithRoomProto(Room roomProto)
        {
            if (DecreaseTimeByAdsSettings != null && CooldownPeriodIsExpired)
            {
                InitializeWatchingPeriod();
            }
        }

        private void InitializeWatchingPeriod()
        {
            if (DecreaseTimeByAdsSettings != null)
            {
                int startPeriodTime = DecreaseTimeByAdsSettings.StartPeriodTime;
                int periodTime = DecreaseTimeByAdsSettings.Period;
                // Snaps to the latest period start at or before now. Example: start 1000, period
                // 3600, now 9000 gives 8000 / 3600 = 2, so 1000 + 7200 = 8200.
                _lastResetAdsTime = startPeriodTime + periodTime * ((GameTime.ServerTime - startPeriodTime) / periodTime);
                _watchingVideoAmount = 0;
            }
        }

        public void OnAddWorker(Unit unit)
        {
            unit.TrainInfo.OnAddToTrainingRoom(_workers.Room.GetExtension(TrainingRoomArticle.Ext));
            // Resets before deciding, so a newly added unit never keeps a cycle from elsewhere.
            unit.TrainInfo.Reset();

            // A new cycle starts only in an active room that is not under construction and when
            // the unit can train here.
            if (_state.IsActive && !GetComponent<RoomBase>().IsUnderConstruction() && unit.TrainInfo.CanTrainUnitInRoom())
            {
                unit.TrainInfo.StartNewCycle();
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Rooms.Training.Started"));
            }

            UpdateTrainFighterHintVisibility();

            // Notifications are requested after the cycle may have started, so its end time is
            // known.
            PushNotificationsManager.RequestNotifications();

            if (OnWorkerAdded != null)
                OnWorkerAdded(unit);
        }

        public void OnRemoveWorker(Unit unit)
        {
            unit.TrainInfo.OnRemoveFromTrainingRoom();
            UpdateTrainFighterHintVisibility();

            if (OnWorkerRemoved != null)
                OnWorkerRemoved(unit);
        }

        /// <summary>
        /// Finished training is kept through construction; only unfinished cycles are reset.
        /// </summary>
        public void OnConstructionStarted()
        {
            foreach (Unit unit in _workers)
            {
                if (!unit.TrainInfo.TrainCompleted())
                    unit.TrainInfo.Reset();
            }

            UpdateTrainFighterHintVisibility();
        }

        public void OnConstructionComplete()
        {
            foreach (Unit unit in _workers)
            {
                // Rebinds to the room article again because construction may have changed the
                // room's grade.
                unit.TrainInfo.OnAddToTrainingRoom(_workers.Room.GetExtension(TrainingRoomArticle.Ext));
                if (!unit.TrainInfo.TrainCompleted())
                {
                    if (unit.TrainInfo.CanTrainUnitInRoom())
                    {
                        unit.TrainInfo.Reset();
                        unit.TrainInfo.StartNewCycle();
                    }
                }
            }

            UpdateTrainFighterHintVisibility();
        }

        public void OnInstantUpgrade()
        {
            foreach (Unit unit in _workers)
            {
                TryStartNewUnitCycleIfNotTrainingNow(unit);
            }
        }

        /// <summary>
        /// Starts a cycle only when no time is left and there is no completable cycle, so running
        /// or finished-but-unclaimed training is never restarted.
        /// </summary>
        private void TryStartNewUnitCycleIfNotTrainingNow(Unit unit)
        {
            unit.TrainInfo.OnAddToTrainingRoom(_workers.Room.GetExtension(TrainingRoomArticle.Ext));
            if (unit.TrainInfo.GetLeftTime() <= 0 && !unit.TrainInfo.CanCompeteTrainCycle)
            {
                if (unit.TrainInfo.CanTrainUnitInRoom())
                {
                    unit.TrainInfo.StartNewCycle();
                }
            }
        }

        public void CancelGrade()
        {
            UpdateTrainFighterHintVisibility();
        }

        /// <summary>
        /// Moves start times forward by the seconds since deactivation, so that time does not
        /// count. Example: deactivated at 5000, now 5600, each start time moves by 600.
        /// </summary>
        public void OnStack(List<RoomBase> stackedRooms)
        {
            int secondsOfDeacivation = _lastDeactivationTime > 0 ? GameTime.ServerTime - _lastDeactivationTime : 0;

            foreach (RoomBase workingRoom in stackedRooms)
            {
                foreach (Unit unit in workingRoom.GetWorkers())
                {
                    unit.TrainInfo.SetTrainStartTime(unit.TrainInfo.GetTrainStartTime() + secondsOfDeacivation);
                }
            }
        }

        public void OnUnstack(RoomBase unstackedRoom, bool isSource)
        {
        }

        public UnitStat GetTrainStat()
        {
            TrainingRoomArticle article = _workers.Room.GetExtension(TrainingRoomArticle.Ext);
            return article.Stat;
        }

        public void OnWorkerPotentialChanged(Unit worker)
        {
            TryStartNewUnitCycleIfNotTrainingNow(worker);
        }

        /// <summary>
        /// The setter acts only on a real change: it stores or zeroes the persisted lock time and
        /// then raises OnForceLockChanged.
        /// </summary>
        public bool ForceLockedByWatchingVideo
        {
            get { return _forceLocked; }
            private set
            {
                if (_forceLocked != value)
                {
                    _forceLocked = value;

                    if (_forceLocked)
                        LockByWatchVideoTimeStamp = GameTime.ServerTime;
                    else
                        LockByWatchVideoTimeStamp = 0;

                    if (OnForceLockChanged != null)
                        OnForceLockChanged();
                }
            }
        }

        /// <summary>
        /// Shortens duration only for units whose CanForceTrain is true, then counts the show,
        /// stores the watch time in memory and shared data, clears the lock and drops the cancel
        /// handler.
        /// </summary>
        public void ApplyTimeDecreaseByWatchingVideo()
        {
            Logger.Warning("Trying to Apply Notification ");
            if(DecreaseTimeByAdsSettings == null)
            {
                Logger.Warning("_settings not exists");
                return;
            }
            
            int decreaseValue = TrainingTimeReduction;
            foreach (Unit unit in _workers)
            {
                if (unit.TrainInfo.CanForceTrain)
                {
                    unit.TrainInfo.DecreaseDuration(decreaseValue);
                }
            }

            _watchingVideoAmount++;
            LastWatchingTime = GameTime.ServerTime;
            SharedData.AccountDependent.SaveInt(LAST_WATCHING_AD_TIME, LastWatchingTime);

            ForceLockedByWatchingVideo = false;
            AdPiligrimIronSourceVideoManager.Instance.OnRewardVideoCanceled -= OnAdVideoCanceled;
            // The reduction is shown divided by 60 with integer division, so 1800 shows as 30.
            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.TrainingDialog.WatchAds.Success", decreaseValue / 60));
        }

        public bool DecreaseTrainingAvailable
        {
            get
            {
                if (DecreaseTimeByAdsSettings == null)
                    return false;
                return _watchingVideoEnable;
            }
        }

        /// <summary>
        /// Checks run in this order: server stop, video availability, lock, then count and
        /// cooldown. Each failed check shows a message and returns.
        /// </summary>
        public void StartWatchingVideoForTimeDecrease()
        {
            if(DecreaseTimeByAdsSettings == null)
            {
                Logger.Warning("Can't start watching video cause settings not exists!");
                return;
            }

            if (!Main.Instance.Session.ServerStop.CanWatchVideo())
            {
                Main.Instance.GuiManager.ShowMessage(Main.Instance.Session.ServerStop.GetStopWatchingVideoDescription());
                return;
            }

            // The cancel handler is attached before the later checks, so it stays attached when
            // one of them returns early.
            AdPiligrimIronSourceVideoManager.Instance.OnRewardVideoCanceled += OnAdVideoCanceled;

            if (!AdPiligrimIronSourceVideoManager.Instance.IsAvailable(DecreaseTimeByAdsSettings.PlacementId))
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.DecreaseTraining.NotAvailable"));
                return;
            }

            if (ForceLockedByWatchingVideo)
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.DecreaseTrainingLockedByWatchingAds"), ColorUtils.Warning);
                return;
            }

            if (!CanWatchDecreaseVideo)
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.DecreaseTraining.Cooldown"), ColorUtils.Warning);
                return;
            }

            // The lock is set and persisted before the video is shown, and ready cycles are
            // completed before the reduction can apply.
            ForceLockedByWatchingVideo = true;

            foreach (Unit unit in _workers)
            {
                if (unit.TrainInfo.CanCompeteTrainCycle)
                    unit.TrainInfo.CompleteCycle();
            }

            AdPiligrimIronSourceVideoManager.Instance.Show(DecreaseTimeByAdsSettings.PlacementId);
        }

        /// <summary>
        /// Reuses OnForceLockChanged, so listeners also refresh when ad availability changes.
        /// </summary>
        private void OnVideoAvailabilityChanged(bool value)
        {
            if (OnForceLockChanged != null)
            {
                OnForceLockChanged();
            }
        }

        private void OnAdVideoCanceled()
        {
            AdPiligrimIronSourceVideoManager.Instance.OnRewardVideoCanceled -= OnAdVideoCanceled;
            ForceLockedByWatchingVideo = false;
        }

        /// <summary>
        /// True only when the period's show count is below MaxAmountInPeriod and the per-show
        /// cooldown has passed.
        /// </summary>
        public bool CanWatchDecreaseVideo
        {
            get
            {
                if (DecreaseTimeByAdsSettings == null)
                    return false;
                bool canWatch = _watchingVideoAmount < DecreaseTimeByAdsSettings.MaxAmountInPeriod && WatchingCooldownExpired;
                return canWatch;
            }
        }

        private bool CooldownPeriodIsExpired
        {
            get
            {
                if (DecreaseTimeByAdsSettings == null)
                    return false;
                // Example: reset at 8200 with period 3600 is expired once server time reaches
                // 11800.
                return _lastResetAdsTime + DecreaseTimeByAdsSettings.Period <= GameTime.ServerTime;
            }
        }

        private bool WatchingCooldownExpired
        {
            get
            {
                if (DecreaseTimeByAdsSettings == null)
                    return false;
                return LastWatchingTime + DecreaseTimeByAdsSettings.ShowCooldown <= GameTime.ServerTime;
            }
        }

        public int TimeToNextVideo
        {
            get
            {
                if (DecreaseTimeByAdsSettings == null)
                    return 0;

                // Returns seconds until the next show is allowed. The period wait is reported
                // when the show limit is reached, otherwise the show cooldown; zero means no wait applies.
                if (CanWatchDecreaseVideo)
                {
                    return 0;
                }
                else if(_watchingVideoAmount >= DecreaseTimeByAdsSettings.MaxAmountInPeriod && !CooldownPeriodIsExpired)
                {
                    // Example: period 3600, reset 8200, now 9000 gives 2800 seconds.
                    return DecreaseTimeByAdsSettings.Period - (GameTime.ServerTime - _lastResetAdsTime);
                }
                else if(!WatchingCooldownExpired)
                {
                    return DecreaseTimeByAdsSettings.ShowCooldown - (GameTime.ServerTime - LastWatchingTime);
                }

                return 0;
            }
        }

        public void SetAdsDecreaseEnable()
        {
            _watchingVideoEnable = true;
        }

        /// <summary>
        /// The setter only updates memory; ApplyTimeDecreaseByWatchingVideo saves the value to
        /// shared data itself.
        /// </summary>
        private int LastWatchingTime
        {
            get
            {
                if (_lastWatchingTimeStamp == 0)
                    _lastWatchingTimeStamp = SharedData.AccountDependent.LoadInt(LAST_WATCHING_AD_TIME, 0);
                return _lastWatchingTimeStamp;
            }
            set { _lastWatchingTimeStamp = value; }
        }

        public bool DecreaseByAdsNotAvailiable
        {
            get
            {
                // When settings are missing, the first test is already true, so the short-circuit
                // skips the placement lookup on null settings.
                return !CanWatchDecreaseVideo
                       || ForceLockedByWatchingVideo
                       || !AdPiligrimIronSourceVideoManager.Instance.IsAvailable(DecreaseTimeByAdsSettings.PlacementId);
            }
        }

        private int LockByWatchVideoTimeStamp
        {
            get
            {
                if(_lockByWatchVideoTimeStamp < 0)
                    _lockByWatchVideoTimeStamp = SharedData.AccountDependent.LoadInt(LOCK_BY_WATCHING_AD_TIME, 0);
                return _lockByWatchVideoTimeStamp;
            }

            // Every assignment is written to shared data, so the lock survives a restart and Load
            // can rebuild it.
            set
            {
                _lockByWatchVideoTimeStamp = value;
                SharedData.AccountDependent.SaveInt(LOCK_BY_WATCHING_AD_TIME, _lockByWatchVideoTimeStamp);
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Removes the availability handler added in Awake.
            AdPiligrimIronSourceVideoManager.Instance.OnAvailabilityChangedEvent -= OnVideoAvailabilityChanged;
        }
    }
}
