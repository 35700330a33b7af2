/*
 * Base for per-state unit behaviour. A strategy controls a unit by swapping in one movement AI
 * component at a time. MoveToRoom walks the unit to its working room and, on arrival or if it is
 * already there, calls the subclass's SetRoomMovement to start the room AI. Subclasses can change
 * walking speed by overriding GetUnitsSpeed.
 */
using Sh.Rooms;
using Sh.Waypoints;
using UnityEngine;

namespace Sh.Units
{
    public abstract class UnitMovementStrategy
    {
        public enum Type
        {
            NOT_ACCEPTED,
            UNEMPLOYED,
            WORK,
            CONSTRUCT,
            INACTIVE,
            DEPORTATION,
            PANIC
        }

        public abstract void Move(Unit unit);

        public abstract void InitFromLoad(Unit unit);

        protected abstract void SetRoomMovement(Unit unit);

        private static void RemoveMovementAI(Unit unit)
        {
            UnitMovementAI movementAI = unit.GetComponent<UnitMovementAI>();
            if (movementAI != null)
            {
                movementAI.OnRemove();
                // Destroyed immediately so the old AI is gone before the new one is added in the
                // same frame.
                Object.DestroyImmediate(movementAI);
            }
        }

        public T SetMovementAI<T>(Unit unit) where T : UnitMovementAI
        {
            RemoveMovementAI(unit);
            return unit.gameObject.AddComponent<T>();
        }

        protected void MoveToRoom(Unit unit)
        {
            Vector3 startPosition = GetStartPosition(unit);
            RoomBase currentRoom = unit.GetWorker().CurrentWorkingRoom.GetRoom();

            RoomBase room = Game.Instance.Location.Rooms.GetInPosition(startPosition);
            // If the unit is already inside its working room, the path is skipped and room
            // behaviour starts now.
            if (room != null && room == currentRoom)
            {
                OnMovementComplete(unit);
                return;
            }

            CreatePathToRoom(unit, currentRoom, startPosition);
        }

        private void CreatePathToRoom(Unit unit, RoomBase room, Vector3 startPosition)
        {
            // Targets the room's horizontal middle, 0.2 up; for example, a room at x=4 that is 8
            // wide gives x=8.
            Vector3 endPosition = room.transform.position + new Vector3(room.GetWidthInMeters() / 2f, 0.2f);
            Path pathToDormitory = Game.Instance.Location.Rooms.LocationGraph.GetPath(startPosition, endPosition);

            SetMovementAI<UnitMovePathAI>(unit).Init(unit, pathToDormitory, OnMovementComplete, GetUnitsSpeed(room));
        }

        private void OnMovementComplete(Unit unit)
        {
            SetRoomMovement(unit);
        }

        private static Vector3 GetStartPosition(Unit unit)
        {
            return unit.transform.position;
        }

        public void Clear(Unit unit)
        {
            RemoveMovementAI(unit);
        }

        protected virtual float GetUnitsSpeed(RoomBase room)
        {
            // Rooms with an event controller force speed 2; otherwise happiness above 40 gives 2
            // and happiness of 40 or less gives 1.
            if (room != null && room.gameObject.GetComponent<RoomEventController>() != null)
            {
                return 2;
            }

            return Game.Instance.Location.Happiness.GetCurrent() > 40 ? 2 : 1;
        }
    }
}
