/*
 * Tracks one workshop craft: the element being made, its timed process, whether it is finished,
 * and whether a completion request to the server is pending. TryStartCraft takes resources and
 * pieces locally, tells the server and starts the process. UpdateGameTime marks the craft complete
 * when its time runs out. TryCollectCraft or TryForceCraft then send the completion request, and
 * NotifyCompleteCraft frees the workshop and raises OnCompleteCraft. Every state change raises
 * OnCraftStateChanged. Worker and clothes changes fix the completed portion before the speed
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Checkers;
using Sh.Rooms.StateListeners;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Units;
using Sh.Utils.Log;
using CraftElement = Sh.Settings.CraftRules.Types.CraftElement;

namespace Sh.Rooms
{
    /// <summary>
    /// Workshop room: crafts one element at a time. Starting takes the element's resources and
    /// pieces; the craft runs for the element's duration shortened by the workers, and once done
    /// waits to be collected (or is forced for diamonds). The server grants the rewards.
    /// </summary>
    public class WorkshopRoomStateHolder : TimeDependedBehaviour, IRoomStateHolder, IAforeWorkerListener,
        IWorkerClothesListener, RoomPortionedProcess.IDataSupplier
    {
        private WorkersContainer _workers;
        /// <summary>
        /// Null while the workshop is idle; SetActiveCraft sets it together with _process.
        /// </summary>
        private CraftElement _activeCraftElement;
        private RoomPortionedProcess _process;
        /// <summary>
        /// Set once the craft time has run out or the saved state said completed; it stays set
        /// until the workshop is freed.
        /// </summary>
        private bool _isComplete;
        /// <summary>
        /// Set while a collect or force request awaits the server, so neither request can be sent
        /// twice.
        /// </summary>
        private bool _waitingCompleteResponse;

        public RoomBase BaseRoom { get; private set; }

        public CraftRules ActiveCraftRules { get; private set; }

        public event Action OnStartCompleteCraft;

        public event Action<CraftElement, IList<Reward>> OnCompleteCraft;

        internal event Action OnCraftStateChanged;

        protected override void Awake()
        {
            base.Awake();
            BaseRoom = GetComponent<RoomBase>();
        }

        public void InitWithRoomProto(Room roomProto)
        {
            _workers = GetComponent<RoomBase>().GetWorkers();
            // Until this runs, _workers is null and GetReductionCoefficient returns 0.
            ActiveCraftRules = DataHelper.Craft.GetCraftRules(roomProto.Id, roomProto.Grade);
        }

        public void Load(RoomEntry roomEntry)
        {
            var entry = roomEntry.GetExtension(WorkshopRoomEntry.Ext);
            // A missing extension, or an entry without an element id, loads as an idle workshop.
            if (entry == null || !entry.HasCraftElementId)
            {
                SetActiveCraft(null, null, false);
                return;
            }

            var process = RoomPortionedProcess.CreateFromServer(this, entry.CraftPortion);
            // Completion comes from the saved flag; SetActiveCraft also marks the craft complete
            // if the restored process has no time left.
            SetActiveCraft(DataHelper.Craft.GetCraftElement(entry.CraftElementId), process, entry.Completed);
        }

        public void Save(RoomEntry builder)
        {
            // An idle workshop saves an entry with all three fields null, which Load reads back as
            // idle.
            var entry = HasActiveCraftElement()
                ? new WorkshopRoomEntry(_activeCraftElement.Id, _process.Save(), _isComplete)
                : new WorkshopRoomEntry(null, null, null);
            builder.SetExtension(WorkshopRoomEntry.Ext, entry);
        }

        public bool HasActiveCraftElement()
        {
            return _activeCraftElement != null;
        }

        public CraftElement GetActiveCraftElement()
        {
            return _activeCraftElement;
        }

        public bool IsCraftPerformed()
        {
            // A finished craft that waits to be collected does not count as performed, so its
            // force price is 0.
            return HasActiveCraftElement() && !_isComplete;
        }

        public bool CanCollectCraft()
        {
            return HasActiveCraftElement() && _isComplete && !_waitingCompleteResponse;
        }

        /// <summary>
        /// The time the element takes with the present workers.
        /// </summary>
        public int GetCreateTime(CraftElement craftElement)
        {
            var baseTime = GetBaseTime(craftElement);
            // The worker reduction is clamped to [0, 0.99], so the time can drop by at most 99
            // percent and never grows.
            var reduction = Math.Max(0, Math.Min(GetReductionCoefficient(), 0.99));
            // Base 100 with reduction 0.25 gives 100 - floor(25) = 75. A reduction of 1.5 is cut
            // to 0.99 and gives 100 - 99 = 1. Any base of 1 or more yields at least 1, since
            // floor(base × 0.99) stays below base.
            return baseTime - (int) Math.Floor(baseTime * reduction);
        }

        public int GetRealCraftFullDuration()
        {
            return _process == null ? 0 : _process.GetRealFullTime();
        }

        public int GetRealCraftSecondsLeft()
        {
            // The real remaining time can go below zero after the end; it is reported as 0.
            return _process == null ? 0 : Math.Max(0, _process.GetRealLeftTime());
        }

        public int GetForcePrice()
        {
            if (!IsCraftPerformed())
            {
                return 0;
            }

            // The price uses the process's base remaining time, not the real time used for
            // display.
            return MoneyUtils.GetDiamondsToForce(_process.GetBaseLeftTime(), ProcessTimeCost.Types.ProcessType.CRAFT_PROCESS);
        }

        public bool CanStartCraftByPieces(CraftElement craftElement)
        {
            // Pieces are summed over every storage slot with the same id, so slots of 3 and 4
            // cover a need of 6. An element with no pieces always passes.
            var storedPieces = Game.Instance.Location.Storage.CraftPieces.ToList();
            foreach (var pack in craftElement.CraftPiecesList)
            {
                var count = storedPieces.Where(piece => piece.Description.Id == pack.CraftPieceId).Sum(piece => piece.Count);
                if (count < pack.Count)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Takes the element's price and pieces and starts the craft. The checks (pieces,
        /// resources) are the caller's: see CheckerCaseFactory.CreateForStartCraft.
        /// </summary>
        public void TryStartCraft(int craftElementId)
        {
            if (HasActiveCraftElement())
            {
                // A second start while a craft is active is logged and ignored, so costs are never
                // taken twice.
                Logger.Error("WorkshopRoomStateHolder.TryStartCraft craft is already active");
                return;
            }

            var craftElement = DataHelper.Craft.GetCraftElement(craftElementId);
            if (craftElement == null)
            {
                // An unknown element id returns without charging or reporting anything.
                return;
            }

            if (craftElement.HasCraftResources)
            {
                // The cost is taken locally as an inverted delta; the server is sent only the room
                // id and the element id.
                Game.Instance.Location.OurResources.DeltaResources(ResourcesCollection.CreateFromData(craftElement.CraftResources).Invert());
            }

            RemovePieces(craftElement);
            CraftCommands.SendStartCraft(BaseRoom.Id, craftElementId);
            // The state is set last, so OnCraftStateChanged listeners see the resources and pieces
            // already removed.
            SetActiveCraft(craftElement, RoomPortionedProcess.StartFromNow(this), false);
        }

        private static void RemovePieces(CraftElement craftElement)
        {
            var storage = Game.Instance.Location.Storage;
            foreach (var pack in craftElement.CraftPiecesList)
            {
                var left = pack.Count;
                // ToList gathers the matching slots first, so the loop does not walk storage while
                // Remove changes it. Slots drain in storage order: a need of 5 over slots of 3 and
                // 4 takes 3, then 2.
                foreach (var piece in storage.CraftPieces.Where(p => p.Description.Id == pack.CraftPieceId).ToList())
                {
                    if (left <= 0)
                    {
                        break;
                    }

                    var taken = Math.Min(left, piece.Count);
                    storage.Remove(piece.Index, taken);
                    left -= taken;
                }
            }
        }

        public void TryForceCraft()
        {
            // A finished craft is never forced; it is collected through TryCollectCraft at no
            // cost.
            if (!IsCraftPerformed() || _waitingCompleteResponse)
            {
                return;
            }

            var price = GetForcePrice();
            var diamonds = new ResourcesCollection(ResourceType.DIAMOND, price);
            // This method is passed to the checker with the case; when the check fails, nothing is
            // charged or sent.
            if (!ComplexChecker.CheckAndShowDialog(CheckerCaseFactory.CreateForHasEnoughResources(diamonds, null), TryForceCraft))
            {
                return;
            }

            // Diamonds are taken locally before the request, and the same price goes with it.
            Game.Instance.Location.OurResources.DeltaResources(diamonds.Invert());
            RequestComplete(price);
        }

        public void TryCollectCraft()
        {
            if (!CanCollectCraft())
            {
                return;
            }

            // Collecting sends a force cost of 0.
            RequestComplete(0);
        }

        private void RequestComplete(int forceCost)
        {
            // The flag is raised before the event and the command, so a handler that tries again
            // is refused.
            _waitingCompleteResponse = true;
            if (OnStartCompleteCraft != null)
            {
                OnStartCompleteCraft();
            }

            CraftCommands.SendCompeteCraft(BaseRoom.Id, this, forceCost);
        }

        /// <summary>
        /// The server's answer to a collect or a force: the workshop is free again.
        /// </summary>
        public void NotifyCompleteCraft(CraftElement craftElement, IList<Reward> rewards)
        {
            // State is cleared before OnCompleteCraft, so handlers already see a free workshop.
            _waitingCompleteResponse = false;
            SetActiveCraft(null, null, false);
            if (OnCompleteCraft != null)
            {
                OnCompleteCraft(craftElement, rewards);
            }
        }

        private void SetActiveCraft(CraftElement craftElement, RoomPortionedProcess process, bool complete)
        {
            _activeCraftElement = craftElement;
            // An idle workshop never keeps a process.
            _process = craftElement == null ? null : process;
            // A craft that starts or is restored with no time left is complete at once, without
            // waiting for UpdateGameTime.
            _isComplete = craftElement != null && (complete || _process.GetRealLeftTime() <= 0);
            if (OnCraftStateChanged != null)
            {
                OnCraftStateChanged();
            }
        }

        public override void UpdateGameTime()
        {
            // Setting _isComplete makes IsCraftPerformed false, so this runs once per craft.
            if (IsCraftPerformed() && _process.GetRealLeftTime() <= 0)
            {
                _process.RecalculateCompletedPortion();
                _isComplete = true;
                if (OnCraftStateChanged != null)
                {
                    OnCraftStateChanged();
                }
            }
        }

        private static int GetBaseTime(CraftElement craftElement)
        {
            // A missing element, or one without a duration, counts as 0 seconds.
            return craftElement != null && craftElement.HasDuration ? craftElement.Duration : 0;
        }

        public int GetBaseTime()
        {
            return GetBaseTime(_activeCraftElement);
        }

        public double GetReductionCoefficient()
        {
            return _workers == null ? 0 : BonusCoefficientManager.CalculateCraftTimeReductionCoefficient(_workers);
        }

        /// <summary>
        /// Workers and their clothes change the speed: the time so far is fixed at the old speed.
        /// </summary>
        private void RecalculateCompletedPortionIfNeeded()
        {
            if (IsCraftPerformed())
            {
                _process.RecalculateCompletedPortion();
            }
        }

        /// <summary>
        /// Afore events come before the worker list changes, so the portion done so far is fixed at
        /// the speed it was done at.
        /// </summary>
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

        /// <summary>
        /// Nothing is left to do here, because the recalculation already ran in
        /// OnBeforeClothesChanged.
        /// </summary>
        public void OnAfterClothesChanged(Unit unit)
        {
        }
    }
}
