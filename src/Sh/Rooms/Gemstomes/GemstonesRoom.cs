/*
 * Runs the craft-piece diffuse process of a gemstones room. A null _diffuseState means no diffuse.
 * Otherwise the diffuse is either running or complete and waiting for CollectRewards. StartDiffuse
 * and Load create the state, CollectRewards clears it, and UpdateGameTime marks it complete,
 * raising OnDiffuseStateChanged for the UI and worker listeners. Worker, clothes and feature hooks
 * that fire before a change recompute the completed portion.
 */
using System;
using System.Collections.Generic;
using Sh.Rooms.StateListeners;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.LocationObjectsElements;
using Sh.Units;
using Sh.Utils.Log;

namespace Sh.Rooms.Gemstomes
{
    public class GemstonesRoom : TimeDependedBehaviour, IRoomStateHolder, IAforeWorkerListener, IWorkerClothesListener, ILocationFeaturesStateListener
    {
        /// <summary>
        /// Set in InitWithRoomProto and passed into every diffuse state, so it needs to be set
        /// before StartDiffuse or Load.
        /// </summary>
        private WorkersContainer _workers;

        private AnchoredUiObjectWithComponent<RoomCompleteCraftGraphicsHolder> _display;

        /// <summary>
        /// The only location feature this room listens to, since it feeds the diffuse time
        /// reduction.
        /// </summary>
        private static readonly List<LocationFeature.Types.FeatureType> DependedLocationFeatureTypes = new List<LocationFeature.Types.FeatureType>()
        {
            LocationFeature.Types.FeatureType.CRAFT_PIECE_DIFFUSE_TIME_REDUCTION,
        };

        private GemstonesRoomDiffuseState _diffuseState;

        public RoomBase BaseRoom { get; private set; }

        internal event Action OnDiffuseStateChanged;

        public void StartDiffuse(IList<GemstoneRoomEntry.Types.CraftPieceCount> craftPieces, ResourcesCollection rewards)
        {
            // A new diffuse is ignored while one exists, including a complete one whose rewards
            // are not yet collected.
            if (HasActiveDiffuseElements())
            {
                return;
            }
            GemstoneRoomEntry.Types.DiffuseState state = new GemstoneRoomEntry.Types.DiffuseState(
                new RoomProcessPortion(GameTime.ServerTime, 0), rewards.ToData(), craftPieces);
            _diffuseState = new GemstonesRoomDiffuseState(state, _workers);
            if (OnDiffuseStateChanged != null)
            {
                OnDiffuseStateChanged();
            }
        }

        /// <summary>
        /// True only in the window after completion and before collecting.
        /// </summary>
        internal bool CanCollectDust()
        {
            return HasActiveDiffuseElements() && _diffuseState.IsComplete();
        }

        internal void CollectRewards()
        {
            _diffuseState = null;
            if (OnDiffuseStateChanged != null)
            {
                OnDiffuseStateChanged();
            }
        }

        /// <summary>
        /// This and the following getters read _diffuseState directly; callers need
        /// HasActiveDiffuseElements to be true first.
        /// </summary>
        internal int GetRealDiffuseFullDuration()
        {
            return _diffuseState.GetRealFullTime();
        }

        internal int GetRealDiffuseSecondsLeft()
        {
            return _diffuseState.GetRealLeftTime();
        }

        internal bool IsDiffusePerformed()
        {
            return _diffuseState != null && !_diffuseState.IsComplete();
        }

        protected override void Awake()
        {
            base.Awake();
            BaseRoom = gameObject.GetComponent<RoomBase>();
        }

        private void Start()
        {
            gameObject.AddComponent<GemstonesRoomProgressBarManager>().Init(this);
        }

        private void SetBuildState()
        {
            if (_display == null)
            {
                return;
            }
            _display.Destroy();
            _display = null;
        }

        internal IList<GemstoneRoomEntry.Types.CraftPieceCount> GetCraftPieces()
        {
            return _diffuseState.CraftPieces;
        }

        internal IList<Reward> GetDiffuseRewards()
        {
            return _diffuseState.Rewards;
        }

        public void Load(RoomEntry roomEntry)
        {
            if (roomEntry.HasBuildState)
            {
                SetBuildState();
            }
            GemstoneRoomEntry gemstoneRoomEntry = roomEntry.GetExtension<GemstoneRoomEntry>(GemstoneRoomEntry.Ext);
            if (gemstoneRoomEntry == null)
            {
                Logger.Error("GemstonesRoomEntry is null!");
                return;
            }
            // An entry without a diffuse state clears any current diffuse.
            _diffuseState = gemstoneRoomEntry.HasDiffuseState
                ? new GemstonesRoomDiffuseState(gemstoneRoomEntry.DiffuseState, _workers)
                : null;
        }

        public void Save(RoomEntry builder)
        {
            // No diffuse state is written when there is none.
            GemstoneRoomEntry gemstoneRoomEntry = new GemstoneRoomEntry(
                HasActiveDiffuseElements() ? _diffuseState.Save() : null);
            builder.SetExtension(GemstoneRoomEntry.Ext, gemstoneRoomEntry);
        }

        public bool HasActiveDiffuseElements()
        {
            return _diffuseState != null;
        }

        public void InitWithRoomProto(Room roomProto)
        {
            _workers = GetComponent<RoomBase>().GetWorkers();
            if (_workers == null)
            {
                Logger.Error("GemstonesRoom InitWithRoomProto no workers");
            }
        }

        /// <summary>
        /// Once CheckForComplete marks the diffuse complete, IsDiffusePerformed turns false, so the
        /// change event fires on a single tick only.
        /// </summary>
        public override void UpdateGameTime()
        {
            if (IsDiffusePerformed())
            {
                _diffuseState.CheckForComplete();
                if (_diffuseState.IsComplete() && OnDiffuseStateChanged != null)
                {
                    OnDiffuseStateChanged();
                }
            }
        }

        /// <summary>
        /// Called from the before-change hooks, so the completed portion is recomputed while the
        /// old workers, clothes and features still apply.
        /// </summary>
        private void RecalculateCompletedPortionIfNeeded()
        {
            if (IsDiffusePerformed())
            {
                _diffuseState.RecalculatePortion();
            }
        }

        public void OnAddWorkerAfore(Unit unit)
        {
            RecalculateCompletedPortionIfNeeded();
        }

        public void OnRemoveWorkerAfore(Unit unit)
        {
            RecalculateCompletedPortionIfNeeded();
        }

        public void OnBeforeClothesChanged(Unit unit)
        {
            RecalculateCompletedPortionIfNeeded();
        }

        public void OnAfterClothesChanged(Unit unit)
        {
            // nothing
        }

        public IList<LocationFeature.Types.FeatureType> GetTypesToListen()
        {
            return DependedLocationFeatureTypes;
        }

        public void OnBeforeFeatureChange()
        {
            RecalculateCompletedPortionIfNeeded();
        }

        public void OnFeatureChanged()
        {
            // nothing
        }

        public void OnFeatureLoaded()
        {
            // nothing
        }

        public int GetForcePriceInDiamonds()
        {
            if (!IsDiffusePerformed())
            {
                Logger.Error("GemstonesRoom.GetForcePriceInDiamonds no diffuse performed");
                return 0;
            }
            // The price is based on the base (unreduced) time left, not on the real time left.
            return MoneyUtils.GetDiamondsToForce(_diffuseState.GetBaseLeftTime(), ProcessTimeCost.Types.ProcessType.CRAFT_PIECE_DIFFUSE_PROCESS);
        }
    }
}
