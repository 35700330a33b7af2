/*
 * Keeps the breeding pairs of a living room and tells registered listeners when a pair is added,
 * removed or starts kissing, and when a female becomes pregnant. Each game tick first drops pairs
 * that are no longer valid or whose parents are no longer the room's workers. Then, only while the
 * room is active and not under construction, it advances every pair, removes finished ones and
 * pairs up free males and females. Worker, construction, stacking and pregnancy callbacks rerun
 * the same drop-and-pair steps, while Load, Save and ReloadPairs move the pair list to and from
 * the room's saved entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Rooms.StateListeners;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.UnityUI.LocationObjectsElements;
using Sh.Units;
using Sh.Utils;
using Unit = Sh.Units.Unit;
using Log = Sh.Utils.Log;

namespace Sh.Rooms
{
    public class LivingRoomStateHolder : TimeDependedBehaviour, IRoomStateHolder, IConstructionListener, IRoomStackListener
        , IWorkerListener
    {
        /// <summary>
        /// Most changes go through AddBreedersPair and RemoveBreedersPair so listeners are told;
        /// OnStack, OnUnstack and ReplaceBreeders also edit pair lists directly.
        /// </summary>
        private readonly List<BreedersPair> _breeders = new List<BreedersPair>();

        private readonly List<ILivingRoomStateHolderListener> _listeners =
            new List<ILivingRoomStateHolderListener>();

        private WorkersContainer _workers;

        private RoomState _roomState;

        private RoomBase _roomBase;

        /// <summary>
        /// Sibling components are looked up on first use and cached in the backing fields.
        /// </summary>
        private WorkersContainer Workers
        {
            get { return _workers ?? (_workers = GetComponent<WorkersContainer>()); }
        }

        private RoomState RoomState
        {
            get { return _roomState ?? (_roomState = GetComponent<RoomState>()); }
        }

        private RoomBase RoomBase
        {
            get { return _roomBase ?? (_roomBase = GetComponent<RoomBase>()); }
        }

        /// <summary>
        /// Set from the room prototype in InitWithRoomProto and null until that call.
        /// </summary>
        public LivingRoomArticle Article { get; private set; }

        public void AddListener(ILivingRoomStateHolderListener listener)
        {
            _listeners.Add(listener);
        }

        public void RemoveListener(ILivingRoomStateHolderListener listener)
        {
            _listeners.Remove(listener);
        }

        private void RemoveBreedersPair(BreedersPair pair)
        {
            RemoveBreedersPair(_breeders.IndexOf(pair));
        }

        /// <summary>
        /// IndexOf returns -1 for a pair not in the list, so removing an unknown pair does nothing.
        /// Listeners are told only after the pair has left the list.
        /// </summary>
        private void RemoveBreedersPair(int index)
        {
            if (index == -1)
                return;

            var pair = _breeders[index];
            _breeders.RemoveAt(index);

            foreach (var listener in _listeners)
            {
                listener.OnRemoveBreedersPair(pair);
            }
        }

        private void AddBreedersPair(BreedersPair pair)
        {
            _breeders.Add(pair);

            foreach (var listener in _listeners)
            {
                listener.OnAddBreedersPair(pair);
            }
        }

        /// <summary>
        /// Only forwards the event to listeners; the pair list is not changed here or in
        /// BeginPregnancy.
        /// </summary>
        public void BeginKissing(BreedersPair pair)
        {
            foreach (var listener in _listeners)
            {
                listener.OnBeginKissing(pair);
            }
        }

        public void BeginPregnancy(Unit female)
        {
            foreach (var listener in _listeners)
            {
                listener.OnBeginPregnancy(female);
            }
        }

        public void InitWithRoomProto(Room roomProto)
        {
            Article = roomProto.GetExtension(LivingRoomArticle.Ext);
        }

        /// <summary>
        /// Failed pairs are dropped on every tick, even when the room is inactive or being built,
        /// so pairs whose members left do not linger; updating and pairing happen only in a working
        /// room.
        /// </summary>
        public override void UpdateGameTime()
        {
            RemoveFailedBreeders();
            if (RoomState == null || !RoomState.IsActive || RoomBase.IsUnderConstruction())
                return;

            UpdateBreeders();
            CreateNewBreeders();
        }

        private void ResetPairs()
        {
            // Each pair is reset before the list is emptied, and no OnRemoveBreedersPair call is
            // made for them.
            _breeders.ForEach(pair => pair.Reset());
            _breeders.Clear();
        }

        private void RemoveFailedBreeders()
        {
            // Stepping i back after a removal stops the element that slid into slot i from being
            // skipped; e.g. with pairs A, B, C and A invalid, B moves to index 0 and is checked
            // next.
            for (var i = 0; i < _breeders.Count; i++)
            {
                var pair = _breeders[i];
                if (pair.IsValid() && pair.ParentsAreWorkers(Workers))
                    continue;

                RemoveBreedersPair(i);
                i--;
            }
        }

        private void UpdateBreeders()
        {
            for (var i = 0; i < _breeders.Count; i++)
            {
                var pair = _breeders[i];
                pair.Update();
                if (pair.IsFinished())
                {
                    RemoveBreedersPair(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Orders units by descending sum of base stat values, then by descending Id on ties, so
        /// Sort puts the strongest first. E.g. lhs sum 10 and rhs sum 14 give Sign(4) = 1, placing
        /// rhs ahead of lhs.
        /// </summary>
        public static int BreedersComparator(Unit lhs, Unit rhs)
        {
            var res = Math.Sign(rhs.GetStats().Helper().SumOfBaseValues(false) - lhs.GetStats().Helper().SumOfBaseValues(false));
            return res != 0 ? res : Math.Sign(rhs.Id - lhs.Id);
        }

        private void CreateNewBreeders()
        {
            if (RoomState == null || !RoomState.IsActive || RoomBase.IsUnderConstruction())
                return;
            var maleWorkers = new List<Unit>();
            var femaleWorkers = new List<Unit>();

            // Every worker that is neither paired nor pregnant is marked inactive, including ones
            // not available for breeding.
            foreach (var worker in Workers)
            {
                if (IsBreeder(worker))
                    continue;
                if (worker.IsPregnant())
                    continue;
                worker.SetInactive(true);
                if (!worker.IsBreedingAvailable())
                    continue;
                if (worker.Sex == Sex.FEMALE)
                {
                    femaleWorkers.Add(worker);
                }
                else if (worker.Sex == Sex.MALE)
                {
                    maleWorkers.Add(worker);
                }
                else
                {
                    Log.Logger.Error("only male and female allowed in bordello");
                }
            }

            maleWorkers.Sort(BreedersComparator);
            femaleWorkers.Sort(BreedersComparator);

            // The heads of both sorted lists are paired until one side runs out: males M1 > M2 >
            // M3 and females F1 > F2 give M1 + F1 and M2 + F2, and M3 stays unpaired.
            while (maleWorkers.Count > 0 && femaleWorkers.Count > 0)
            {
                // The pair's start time is the current server time.
                var pair = BreedersPair.CreateNewPair(this, maleWorkers[0], femaleWorkers[0], GameTime.ServerTime);
                maleWorkers.RemoveAt(0);
                femaleWorkers.RemoveAt(0);
                AddBreedersPair(pair);
            }
        }

        /// <summary>
        /// Matches by reference, unlike GetBreedersByUnit, which matches by Id.
        /// </summary>
        public bool IsBreeder(Unit unit)
        {
            foreach (var breedersPair in _breeders)
            {
                if (breedersPair.Male == unit || breedersPair.Female == unit)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// An entry without the living-room extension leaves the current pairs untouched; otherwise
        /// they are replaced by the saved ones.
        /// </summary>
        public void Load(RoomEntry roomEntry)
        {
            var state = roomEntry.GetExtension(LivingRoomEntry.Ext);
            if (state == null)
                return;

            _breeders.Clear();
            // Saved pairs in a room under construction are rejected as a whole, so the list stays
            // empty.
            if (RoomBase.IsUnderConstruction() && state.PairsList.Count > 0)
            {
                Log.Logger.Error("Unexpected state in living room: \n room is under construction, but has pairs!");
                return;
            }

            ParsePairs(state.PairsList);

            // Every worker gets a breeding cooldown icon after loading, pregnant or not, whereas
            // OnAddWorker skips pregnant units.
            foreach (var worker in Workers)
            {
                var cooldownIcon = Main.Instance.GuiFactory.CreateAnchoredUiObject<BreedingCooldownIcon>();
                worker.GuiContainer.AddGuiObject(cooldownIcon);
                cooldownIcon.GetComponent().Init(worker);
            }
        }

        private void ParsePairs(IEnumerable<LivingRoomEntry.Types.Pair> pairs)
        {
            foreach (var pairEntry in pairs)
            {
                // Pairs that fail IsValid after loading are logged and skipped rather than added.
                var pair = BreedersPair.Load(this, pairEntry);
                if (!pair.IsValid())
                {
                    Log.Logger.Log("LoadRoomsAndUnitsState wrong pair");
                    continue;
                }

                AddBreedersPair(pair);
            }
        }

        /// <summary>
        /// Pairs are saved in list order and stored as the entry's living-room extension.
        /// </summary>
        public void Save(RoomEntry builder)
        {
            List<LivingRoomEntry.Types.Pair> pairList = new List<LivingRoomEntry.Types.Pair>();
            for (int j = 0; j < _breeders.Count; j++)
            {
                pairList.Add(_breeders[j].Save());
            }

            builder.SetExtension(LivingRoomEntry.Ext, new LivingRoomEntry(pairList));
        }

        /// <summary>
        /// Starting construction drops all pairs; OnConstructionComplete forms new ones.
        /// </summary>
        public void OnConstructionStarted()
        {
            ResetPairs();
        }

        public void OnConstructionComplete()
        {
            CreateNewBreeders();
        }
        
        public void OnInstantUpgrade()
        {
        }

        public void CancelGrade()
        {
        }

        /// <summary>
        /// The pairs of each merged room are moved into this holder and the source list is cleared,
        /// so only this holder's listeners see the additions. New pairs are then formed from any
        /// workers still free.
        /// </summary>
        public void OnStack(List<RoomBase> stackedRooms)
        {
            foreach (var room in stackedRooms)
            {
                var livingRoomHolder = room.GetLivingRoom();
                foreach (var pair in livingRoomHolder._breeders)
                {
                    AddBreedersPair(pair);
                }

                livingRoomHolder._breeders.Clear();
            }

            if (Workers != null)
                CreateNewBreeders();
        }

        /// <summary>
        /// Pairs from the split-off room are sorted by the lower Id of their two members, and whole
        /// pairs move here first.
        /// </summary>
        public void OnUnstack(RoomBase unstackedRoom, bool isSource)
        {
            var breedersPairsList = unstackedRoom.GetLivingRoom()._breeders;
            breedersPairsList.Sort((pair1, pair2) =>
                Math.Min(pair1.Male.Id, pair1.Female.Id) - Math.Min(pair2.Male.Id, pair2.Female.Id));

            // Full is checked once per pair, before both of its members move here.
            while (!Workers.Full() && breedersPairsList.Count > 0)
            {
                var pair = breedersPairsList[0];
                AddBreedersPair(pair);
                unstackedRoom.GetWorkers().Remove(pair.Male);
                pair.Male.GetWorker().SwitchWorkAfterStack(Workers);
                unstackedRoom.GetWorkers().Remove(pair.Female);
                pair.Female.GetWorker().SwitchWorkAfterStack(Workers);
                breedersPairsList.Remove(pair);
            }

            // A copy is iterated because the loop removes units from the source room's workers;
            // the rest then move in ascending Id until this room is full.
            var sorted = unstackedRoom.GetWorkers().ToList();
            sorted.Sort((unit1, unit2) => unit1.Id - unit2.Id);
            foreach (var unit in sorted)
            {
                if(Workers.Full())
                    break;
                unstackedRoom.GetWorkers().Remove(unit);
                unit.GetWorker().SwitchWorkAfterStack(Workers);
            }
            

        }

        /// <summary>
        /// The female whose pregnancy ended can breed again, so pairing is retried.
        /// </summary>
        public void PregnancyEnded(Unit unit)
        {
            CreateNewBreeders();
        }

        /// <summary>
        /// Returns the live list, not a copy; changes made through it reach no listener.
        /// </summary>
        public IList<BreedersPair> GetBreedersPairs()
        {
            return _breeders;
        }

        /// <summary>
        /// The recipient's current pair is removed from the list directly, with no listener call. A
        /// pair of donor and restRecipientUnit is always created. If the donor was paired, its old
        /// pair is removed with notification, and when restDonorUnit and recipient differ in sex
        /// they form a second pair. All new pairs are announced to listeners and sent through
        /// ManagePairs.
        /// </summary>
        public void ReplaceBreeders(Unit donor, Unit restDonorUnit, Unit recipient,
            Unit restRecipientUnit, out BreedersPair replacedPair, out BreedersPair restPair)
        {
            var recipientBreeders = GetBreedersByUnit(recipient);
            _breeders.Remove(recipientBreeders);
            var donorBreeders = GetBreedersByUnit(donor);
            IList<BreedersPair> changedPairs = new List<BreedersPair>();
            replacedPair = BreedersPair.CreateNewPair(this, donor, restRecipientUnit, GameTime.ServerTime);
            changedPairs.Add(replacedPair);
            restPair = null;
            if (donorBreeders != null)
            {
                RemoveBreedersPair(donorBreeders);
                _breeders.Remove(donorBreeders);
                if (restDonorUnit.Sex != recipient.Sex)
                {
                    restPair = BreedersPair.CreateNewPair(this, restDonorUnit, recipient, GameTime.ServerTime);
                    changedPairs.Add(restPair);
                }
            }

            foreach (var pair in changedPairs)
            {
                AddBreedersPair(pair);
            }

            BreedersPairCommands.ManagePairs(RoomBase.Id, changedPairs);
        }

        /// <summary>
        /// Matches by Id and returns null when the unit is in no pair.
        /// </summary>
        public BreedersPair GetBreedersByUnit(Unit recipient)
        {
            return _breeders.FirstOrDefault(pair => pair.Male.Id == recipient.Id || pair.Female.Id == recipient.Id);
        }
        
        /// <summary>
        /// Pairs a unit from elsewhere with one of this room's workers, assigns the outside unit to
        /// work here and sends the new pair through ManagePairs.
        /// </summary>
        public BreedersPair AddBreedersFromOutsideUnit(Unit outSideUnit, Unit innerUnit)
        {
            var pair = BreedersPair.CreateNewPair(this, outSideUnit, innerUnit, GameTime.ServerTime);
            AddBreedersPair(pair);
            outSideUnit.GetWorker().AssignNewWork(Workers);
            BreedersPairCommands.ManagePairs(RoomBase.Id, new List<BreedersPair>() {pair});
            return pair;
        }

        /// <summary>
        /// Pairs are revalidated and rebuilt with the new worker included; pregnant units get no
        /// cooldown icon.
        /// </summary>
        public void OnAddWorker(Unit unit)
        {
            RemoveFailedBreeders();
            CreateNewBreeders();
            if (unit.IsPregnant())
                return;

            var cooldownIcon = Main.Instance.GuiFactory.CreateAnchoredUiObject<BreedingCooldownIcon>();
            unit.GuiContainer.AddGuiObject(cooldownIcon);

            cooldownIcon.GetComponent().Init(unit);
        }

        /// <summary>
        /// The removed unit's pair now fails ParentsAreWorkers and is dropped before pairing is
        /// retried.
        /// </summary>
        public void OnRemoveWorker(Unit unit)
        {
            RemoveFailedBreeders();
            CreateNewBreeders();
            unit.GuiContainer.RemoveGuiObject<BreedingCooldownIcon>();
        }

        /// <summary>
        /// Resets and clears the current pairs without removal calls, then adds the given pairs,
        /// skipping invalid ones.
        /// </summary>
        public void ReloadPairs(IList<LivingRoomEntry.Types.Pair> pairsList)
        {
            ResetPairs();
            ParsePairs(pairsList);
        }
    }
}
