/*
 * Keeps the location's list of live units and the queue of units not yet accepted, and builds
 * units from server entries. CreateUnitFromEntry assembles the GameObject, its components, stats
 * and skin. AddUnitFromEntry then queues unaccepted units, starts their dequeue timer, UI timer
 * and notice dialog, and registers the unit. Registering and DestroyUnit keep the item event
 * subscription, the units counter and the main-screen stats in step with the list. The same list
 * instance is handed to UnitsSelection, so both classes see every addition and removal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.Animations;
using Sh.Location.AutoClicker;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.LocationObjectsElements;
using Sh.Units.Stats;
using UnityEngine;

namespace Sh.Units
{
    public class UnitsManager : IEnumerable<Unit>
    {
        private readonly List<Unit> _units; //список всех юнитов
        /// <summary>
        /// Highest unit id seen so far; it is raised by every added unit so that IncrementUnitId
        /// hands out ids above all loaded ones.
        /// </summary>
        private int _lastUnitId;

        private readonly SpawnSystem _spawnSystem;

        public delegate void ItemOnUnitBecameUseless(Unit unit);

        /// <summary>
        /// Re-raised for any registered unit whose own item event fires; the handler is attached in
        /// AddUnit and detached in DestroyUnit.
        /// </summary>
        public event ItemOnUnitBecameUseless _itemOnUnitBecameUseless;

        public UnitsManager()
        {
            _units = new List<Unit>();

            _spawnSystem = new SpawnSystem();
            // Gets the same list object, not a copy, so selection searches always run over the
            // current units.
            SelectionHelper = new UnitsSelection(_units);
        }

        private void AddUnit(Unit unit)
        {
            _units.Add(unit);
            unit._itemBecameUseless += OnItemBecameUseless;
            Game.Instance.Location.UnitsCounter.RecountUnits();
            Game.Instance.TryToUpdateStatsOnMainScreen();
        }

        private void OnItemBecameUseless(Unit unit)
        {
            if (_itemOnUnitBecameUseless != null)
                _itemOnUnitBecameUseless(unit);
        }

        public void RemoveSelectionUnit(Unit unit)
        {
            SelectionHelper.Remove(unit);
        }

        public void DestroyUnit(Unit unit)
        {
            // Unsubscribing before destruction stops this manager from forwarding events for a
            // unit it no longer tracks.
            unit._itemBecameUseless -= OnItemBecameUseless;
            _units.Remove(unit);
            RemoveSelectionUnit(unit);

            Game.Instance.Location.UnitsCounter.RecountUnits();
            // Unity destroys the object at the end of the frame, after the bookkeeping above has
            // already dropped the unit.
            UnityEngine.Object.Destroy(unit.gameObject);
            Game.Instance.TryToUpdateStatsOnMainScreen();
        }

        public bool Empty
        {
            get { return _units == null || _units.Count == 0; }
        }

        public Unit GetUnitById(int unitId)
        {
            // Linear search; returns null when no unit has the id, which callers such as the wish
            // code check for.
            return _units.FirstOrDefault(unit => unit.Id == unitId);
        }

        public UnitsSelection SelectionHelper { get; private set; }

        public IEnumerator<Unit> GetEnumerator()
        {
            return _units.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal IList<Unit> GetUnitsInBarracks()
        {
            IList<Unit> ret = new List<Unit>();
            // Units with no worker, or a worker with no current room, are skipped rather than
            // treated as being outside the barracks.
            foreach (var unit in _units)
            {
                if (unit.GetWorker() != null)
                {
                    if (unit.GetWorker().CurrentWorkingRoom == null)
                    {
                        continue;
                    }

                    if (unit.GetWorker().CurrentWorkingRoom.Room.Type == Sh.Settings.Room.Types.Type.BARRACKS)
                        ret.Add(unit);
                }
            }

            return ret;
        }

        public List<Unit> GetUnitsFromQueue()
        {
            return _spawnSystem.Units;
        }

        /// <summary>
        /// Component types added to a new unit only when their predicate accepts its entry;
        /// UnitTrainingCompleteTarget's predicate accepts every entry.
        /// </summary>
        private static readonly Dictionary<Type, CanBeAppliedToEntry> DynamicTypesToCheckFunction = 
            new Dictionary<Type, CanBeAppliedToEntry>()
            {
                {typeof (PregnancyComponent), PregnancyComponent.CanBeAppliedToEntry},
                {typeof (ChildhoodComponent), ChildhoodComponent.CanBeAppliedToEntry},
                {typeof (UnitTrainingCompleteTarget), _ => true}
            };

        /// <summary>
        /// Added to every created unit, except HealUnitComponent when CreateUnitFromEntry is called
        /// with healable false.
        /// </summary>
        private static readonly Type[] UnitComponents =
        {
            typeof(UnitHealthVisualizer), 
            typeof(HealUnitComponent),
            typeof(FunAnimationController)
        };

        /// <summary>
        /// Builds a display copy on a fresh GameObject. Pregnancy and childhood components are
        /// copied too, but removed from the timed collection so that the copy's timers are not
        /// ticked. ShowWeapon refreshes only when the value changes, so SetDirty makes sure the
        /// skin is rebuilt on the next Update either way.
        /// </summary>
        public static Unit CloneDummy(Unit unit, bool withWeapon)
        {
            GameObject dummy = new GameObject();
            Unit clone = ComponentUtils.CopyComponent(unit, dummy);
            clone.ReAwake();

            PregnancyComponent pregnancy = unit.GetComponent<PregnancyComponent>();
            if (pregnancy != null)
            {
                PregnancyComponent cloneComponent = ComponentUtils.CopyComponent(pregnancy, dummy);
                Game.Instance.TimedGameObjectsCollection.RemoveBehaviour(cloneComponent);
            }

            ChildhoodComponent childhoodComponent = unit.GetChildhood();
            if (childhoodComponent != null)
            {
                clone.SetChildhoodComponent(null);
                ChildhoodComponent cloneChildhoodComponent = ComponentUtils.CopyComponent(childhoodComponent, dummy);
                Game.Instance.TimedGameObjectsCollection.RemoveBehaviour(cloneChildhoodComponent);
            }

            UnitVisualController visualController = clone.VisualController;
            visualController.ShowWeapon = withWeapon;
            visualController.SetDirty();

            dummy.name = unit.name + " ghost";

            return clone;
        }

        public static Unit CreateUnitFromEntry(UnitEntry unitEntry, IModifiedStatsContainer statsContainer, bool healable = true)
        {
            var oGo = new GameObject
            {
                name = "Unit ( id = " + unitEntry.Id + " " + unitEntry.Name + ")",
                layer = LayerMask.NameToLayer(LayersHelper.LayerCharacters)
            };
            var unit = oGo.AddComponent<Unit>();
            // Main data and base stats are loaded before any component is added, and current stat
            // values only at the very end, after the skin refresh.
            unit.LoadMainData(unitEntry, statsContainer);
            unit.GetStats().LoadBaseValues(unitEntry.BaseStatsList);
            var healType = typeof(HealUnitComponent);
            foreach (var customType in UnitComponents)
            {
                if (customType == healType && !healable)
                    continue;
                oGo.AddComponent(customType);
            }

            foreach (var type in DynamicTypesToCheckFunction)
            {
                if (type.Value(unitEntry))
                {
                    oGo.AddComponent(type.Key);
                }
            }

            // Collects every component added above that implements IUnitStateHolder, so any state
            // holder must be added before this point to receive the entry.
            IUnitStateHolder[] stateHolders = oGo.GetComponents<IUnitStateHolder>();

            foreach (var stateHolder in stateHolders)
                stateHolder.Load(unitEntry);

            UnitVisualController visualController = unit.VisualController;
            visualController.RefreshSkin();
            if (Game.LocationExists())
                visualController.EnableFramerateController();

            unit.GetStats().LoadCurrentValues(unitEntry.CurrentStatsList);
            return unit;
        }

        public Unit AddUnitFromEntry(UnitEntry unitEntry, bool immediately = true, Action<Unit> onCreateUnitAction = null)
        {
            if (Game.Instance == null)
                return null;

            var unit = CreateUnitFromEntry(unitEntry, new LocationHeroModifiedUnitStatsContainer(Game.Instance.Location.Heroes));

            // Runs before the unit is queued or registered, so flags set here are already in place
            // for PutToQueue.
            if (onCreateUnitAction != null)
                onCreateUnitAction(unit);

            if (!unitEntry.Accepted)
            {
                unit.QueueState = unitEntry.HasQueueState ? unitEntry.QueueState : null;
                PutToQueue(unit, immediately);

                if (unitEntry.HasQueueState)
                {
                    // Remaining seconds equal the duration minus the time already elapsed since
                    // the start, minus one, floored at zero. For example, a duration of 60, a
                    // start of 1000 and a server time of 1020 give 60 − 20 − 1 = 39. At zero, no
                    // timer or dialog is created.
                    int duration = Mathf.Max(unitEntry.QueueState.Duration - (GameTime.ServerTime - unitEntry.QueueState.StartTime) - 1, 0);

                    if (duration > 0)
                    {
                        GetOutFromQueueAfter(unit, duration);

                        AnchoredUiObjectWithComponent<UnitTimer> anchoredUiObject = Main.Instance.GuiFactory.CreateAnchoredUiObject<UnitTimer>();
                        anchoredUiObject.GetComponent().InitUnitTimer(unit, duration);
                        unit.GuiContainer.AddGuiObject(anchoredUiObject);

                        ShowNewDequeuedUnitDialog(unit, duration);
                    }
                }
            }

            unit.PregnancyCooldown = unitEntry.HasPregnancyCooldown ? unitEntry.PregnancyCooldown : null;

            AddUnit(unit);
            // Keeps the maximum, so loading ids 3 and then 7 makes the next IncrementUnitId return
            // 8.
            _lastUnitId = Mathf.Max(unit.Id, _lastUnitId);
            return unit;
        }

        public void AddNewUnitFromEntry(UnitEntry unitEntry)
        {
            // New units are queued with immediately set to false, and while any tutorial runs they
            // are marked as important in the queue.
            AddUnitFromEntry(unitEntry, false, (unit) =>
            {
                if (Main.Instance.Session.Tutorial.IsUnderAnyTutorial())
                    unit.ImportantQueueState = true;
            });
        }

        public void GetOutFromQueueAfter(Unit unit, float seconds)
        {
            if (!unit.InQueue)
                return;

            // Runs the spawn system's wait as a coroutine on the Game object; units not in the
            // queue are ignored.
            Game.Instance.StartCoroutine(_spawnSystem.GetOutAfter(unit, seconds));
        }

        private static void ShowNewDequeuedUnitDialog(Unit dequeuedUnit, int duration)
        {
            // Time at queueing; the dialog may open later from the dialog queue, so both opening
            // and OK recheck whether the window has passed. With a duration of 30, a dialog opened
            // 40 seconds later shows the lost message instead.
            int currentTime = GameTime.ServerTime;
            Main.Instance.GuiManager.DialogsQueue.ShowQueuedDialog<SimpleDialog>(dialog =>
            {
                Action showFail = () =>
                {
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Unit.Lost"));
                    dialog.Hide(true);
                };

                if (GameTime.ServerTime - currentTime < duration)
                {
                    var dialogTyped = dialog as SimpleDialog;
                    dialogTyped.InitOkDialog(Localization.Get("LID.Attention"), Localization.Get("LID.Unit.Temporary.Descr"), Localization.Get("LID.Unit.Temporary.Show"));
                    dialogTyped.OnOk = () =>
                    {
                        if (GameTime.ServerTime - currentTime < duration)
                            Game.Instance.CameraNavigator.TweenTo(dequeuedUnit.transform.position, 4f);
                        else
                            showFail();
                    };
                }
                else
                    showFail();
            });
        }

        public void TakeFromQueue(Unit unit)
        {
            _spawnSystem.Take(unit);
        }

        private void PutToQueue(Unit unit, bool immediately)
        {
            _spawnSystem.Put(unit, immediately);
        }

        public static void RandomizeUnitPosition(Unit unit)
        {
            var room = Game.Instance.Location.Rooms.GetRandomRoom();
            if (room == null)
                return;

            // Random x across the room's width, y 0.2 above the room's origin and a fixed z of 1;
            // when there is no room, the position is left unchanged.
            unit.transform.localPosition = new Vector3(
                room.transform.localPosition.x + UnityEngine.Random.Range(0f, room.GetWidthInMeters()),
                room.transform.localPosition.y + 0.2f,
                1.0f);
        }

        public int IncrementUnitId()
        {
            return _lastUnitId += 1;
        }

        public int GetMaxUnitStatValue(UnitStat stat)
        {
            // Starts at 0, so an empty list or all-negative base values give 0.
            int result = 0;
            foreach (Unit unit in _units)
            {
                int currentValue = unit.GetStats().GetBase(stat).ExactInt();
                if (result < currentValue)
                    result = currentValue;
            }

            return result;
        }

        public void InitQueue()
        {
            _spawnSystem.InitQueue();
        }

        public void SetEditorState(bool enabled)
        {
            if (enabled)
            {
                // Editor mode halts and disables all movement; leaving it re-enables movement,
                // restores room states and re-sorts the spawn queue.
                foreach (Unit unit in _units)
                {
                    unit.GetMovement().StopMoving();
                    unit.GetMovement().SetEnabled(false);
                }
            }
            else
            {
                foreach (Unit unit in _units)
                {
                    unit.GetMovement().SetEnabled(true);
                    unit.GetMovement().AfterLoadRoomStates();
                }

                _spawnSystem.SortQueue(true);
            }
        }

        public static float GetRandomUnitZ()
        {
            // Unity's float Range includes both ends, so z lies between 0.8 and 1.6.
            return UnityEngine.Random.Range(0.8f, 1.6f);
        }

        private delegate bool CanBeAppliedToEntry(UnitEntry unitEntry);
    }
}
