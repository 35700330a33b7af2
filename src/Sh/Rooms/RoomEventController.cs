/*
 * Runs one random event inside a single room. Init spawns an optional effect prefab and a boss
 * skeleton with a clickable bubble and a collider, then notifies IRandomEventListener components
 * on the room and on its workers. The event resolves through RandomEventsManager.ResolveRoomEvent,
 * either when the bubble is clicked or when a once-per-second poll finds a worker inside the room.
 * Finish picks a hero worker and walks them to the boss, and FinishDelayed then plays the fight,
 * death, celebration and camera return before notifying listeners and destroying the component. If
 * the hero leaves mid-event, FinishImmediate does the same teardown without animation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sh.Animations;
using Sh.Rooms.StateListeners;
using Sh.Settings;
using Sh.Units;
using Sh.UnityUI.LocationObjectsElements;
using Sh.Waypoints;
using UnityEngine;
using Random = UnityEngine.Random;
using Resources = UnityEngine.Resources;

namespace Sh.Rooms
{
    public class RoomEventController : MonoBehaviour, IWorkerListener
    {
        public enum EventState
        {
            Active,
            Finishing
        }

        private RoomBase _room;
        private GameObject _effect;
        /// <summary>
        /// Boss object parented to the room; it also carries the EventSelectable, the UnitPhrase
        /// bubble and the capsule collider.
        /// </summary>
        private GameObject _boss;
        /// <summary>
        /// Created only in FinishDelayed, and only when the event settings name an attack object.
        /// </summary>
        private GameObject _heroAttackObject;
        /// <summary>
        /// Worker chosen in Finish; it stays null until then, so IsUnitFighting is false for every
        /// unit before Finish.
        /// </summary>
        private Unit _hero;
        private Settings.RandomEvents.Types.RandomRoomEvent _roomEvent;
        /// <summary>
        /// Non-null while the polling coroutine runs, which also stops OnAddWorker from starting a
        /// second copy.
        /// </summary>
        private IEnumerator _checkUnitInRoomCoroutine;

        /// <summary>
        /// Set to Finishing only in Finish and never reset, since the component is destroyed when
        /// finishing completes.
        /// </summary>
        private EventState _state = EventState.Active;
        public EventState State => _state;

        public WorkersContainer WorkersContainer { get; private set; }

        public Settings.RandomEvents.Types.RandomRoomEvent GetRoomEvent()
        {
            return _roomEvent;
        }

        public int GetRoomId()
        {
            return _room.Id;
        }

        /// <summary>
        /// Only the visuals are hidden. This component and its coroutines keep running because they
        /// live on the room's object, not on the boss or the effect.
        /// </summary>
        public void Pause()
        {
            if (_boss != null)
            {
                _boss.SetActive(false);
            }
            if (_effect != null)
            {
                _effect.SetActive(false);
            }
        }

        public void Resume()
        {
            if (_boss != null)
            {
                _boss.SetActive(true);
            }
            if (_effect != null)
            {
                _effect.SetActive(true);
            }
        }

        /// <summary>
        /// Call once, right after AddComponent. The room object must carry RoomBase and
        /// WorkersContainer, because both are fetched here.
        /// </summary>
        public void Init(Settings.RandomEvents.Types.RandomRoomEvent roomEvent)
        {
            _roomEvent = roomEvent;
            _room = GetComponent<RoomBase>();
            IRandomEventListener[] roomListeners = GetComponents<IRandomEventListener>();
            foreach (IRandomEventListener listener in roomListeners)
            {
                listener.OnRandomEventStarted();
            }
            if (roomEvent.Effect != null)
            {
                // Picks the effect variant from the room size. For example, StackSize 2 and
                // CellSize 3 give 6/3 = 2, so the effect name gets suffix 2. Integer results
                // outside 1..3 fall back to 1: 12/3 = 4 gives 1, and 2*1/3 = 0 also gives 1.
                int stack = (_room.Room.StackSize * _room.Room.CellSize) / 3;
                if (stack < 1 || stack > 3)
                {
                    stack = 1;
                }
                _effect = Instantiate(Resources.Load<GameObject>("Prefabs/Effects/" + roomEvent.Effect + stack));
                _effect.transform.SetParent(gameObject.transform, false);
            }
            SkeletonVisualState visualState = SkeletonVisualState.CreateForMob(_roomEvent.Boss, true);
            _boss = new GameObject("EventBoss_" + roomEvent.Id + "_Room_" + _room.Id);
            SkeletonAnimationComponent animationComponent = _boss.AddComponent<SkeletonAnimationComponent>();
            animationComponent.SetVisualState(visualState);
            animationComponent.SetAnimation(AnimationData.IDLE);
            // The boss faces a random side: Range(0, 2) returns 0 or 1 for ints.
            animationComponent.SetDirection(Random.Range(0, 2) == 0 ? AnimationDirection.LEFT : AnimationDirection.RIGHT);
            animationComponent.ForceUpdateAnimation(false, float.NaN);
            if (_roomEvent.Boss.HasSkeletonScale)
            {
                animationComponent.SetScale(_roomEvent.Boss.SkeletonScale, _roomEvent.Boss.SkeletonScale);
            }
            _boss.transform.SetParent(_room.transform, false);
            // Places the boss at the horizontal middle of the room.
            _boss.transform.localPosition = new Vector3(_room.GetWidthInMeters() / 2, 0.2f, 1f);
            EventSelectable selectable = _boss.AddComponent<EventSelectable>();
            selectable.Init(_room.Id);
            UnitPhrase unitPhrase = _boss.AddComponent<UnitPhrase>();
            unitPhrase.SetBubbleImage("bubble");
            // Clicking the bubble resolves the event with fromUserAction true.
            unitPhrase.Bubble.OnClickAction += OnEventIconClick;
            unitPhrase.ShowIcon(Main.Instance.SpriteStorages.UnitActionIcons.GetRandomEventIcon(_roomEvent.BossIcon), float.MaxValue);
            CapsuleCollider collider = _boss.AddComponent<CapsuleCollider>();
            collider.radius = 1.5f;
            collider.height = 4;
            // Centre y equals half the height (2 of 4), so the capsule spans from the boss origin
            // up to 4 units.
            collider.center = new Vector3(0f, collider.height / 2f, 0f);
            // Registered as selectable here; Finish and Cleanup remove it again.
            Game.Instance.Location.Selectables.Add(selectable);
            WorkersContainer = GetComponent<WorkersContainer>();
            // Workers already in the room are handled as newly added, which notifies their
            // listeners and may start polling. Move then restarts each worker's movement.
            foreach (Unit unit in WorkersContainer)
            {
                OnAddWorker(unit);
                unit.GetMovement().Move();
            }
        }

        public void OnEventIconClick()
        {
            Game.Instance.Location.RandomEventsManager.ResolveRoomEvent(_room.Id, true);
        }

        /// <summary>
        /// Polling starts only when this is the sole worker, no poll is running, and the unit is
        /// still outside the room. A first worker who is already inside starts no poll.
        /// </summary>
        public void OnAddWorker(Unit unit)
        {
            IRandomEventListener[] listeners = unit.GetComponents<IRandomEventListener>();
            foreach (IRandomEventListener listener in listeners)
            {
                listener.OnRandomEventStarted();
            }
            if (WorkersContainer.Count() == 1 && _checkUnitInRoomCoroutine == null
                && !_room.ContainsPoint(unit.transform.position))
            {
                _checkUnitInRoomCoroutine = CheckUnitInRoom();
                StartCoroutine(_checkUnitInRoomCoroutine);
            }
        }

        /// <summary>
        /// Checks every second and resolves with fromUserAction false as soon as any live worker
        /// stands inside the room, then ends. Workers outside the room are skipped until a later
        /// tick.
        /// </summary>
        private IEnumerator CheckUnitInRoom()
        {
            while (true)
            {
                yield return new WaitForSeconds(1);
                foreach(Unit unit in WorkersContainer)
                {
                    // Destroyed Unity objects compare equal to null, so workers removed
                    // mid-iteration are skipped.
                    if (unit == null) continue;
                    if (!_room.ContainsPoint(unit.transform.position)) continue;
                    Game.Instance.Location.RandomEventsManager.ResolveRoomEvent(_room.Id, false);
                    yield break;
                }
            }
        }

        public bool IsUnitFighting(Unit unit)
        {
            return _hero == unit;
        }

        /// <summary>
        /// Notifies the leaving unit's listeners, and stops polling once the room has no workers.
        /// If the leaving unit is the hero, the event ends at once through FinishImmediate.
        /// </summary>
        public void OnRemoveWorker(Unit unit)
        {
            IRandomEventListener[] listeners = unit.GetComponents<IRandomEventListener>();
            foreach (IRandomEventListener listener in listeners)
            {
                listener.OnRandomEventFinished();
            }

            if (WorkersContainer.Count() == 0 && _checkUnitInRoomCoroutine != null)
            {
                StopCoroutine(_checkUnitInRoomCoroutine);
                _checkUnitInRoomCoroutine = null;
            }


            if (_hero == unit)
            {
                if (_checkUnitInRoomCoroutine != null)
                {
                    StopCoroutine(_checkUnitInRoomCoroutine);
                    _checkUnitInRoomCoroutine = null;
                }
                FinishImmediate();
            }
        }

        /// <summary>
        /// Marks the event as finishing and removes the boss from selection. Destroying the bubble
        /// prevents a second click. The camera position and zoom are captured before any tween, so
        /// FinishDelayed can restore them later.
        /// </summary>
        public void Finish(bool fromUserAction)
        {
            _state = EventState.Finishing;
            Game.Instance.Location.Selectables.Remove(_boss.GetComponent<EventSelectable>());
            UnitPhrase unitPhrase = _boss.GetComponent<UnitPhrase>();
            if (unitPhrase != null)
            {
                Destroy(unitPhrase);
            }
            RoomBase baseRoom = GetComponent<RoomBase>();
            CameraNavigator cameraNavigator = Game.Instance.CameraNavigator;
            Vector3 originalCameraPosition = Camera.main.transform.position;
            float originalVisibleRoomsCount = cameraNavigator.CurrentVisibleRoomsCount();
            if (fromUserAction)
            {
                cameraNavigator.TweenTo(baseRoom.GetCenter(), baseRoom.GetWidthInCells() / 3);
            }
            Game.Instance.Location.SetState(LocationState.MainStateDefault.Instance);
            // The hero is a random worker that stands within the room.
            _hero = WorkersContainer.GetRandomWithinRoom();
            LocationGraph locationGraph = Game.Instance.Location.Rooms.LocationGraph;
            // The hero's target lies 2.5 units from the room centre on the hero's side, and the
            // boss turns toward that side. For example, with centre x 10 and hero x 14, the target
            // x is 12.5 and the boss faces RIGHT.
            Vector3 armPosition = new Vector3(baseRoom.GetCenter().x, baseRoom.transform.position.y + 0.2f, 0.9f);
            AnimationDirection direction;
            if (baseRoom.GetCenter().x < _hero.transform.position.x)
            {
                direction = AnimationDirection.RIGHT;
                armPosition.x += 2.5f;
            } else {
                direction = AnimationDirection.LEFT;
                armPosition.x -= 2.5f;
            }
            Path path = locationGraph.GetPath(_hero.transform.position, armPosition);
            // The exact target point is appended so the path ends precisely beside the boss.
            path.Add(new Point(armPosition));
            _boss.GetComponent<SkeletonAnimationComponent>().SetDirection(direction);
            // The completion callback carries the camera snapshot through to FinishDelayed.
            _hero.GetMovement().CurrentStrategy.SetMovementAI<UnitMovePathAI>(_hero).Init(_hero, path, unit => OnMovementComplete(unit, originalCameraPosition, originalVisibleRoomsCount), 2f);
            // Healing is disabled for the fight and re-enabled at the end of FinishDelayed or in
            // FinishImmediate.
            _hero.GetComponent<HealUnitComponent>().enabled = false;
        }

        /// <summary>
        /// Turns the hero toward the room centre, so a hero right of centre faces LEFT, then starts
        /// the fight sequence.
        /// </summary>
        private void OnMovementComplete(Unit hero, Vector3 originalCameraPosition, float originalVisibleRoomsCount)
        {
            RoomBase baseRoom = GetComponent<RoomBase>();
            SkeletonAnimationComponent animationComponent = hero.GetComponent<SkeletonAnimationComponent>();
            animationComponent.SetDirection(baseRoom.GetCenter().x < hero.transform.position.x
                ? AnimationDirection.LEFT
                : AnimationDirection.RIGHT);
            StartCoroutine(FinishDelayed(hero, originalCameraPosition, originalVisibleRoomsCount));
        }

        /// <summary>
        /// Shared by both endings and by RandomEvent.RemoveRoomState. The Game and Location checks
        /// let it run while the scene is being torn down. It clears the hero's
        /// update-while-invisible flag set in FinishDelayed.
        /// </summary>
        public void Cleanup()
        {
            if (_boss != null && Game.Instance != null && Game.Instance.Location != null)
            {
                Game.Instance.Location.Selectables.Remove(_boss.GetComponent<EventSelectable>());
            }
            Destroy(_effect);
            Destroy(_boss);
            if (_heroAttackObject != null)
            {
                Destroy(_heroAttackObject);
            }
            if (_hero != null)
            {
                _hero.GetComponent<SkeletonAnimationComponent>().SetUpdateInvisible(false);
            }
        }

        /// <summary>
        /// The hero attacks with the configured animation or with "attack" if none is set. After
        /// 0.5 s the boss attacks for FightDuration, then dies over 1.5 s. Workers then celebrate
        /// in shuffled order, a sound plays, and after 1.5 s more workers resume, the camera
        /// returns, listeners are notified, and the component is destroyed.
        /// </summary>
        private IEnumerator FinishDelayed(Unit hero, Vector3 originalCameraPosition, float originalVisibleRoomsCount)
        {
            SkeletonAnimationComponent heroSkeletonAnimationComponent = hero.GetComponent<SkeletonAnimationComponent>();
            heroSkeletonAnimationComponent.SetUpdateInvisible(true);
            heroSkeletonAnimationComponent.SetAnimation(new AnimationData((string.IsNullOrEmpty(_roomEvent.HeroBattleAnimation)
                ? "attack"
                : _roomEvent.HeroBattleAnimation), true));
            heroSkeletonAnimationComponent.ForceUpdateAnimation(true, 0f);
            if (!string.IsNullOrEmpty(_roomEvent.HeroAttackObject))
            {
                _heroAttackObject = new GameObject("AttackObject_" + _roomEvent.Id + "_Room_" + _room.Id);
                SkeletonAnimationComponent skeletonAnimationComponent = _heroAttackObject.AddComponent<SkeletonAnimationComponent>();
                _heroAttackObject.AddComponent<SkeletonAnimationFramerateController>();
                // The attack object's skeleton name is the configured name plus "_woman" or
                // "_man", depending on the hero's sex.
                SkeletonVisualState skeletonVisualState = SkeletonVisualState.CreateFromSkeletonAndEquipments(
                    _roomEvent.HeroAttackObject + (hero.Sex == Sex.FEMALE ? "_woman" : "_man"),
                    new List<EquipmentViewData>(),
                    true);
                skeletonAnimationComponent.SetUpdateInvisible(true);
                skeletonAnimationComponent.SetVisualState(skeletonVisualState);
                skeletonAnimationComponent.SetAnimation(new AnimationData(_roomEvent.HeroAttackObject, true));
                skeletonAnimationComponent.SetDirection(_room.GetCenter().x < hero.transform.position.x
                    ? AnimationDirection.LEFT
                    : AnimationDirection.RIGHT);
                skeletonAnimationComponent.ForceUpdateAnimation(true, 0f);
                // Sorting order 1 draws the attack object above renderers left at the default
                // order 0.
                _heroAttackObject.GetComponent<MeshRenderer>().sortingOrder = 1;
                _heroAttackObject.transform.position = hero.transform.position;
            }
            yield return new WaitForSeconds(.5f);
            SkeletonAnimationComponent bossSkeletonAnimationComponent = _boss.GetComponent<SkeletonAnimationComponent>();
            bossSkeletonAnimationComponent.SetAnimation(new AnimationData("attack", true));
            yield return new WaitForSeconds(_roomEvent.FightDuration);
            bossSkeletonAnimationComponent.SetAnimation(AnimationData.DEATH);
            yield return new WaitForSeconds(1.5f);
            Cleanup();
            List<Unit> units = new List<Unit>();
            units.AddRange(_room.GetWorkers());
            // Shuffled so that, with the random gaps of up to 0.5 s below, the celebrations start
            // unevenly.
            ArrayUtils.Shuffle(units);
            foreach (Unit unit in units)
            {
                if (unit.GetMovement().CurrentStrategy != null)
                {
                    unit.GetMovement().CurrentStrategy.Clear(unit);
                }
                yield return new WaitForSeconds(Random.Range(0f, 0.5f));
                unit.SkeletonAnimation.SetAnimation(AnimationData.FUN);
            }
            if (!string.IsNullOrEmpty(_roomEvent.FinishSound))
            {
                Main.Instance.Audio.PlaySound(_roomEvent.FinishSound, 1f);
            }
            yield return new WaitForSeconds(1.5f);
            // The worker set is read again here because several seconds have passed since the
            // fight began.
            WorkersContainer = GetComponent<WorkersContainer>();
            if (WorkersContainer != null)
            {
                foreach (Unit unit in WorkersContainer)
                {
                    if (unit != null)
                    {
                        IRandomEventListener[] eventListeners = unit.GetComponents<IRandomEventListener>();
                        foreach (IRandomEventListener eventListener in eventListeners)
                        {
                            eventListener.OnRandomEventFinished();
                        }
                        unit.GetMovement().Move();
                    }
                }
            }

            CameraNavigator cameraNavigator = Game.Instance.CameraNavigator;
            Vector2 cameraCurrent = Camera.main.transform.position;
            Vector2 roomCenter = _room.GetCenter();
            // Positions are compared as Vector2, so depth is ignored. The camera is restored only
            // if it is still within 1 unit of the room centre, which leaves a camera the player
            // has moved elsewhere alone.
            if (Vector2.Distance(cameraCurrent, roomCenter) < 1)
            {
                cameraNavigator.TweenTo(originalCameraPosition, originalVisibleRoomsCount);
            }
            hero.GetComponent<HealUnitComponent>().enabled = true;
            IRandomEventListener[] listeners = GetComponents<IRandomEventListener>();
            foreach (IRandomEventListener listener in listeners)
            {
                listener.OnRandomEventFinished();
            }
            // Removes only this component; the room object and its other components stay.
            Destroy(this);
        }

        /// <summary>
        /// Same teardown as the end of FinishDelayed, without the fight animations, sound or camera
        /// return.
        /// </summary>
        private void FinishImmediate()
        {
            Cleanup();
            
            if (_hero != null)
            {
                _hero.GetComponent<HealUnitComponent>().enabled = true;
            }
            WorkersContainer = GetComponent<WorkersContainer>();
            if (WorkersContainer != null)
            {
                foreach (Unit worker in WorkersContainer)
                {
                    if (worker != null)
                    {
                        IRandomEventListener[] eventListeners = worker.GetComponents<IRandomEventListener>();
                        foreach (IRandomEventListener eventListener in eventListeners)
                        {
                            eventListener.OnRandomEventFinished();
                        }
                        worker.GetMovement().Move();
                    }
                }
            }
            IRandomEventListener[] listeners = GetComponents<IRandomEventListener>();
            foreach (IRandomEventListener listener in listeners)
            {
                listener.OnRandomEventFinished();
            }
            Destroy(this);
        }
    }
}
