/*
 * Tracks which room's WorkersContainer a unit works in and moves the unit between rooms.
 * AssignNewWork and RemoveFromWork are the full paths: they notify the room's IAforeWorkerListener
 * and IWorkerListener components, send a command to the server, call ResetHealTime in rooms with
 * heal settings and call the unit's movement. SilentlyRemoveFromWork, Load and
 * SwitchWorkAfterStack change only local state. Every assignment goes through SetWorkingRoom,
 * which adds the unit to the container and raises OnWorkingRoomChanged.
 */
using Sh.Rooms;
using Sh.Rooms.StateListeners;
using Sh.ServerInteraction;
using static Sh.Settings.Room.Types;
using Sh.Utils;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.Units
{
    public class Worker
    {
        private readonly Unit _baseUnit;

        public Worker(Unit baseUnit)
        {
            _baseUnit = baseUnit;
            OnWorkingRoomChanged = new LockableVoidEvent();
        }

        public WorkersContainer CurrentWorkingRoom { get; private set; }
        public LockableVoidEvent OnWorkingRoomChanged { get; private set; }

        public bool Working
        {
            get { return CurrentWorkingRoom != null; }
        }

        public void RemoveFromWork()
        {
            if (CurrentWorkingRoom == null)
                return;

            // Sent before the local removal, and it carries only the unit id, not the room being
            // left.
            MoveUnitsToBaseCommand.Send(GetUnitId());
            SilentlyRemoveFromWork();

            _baseUnit.GetMovement().Move(UnitMovementStrategy.Type.UNEMPLOYED, false);

            _baseUnit.ShowWeapon = false;
        }

        /// <summary>
        /// Undoes an assignment without a server command or movement. Order matters:
        /// afore-listeners see the unit still in the container, after-listeners see it removed, and
        /// CurrentWorkingRoom is cleared last so every earlier step can still read the room.
        /// </summary>
        private void SilentlyRemoveFromWork()
        {
            if (CurrentWorkingRoom == null)
                return;

            if (CurrentWorkingRoom.Room.Type == Type.TRAINING)
                Object.Destroy(_baseUnit.GetComponent<global::Units.TrainingCompleteComponent>());

            _baseUnit.SetInactive(false);

            foreach (var listener in CurrentWorkingRoom.GetComponents<IAforeWorkerListener>())
                listener.OnRemoveWorkerAfore(_baseUnit);

            CurrentWorkingRoom.Remove(_baseUnit);

            foreach (var listener in CurrentWorkingRoom.GetComponents<IWorkerListener>())
                listener.OnRemoveWorker(_baseUnit);

            if (CurrentWorkingRoom.Room.HasHealSettings)
                _baseUnit.GetHealComponent().ResetHealTime();

            CurrentWorkingRoom = null;
        }

        public void AssignNewWork(WorkersContainer room)
        {
            // The new room's afore-listeners run before the unit leaves its old room, so they
            // still see the previous assignment in place.
            foreach (var listener in room.GetComponents<IAforeWorkerListener>())
                listener.OnAddWorkerAfore(_baseUnit);

            SilentlyRemoveFromWork();
            SetWorkingRoom(room);

            MoveUnitsToRoomCommand.Send(GetUnitId(), room.GetRoom().Id, GameTime.ServerTime);

            foreach (var listener in room.GetComponents<IWorkerListener>())
                listener.OnAddWorker(_baseUnit);

            if (room.Room.HasHealSettings)
                _baseUnit.GetHealComponent().ResetHealTime();

            _baseUnit.GetMovement().Move();
        }

        /// <summary>
        /// Drops the old reference without calling Remove or any listener on the old container, and
        /// sends no server command, before assigning the new room.
        /// </summary>
        public void SwitchWorkAfterStack(WorkersContainer newRoom)
        {
            CurrentWorkingRoom = null;
            SetWorkingRoom(newRoom);
            _baseUnit.GetMovement().Move(true);
        }

        private void SetWorkingRoom(WorkersContainer room)
        {
            CurrentWorkingRoom = room;
            CurrentWorkingRoom.Add(_baseUnit);
            OnWorkingRoomChanged.Call();
        }

        public void Load(UnitEntry entry)
        {
            // An id of zero or below means the saved unit had no room; a room that can't be found,
            // or has no workers container, is logged and the unit stays unassigned.
            if (entry.WorkingRoomId <= 0)
                return;

            var room = Game.Instance.Location.Rooms.GetRoomById(entry.WorkingRoomId);
            if (room != null && room.GetWorkers() != null)
                SetWorkingRoom(room.GetWorkers());
            else
                Sh.Utils.Log.Logger.Warning("can't find room with id " + entry.WorkingRoomId);
        }

        internal void OnPregnancyEnded()
        {
            if (CurrentWorkingRoom == null) return;

            var room = CurrentWorkingRoom.GetComponent<RoomBase>().GetLivingRoom();
            if (room != null)
                room.PregnancyEnded(_baseUnit);
        }

        public bool StandsInWorkingRoom()
        {
            if (CurrentWorkingRoom == null)
                return false;

            // Compares the room found at the unit's current position with the assigned room, so a
            // unit still on its way there returns false.
            var currentRoom = Game.Instance.Location.Rooms.GetInPosition(_baseUnit.transform.position);
            return currentRoom == CurrentWorkingRoom.GetRoom();
        }

        public int GetUnitId()
        {
            return _baseUnit.Id;
        }

        public bool CurrentWorkingRoomTypeIs(Type roomType)
        {
            return CurrentWorkingRoom != null && CurrentWorkingRoom.Room.Type == roomType;
        }

        public RoomBase GetCurrentWorkingRoomBase()
        {
            return CurrentWorkingRoom != null ? CurrentWorkingRoom.GetRoom() : null;
        }
    }
}
