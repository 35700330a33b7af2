/*
 * Picks the object an auto clicker should act on and caches it until that object is destroyed or
 * skipped. The constructor reads from settings which target types the contract's auto clicker
 * allows. FindNewTarget gathers clickable targets from every room and unit in the location. It
 * then drops disallowed types and rooms or units busy with a random event, and keeps the best of
 * the rest. GetCurrent returns the cached target or searches anew, and GetNext forces a new
 * search.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Rooms;
using static Sh.Settings.AutoClicker.Types;
using Sh.Units;
using Sh.Utils;
using UnityEngine;

namespace Sh.Location.AutoClicker
{
    public class AutoClickerTargetFinder
    {
        /// <summary>
        /// Filled once in the constructor and only read afterwards.
        /// </summary>
        private readonly HashSet<TargetType> _availableTargets = new HashSet<TargetType>();

        private IAutoClickerTarget _currentTarget;
        private readonly Transform _autoClickerTransform;
        private readonly AutoClickerContract _contract;

        public AutoClickerTargetFinder(AutoClickerContract contract, Transform autoClickerTransform)
        {
            _contract = contract;
            _autoClickerTransform = autoClickerTransform;
            foreach (Target target in DataHelper.AutoClicker.Get(contract.GetAutoClickerId()).TargetsList)
            {
                _availableTargets.Add(target.Type);
            }
        }

        public IAutoClickerTarget GetCurrent()
        {
            // The cached target is left in place here, so it can be returned again once the
            // contract is active and the player is back on their own normal location.
            if (!_contract.IsActive() || Game.IsNotOurNormalLocation())
            {
                return null;
            }

            // The cast to MonoBehaviour lets Unity's overloaded equality treat a destroyed object
            // as null. A plain null check on the interface would keep a dead reference.
            if (_currentTarget as MonoBehaviour == null)
            {
                _currentTarget = null;
            }

            // A search runs only when nothing is cached. A null result is not cached, so the next
            // call searches again.
            return _currentTarget ?? (_currentTarget = FindNewTarget());
        }

        public IAutoClickerTarget GetNext()
        {
            // Dropping the cache makes GetCurrent search again, and it can return the same object
            // if that object is still the best.
            _currentTarget = null;
            return GetCurrent();
        }

        private bool IsTargetAvailableByAutoClicker(IAutoClickerTarget target)
        {
            return _availableTargets.Contains(target.GetTargetType());
        }

        private static bool IsRoomUnderRandomEvent(RoomBase room)
        {
            return room != null && room.GetComponent<RoomEventController>() != null;
        }

        /// <summary>
        /// A unit counts as under an event when the room it currently works in carries a
        /// RoomEventController.
        /// </summary>
        private static bool IsUnitUnderRandomEvent(Unit unit)
        {
            return unit != null &&
                   unit.GetWorker().CurrentWorkingRoom != null &&
                   IsRoomUnderRandomEvent(unit.GetWorker().CurrentWorkingRoom.GetRoom());
        }

        /// <summary>
        /// Returns false when the target is not a MonoBehaviour or lacks a T component, so the
        /// predicate only ever sees a real component.
        /// </summary>
        private static bool CheckTargetWithPredicate<T>(IAutoClickerTarget target, System.Func<T, bool> predicate)
        {
            var targetBehaviour = target as MonoBehaviour;
            if (targetBehaviour == null)
            {
                return false;
            }

            T component = targetBehaviour.GetComponent<T>();
            if (component == null)
            {
                return false;
            }

            return predicate(component);
        }

        /// <summary>
        /// Only unit-training and room-collect targets are checked; any other type is never treated
        /// as under an event.
        /// </summary>
        private static bool IsTargetUnderRandomEvent(IAutoClickerTarget target)
        {
            switch (target.GetTargetType())
            {
                case TargetType.UNIT_TRAINING_COMPLETE_TARGET:
                    return CheckTargetWithPredicate<Unit>(target, IsUnitUnderRandomEvent);
                case TargetType.ROOM_RESOURCES_COLLECT_AVAILABLE_TARGET:
                    return CheckTargetWithPredicate<RoomBase>(target, IsRoomUnderRandomEvent);
                default:
                    return false;
            }
        }

        private IAutoClickerTarget FindNewTarget()
        {
            // No target is chosen while a tutorial is being scheduled.
            if (Game.Instance == null || Sh.Tutorial.ScheduledTutorialEntity.IsSchedulingNow())
            {
                return null;
            }

            RoomsManager rooms = Game.Instance.Location.Rooms;
            UnitsManager units = Game.Instance.Location.Units;

            var possibleTargets = new List<IAutoClickerTarget>();

            // Room targets come from the room itself, and unit targets from a component on the
            // unit's object. Rooms are added first.
            possibleTargets.AddRange(rooms
                .Select(room => room.GetAutoClickerTarget())
                .Where(target => target != null && target.CanClick())
                .ToList());

            possibleTargets.AddRange(units
                .Select(unit => unit.GetComponent<IAutoClickerTarget>())
                .Where(target => target != null && target.CanClick()));

            IAutoClickerTarget mostPriorityTarget = null;
            foreach (IAutoClickerTarget possibleTarget in possibleTargets)
            {
                if (!IsTargetAvailableByAutoClicker(possibleTarget) || IsTargetUnderRandomEvent(possibleTarget))
                {
                    continue;
                }

                if (mostPriorityTarget == null)
                {
                    mostPriorityTarget = possibleTarget;
                    continue;
                }

                // A lower priority number wins. The candidate replaces the current best when its
                // value is smaller, or when the values are equal and it lies closer to the auto
                // clicker by squared distance. For example, priorities 3 and 1 pick the target
                // with 1. Two priority-2 targets at 4 m and 2 m pick the 2 m one. On a full tie
                // the earlier target stays.
                int mostPriorityTargetPriority = DataHelper.AutoClicker.GetPriority(
                    _contract.GetAutoClickerId(),
                    mostPriorityTarget.GetTargetType());

                int possibleTargetPriority = DataHelper.AutoClicker.GetPriority(
                    _contract.GetAutoClickerId(),
                    possibleTarget.GetTargetType());

                if (mostPriorityTargetPriority > possibleTargetPriority ||
                    (mostPriorityTargetPriority == possibleTargetPriority &&
                     Vector3.SqrMagnitude(_autoClickerTransform.position - mostPriorityTarget.GetTargetPosition()) >
                     Vector3.SqrMagnitude(_autoClickerTransform.position - possibleTarget.GetTargetPosition())))
                {
                    mostPriorityTarget = possibleTarget;
                }
            }

            return mostPriorityTarget;
        }
    }
}
