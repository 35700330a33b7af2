/*
 * Tracks a room's construction or upgrade as a component on the room object, until the build
 * completes or is cancelled. Elapsed work lives in a RoomPortionedProcess whose base time and
 * speed-up come from the nested supplier: the build time of the current or next grade, shortened
 * by the worker count and any build-time reduction feature. Worker and feature callbacks first
 * record the completed portion, then refresh the progress bar. UpdateGameTime ends the build when
 * no seconds remain; completion notifies the location and removes the component.
 */
using Sh.Rooms.StateListeners;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.LocationObjectsElements;
using UnityEngine;
using System.Collections.Generic;
using Sh.Location;
using Resources = UnityEngine.Resources;
using static Sh.Settings.LocationFeature;

namespace Sh.Rooms {
    public class BuildStateHolder : TimeDependedBehaviour, IRoomStateHolder, IWorkerListener, IAforeWorkerListener, ILocationFeaturesStateListener {
        /// <summary>
        /// Shared by all instances; GetTypesToListen returns it, so only BUILD_TIME_REDUCTION
        /// changes reach the feature callbacks.
        /// </summary>
        private  static readonly  List<Settings.LocationFeature.Types.FeatureType> _dependedLocationFeatureTypes = new List<Types.FeatureType> { Types.FeatureType.BUILD_TIME_REDUCTION };

        private RoomEntry.Types.BuildType _buildType;
        private ObjectTimeProgress _progress;
        private GameObject _smoke;
        private RoomPortionedProcess _portionedProcess;

        private RoomBase _room;
        /// <summary>
        /// Once _forced or _completed is set, SecondsLeft and BaseSecondsLeft report 0 and
        /// UpdateGameTime no longer completes the build.
        /// </summary>
        private bool _forced;
        private bool _completed;
        private bool _canceled;

        private Room RoomProto { get; set; }

        public BuildStateHolder() {}

        /// <summary>
        /// Load calls this after the process has its saved portion, so the bar starts from the
        /// restored time. Awake creates _progress only on our normal location, hence the same guard
        /// here.
        /// </summary>
        public void Init(RoomEntry.Types.BuildType type) {
            _buildType = type;

            if (Game.IsOurNormalLocation()) {
                _progress.Init(GetRealBuildTime(), SecondsLeft(), _room.GetWidthInMeters());
            }
            SetVisualTimeLeft();
            UpdateGameTime();
        }

        protected override void OnDestroy() {
            base.OnDestroy();

            if (_smoke != null) {
                Destroy(_smoke);
            }
        }

        protected override void Awake() {
            base.Awake();

            _room = GetComponent<RoomBase>();
            // The process is started here so that Load and the worker callbacks can use it; its
            // supplier takes the base time and worker count from this holder.
            _portionedProcess = RoomPortionedProcess.StartFromNow(new PortionedProcessDataSupplier(this));

            if (Game.IsOurNormalLocation()) {
                _progress = gameObject.AddComponent<ObjectTimeProgress>();
            }

            //Из-за того, что иногда Room приходит раньше, чем роом прото
            RoomProto = _room.Room;
            // The effect prefab is chosen by stack size, and its x offset works out to StackSize *
            // CellSize, e.g. a stack of 2 with a cell size of 1.5 puts it at 3.
            _smoke = Instantiate(Resources.Load<GameObject>("Prefabs/Effects/Construction/construction"+RoomProto.StackSize));
            _smoke.transform.SetParent(gameObject.transform, false);
            _smoke.transform.localPosition = new Vector3(RoomProto.StackSize * RoomProto.CellSize * 2f / 2f, 0.2f, 0.5f);
        }

        public override void UpdateGameTime() {
            if (Game.IsNotOurNormalLocation()) {
                return;
            }
             
            if (_forced || _completed) {
                return;
            }

            // SecondsLeft can already be 0 or less after Init, in which case the first call
            // completes the build, not forced.
            if ( SecondsLeft() <= 0) {
                OnTimeCompleted(false);
            } 
        }

        public void OnTimeCompleted(bool forced) {
            if (Game.IsNotOurNormalLocation()) {
                return;
            }

            _forced = forced;
            _completed = true;
            // The location is told first; then the bar is removed and this component is destroyed,
            // which Unity carries out at the end of the frame.
            Game.Instance.Location.OnConstructionComplete(_room, _buildType, false);

            _progress.Destroy();
            _progress = null;
            Destroy(this);
        }

        public void Load(RoomEntry roomEntry) {
            var savedState = roomEntry.BuildState;
            _portionedProcess.Load(savedState.BuiltPortion);
            Init(savedState.Type);
            SetVisualTimeLeft();
        }

