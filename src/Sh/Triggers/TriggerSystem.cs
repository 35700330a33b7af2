/*
 * Keeps one handler per Trigger instance and passes the handlers' results to their listeners.
 * Subscribe builds a handler on first use with a switch on the trigger type; each handler gets
 * this system at construction. AddTriggerToQueue records a handler for each of its current
 * listeners, and DispatchTriggers delivers those records in listener-comparator order, then
 * empties the queue. Handlers that depend on the location are started only once a game location
 * exists, started again when game init completes, and dropped when the location is destroyed.
 * Clear undoes the two event subscriptions made in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.Triggers {
    public class TriggerSystem {
        /// <summary>
        /// Keys are matched by reference: two Trigger objects with equal content get separate
        /// handlers, while one object reused by several subscribers maps to a single handler.
        /// </summary>
        private readonly Dictionary<Trigger, BaseTrigger> _triggers =
            new Dictionary<Trigger, BaseTrigger>(new EqualityByReferenceComparer<Trigger>());

        /// <summary>
        /// Pending deliveries per listener; a handler queued twice for one listener is delivered
        /// twice.
        /// </summary>
        private readonly Dictionary<ITriggerListener, List<BaseTrigger>> _completedTriggersQueue =
            new Dictionary<ITriggerListener, List<BaseTrigger>>(new EqualityByReferenceComparer<ITriggerListener>());

        /// <summary>
        /// These subscriptions stay attached until Clear runs.
        /// </summary>
        public TriggerSystem() {
            Main.Instance.SceneController.OnGameInitComplete += OnGameInitComplete;
            AfterLocationLoadedCommands.Instance.BeforeLocationDestruction += OnDestroyLocation;
        }

        /// <summary>
        /// Listeners subscribing with the same Trigger instance share the returned handler.
        /// </summary>
        public BaseTrigger Subscribe(Trigger trigger, ITriggerListener listener) {
            var baseTrigger = GetOrCreate(trigger);
            baseTrigger.AddListener(listener);
            return baseTrigger;
        }

        /// <summary>
        /// Only the handlers' listener lists change; entries already queued for this listener stay
        /// until the next dispatch or clear.
        /// </summary>
        public void Unsubscribe(ITriggerListener listener) {
            foreach (var item in _triggers) {
                item.Value.RemoveListener(listener);
            }
        }

        public void ForceCheckTriggers() {
            // Loops over a snapshot, so the dictionary may change during the checks without
            // breaking the enumeration.
            foreach (var item in _triggers.ToList()) {
                item.Value.CheckTrigger();
            }
            DispatchTriggers();
        }

        private BaseTrigger GetOrCreate(Trigger trigger) {
            if (_triggers.ContainsKey(trigger)) {
                return _triggers[trigger];
            }

            BaseTrigger handler;
            // An unknown type logs an error and falls back to TriggerEmpty, so callers still get a
            // handler back.
            switch (trigger.Type) {
                case Trigger.Types.Type.ON_START_GAME:
                    handler = new TriggerOnStartGame(trigger, this);
                    break;
                case Trigger.Types.Type.ON_CHEST_IN_STORAGE:
                    handler = new TriggerOnChestInStorage(trigger, this);
                    break;
                case Trigger.Types.Type.ON_CONSTRUCTION_COMPLETE:
                    handler = new TriggerOnConstructionComplete(trigger, this);
                    break;
                case Trigger.Types.Type.ON_BATTLE_END:
                    handler = new TriggerOnBattleEnd(trigger, this);
                    break;
                case Trigger.Types.Type.ON_INVASION_EVENT:
                    handler = new TriggerOnInvasionEvent(trigger, this);
                    break;
                case Trigger.Types.Type.ON_PVP_EXISTS:
                    handler = new TriggerOnPvpExists(trigger, this);
                    break;
                case Trigger.Types.Type.ON_INCOMPLETE_TROOP:
                    handler = new TriggerOnIncompleteTroops(trigger, this);
                    break;
                case Trigger.Types.Type.ON_NEW_DEFENDS:
                    handler = new TriggerOnNewDefends(trigger, this);
                    break;
                case Trigger.Types.Type.ON_PORTAL_OPEN:
                    handler = new TriggerOnStartPortal(trigger, this);
                    break;
                case Trigger.Types.Type.ON_TOURNEY_OPEN:
                    handler = new TriggerOnTourneyOpen(trigger, this);
                    break;
                case Trigger.Types.Type.ON_ITEM_BECAME_USELESS:
                    handler = new TriggerOnItemBecameUseless(trigger, this);
                    break;
                case Trigger.Types.Type.ON_ANY_AVAILABLE_PVE:
                    handler = new TriggerOnAnyAvailablePve(trigger, this);
                    break;
                case Trigger.Types.Type.ON_START_FESTIVAL:
                    handler = new TriggerOnStartFestival(trigger, this);
                    break;
                case Trigger.Types.Type.ON_PROMO_CRUSADE_AVAILABLE:
                    handler = new TriggerOnPromoCrusadeAvailable(trigger, this);
                    break;
                case Trigger.Types.Type.ON_BATTLE_MAP:
                    handler = new TriggerOnBatleMap(trigger, this);
                    break;
                case Trigger.Types.Type.ON_FESTIVAL_ZONE_STARTED:
                    handler = new TriggerOnFestivalZoneStarted(trigger, this);
                    break;
                case Trigger.Types.Type.ON_GLOBAL_PROGRESS_COMPLETED:
                    handler = new TriggerOnGlobalProgressCompleted(trigger, this);
                    break;
                case Trigger.Types.Type.ON_CASTLE_CUSTOMIZE_APPLIED:
                    handler = new TriggerOnCastleCustomizeApplied(trigger, this);
                    break;
                default:
                    Logger.Error("Can't create trigger for type " + trigger.Type);
                    handler = new TriggerEmpty(trigger, this);
                    break;
            }

            // A location-dependent handler made while there is no game location is stored without
            // Init; OnGameInitComplete starts it later.
            if (!handler.IsLocationDepended || Game.Instance != null && Game.Instance.Location != null) {
                handler.Init();
            }

            // Added after Init, so if Init throws, nothing is stored for this trigger.
            _triggers.Add(trigger, handler);
            return handler;
        }

        public void Clear() {
            Main.Instance.SceneController.OnGameInitComplete -= OnGameInitComplete;
            AfterLocationLoadedCommands.Instance.BeforeLocationDestruction -= OnDestroyLocation;
            foreach (var triggerHandler in _triggers) {
                triggerHandler.Value.OnClearSession();
            }
            _triggers.Clear();
            _completedTriggersQueue.Clear();
        }

        /// <summary>
        /// Runs Init on every location-dependent handler, including ones GetOrCreate already
        /// started, then drops anything queued so far without delivering it.
        /// </summary>
        private void OnGameInitComplete() {
            foreach (var trigger in _triggers) {
                if (trigger.Value.IsLocationDepended) {
                    trigger.Value.Init();
                }
            }
            _completedTriggersQueue.Clear();
        }

        /// <summary>
        /// Every handler gets OnDestroyLocation before the location-dependent ones are removed, so
        /// the next Subscribe with the same Trigger builds a new handler.
        /// </summary>
        private void OnDestroyLocation() {
            foreach (var trigger in _triggers) {
                trigger.Value.OnDestroyLocation();
            }

            // The removal list is copied first because removing entries while enumerating the
            // dictionary would throw.
            foreach (var pair in _triggers.Where(item => item.Value.IsLocationDepended).ToList()) {
                _triggers.Remove(pair.Key);
            }
        }

        /// <summary>
        /// Uses the handler's listeners as they are now; a listener added later does not get this
        /// completion.
        /// </summary>
        public void AddTriggerToQueue(BaseTrigger trigger) {
            foreach (var listener in trigger.Listeners) {
                if (!_completedTriggersQueue.ContainsKey(listener)) {
                    _completedTriggersQueue.Add(listener, new List<BaseTrigger>());
                }
                _completedTriggersQueue[listener].Add(trigger);
            }
        }

        public void DispatchTriggers() {
            if (_completedTriggersQueue.Count == 0) {
                return;
            }

            // A sorted copy of the keys fixes the delivery order, and callbacks can change the
            // queue without breaking this loop.
            var listeners = _completedTriggersQueue.Keys.ToList();
            listeners.Sort(ITriggerListener.TriggerListenerComparator);
            foreach (var listener in listeners) {
                // Skips a listener whose entry was removed while earlier listeners were being
                // served.
                if (!_completedTriggersQueue.ContainsKey(listener)) {
                    continue;
                }
                foreach (var trigger in _completedTriggersQueue[listener].ToList()) {
                    // The state is read again at delivery time: a handler that is no longer
                    // triggered sends OnClearTrigger instead of OnTrigger.
                    if (trigger.IsTriggered()) {
                        listener.OnTrigger(trigger);
                    } else {
                        listener.OnClearTrigger(trigger);
                    }
                }
            }
            // Entries queued by callbacks during the loop are dropped here too, unless they
            // belonged to a listener that had not yet been served.
            _completedTriggersQueue.Clear();
        }
    }
}