        public void Save(RoomEntry builder) { }
        public RoomEntry.Types.BuildState Save() {
            return new RoomEntry.Types.BuildState(_buildType, _portionedProcess.Save());
        }

        public static bool CanBeAppliedToEntry(RoomEntry entry) {
            return entry.HasBuildState;
        }

        public bool UnderConstruction() {
            return !_completed && !_canceled;
        }

        public void InitWithRoomProto(Room roomProto) {
            RoomProto = roomProto;

            if (_completed) {
                //If constructed but workers are still there, it's possible to produce unit when level upgraded.
                _portionedProcess.ClearCompletedPortion();
            }
        }

        /// <summary>
        /// Before a worker joins or leaves, the portion done at the current reduction is recorded,
        /// so the new worker count affects only the remaining time; the matching after-callback
        /// then refreshes the bar.
        /// </summary>
        public void OnAddWorkerAfore(Units.Unit unit) {
            _portionedProcess.RecalculateCompletedPortion();
        }

        public void OnAddWorker(Units.Unit unit) {
            SetVisualTimeLeft();
        }

        public void OnRemoveWorkerAfore(Units.Unit unit) {
            _portionedProcess.RecalculateCompletedPortion();
        }

        public void OnRemoveWorker(Units.Unit unit) {
            SetVisualTimeLeft();
        }

        private void SetVisualTimeLeft() {
            if (_progress == null) {
                return;
            }
            _progress.Refresh(GetRealBuildTime(), SecondsLeft());
        }

        public int GetBaseBuildTime() {
            switch (_buildType) {
            case RoomEntry.Types.BuildType.CONSTRUCT:
                return RoomProto.BuildTime;
            case RoomEntry.Types.BuildType.UPGRADE:
                // An upgrade takes the build time of the next grade, e.g. a grade 2 room reads
                // grade 3 data with the same id and stack size. Any other build type is logged and
                // yields 0.
                var roomInfo = DataHelper.GetRoom(RoomProto.Id, RoomProto.Grade + 1, RoomProto.StackSize);
                return roomInfo.BuildTime;
            }
            Utils.Log.Logger.Error("Unknown BuildType " + _buildType);
            return 0;
        }

        private int GetRealBuildTime() {
            return _portionedProcess.GetRealFullTime();
        }

        public int SecondsLeft() {
            if (_forced || _completed) {
                return 0;
            }

            return _portionedProcess.GetRealLeftTime();
        }

        public int BaseSecondsLeft() {
            if (_forced || _completed) {
                return 0;
            }

            return _portionedProcess.GetBaseLeftTime();
        }

        private int GetWorkersCount() {
            return _room.GetWorkers() == null ? 0 : _room.GetWorkers().Count();
        }

        public RoomEntry.Types.BuildType GetBuildType() {
            return _buildType;
        }

        public void Cancel() {
            _progress.Destroy();
            _progress = null;
            Destroy(this);
            _canceled = true;
        }

        public IList<Types.FeatureType> GetTypesToListen() {
            return _dependedLocationFeatureTypes;
        }

        /// <summary>
        /// Same before-and-after pattern as the worker callbacks, applied to changes of the
        /// build-time reduction feature.
        /// </summary>
        public void OnBeforeFeatureChange() {
            _portionedProcess.RecalculateCompletedPortion();
        }

        public void OnFeatureChanged() {
            SetVisualTimeLeft();
        }

        public void OnFeatureLoaded() {
            SetVisualTimeLeft();
        }

        private class PortionedProcessDataSupplier : RoomPortionedProcess.IDataSupplier {
            private readonly BuildStateHolder _holder;

            public PortionedProcessDataSupplier(BuildStateHolder holder) {
                _holder = holder;
            }

            public int GetBaseTime() {
                return _holder.GetBaseBuildTime();
            }

            public double GetReductionCoefficient() {
                // Sums a share per worker and the integrated feature reduction, e.g. 3 workers at
                // 0.1 each plus a feature value of 0.2 gives 0.5; RoomPortionedProcess decides how
                // that shortens the base time.
                var reductionCoefficient = _holder.GetWorkersCount() * (double) DataHelper.GlobalSettings.BuildReducePortionPerUnit;

                if (Main.Instance.Session.Features.HasFeature(Types.FeatureType.BUILD_TIME_REDUCTION)) {
                    var timeReductionFeature = Main.Instance.Session.Features.GetFeature<TimeReductionFeatureIntegrator>(Types.FeatureType.BUILD_TIME_REDUCTION);
                    reductionCoefficient += timeReductionFeature.GetIntegratedTimeReduction();
                }
                
                return reductionCoefficient;
            }
        }
    }
}
