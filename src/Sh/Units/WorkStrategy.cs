/*
 * Walks a unit to its working room and then starts the work AI for that room, or starts it
 * directly when loading.
 */
using Sh.Rooms;
using static Sh.Settings.Room.Types;

namespace Sh.Units
{
    internal class WorkStrategy : UnitMovementStrategy
    {
        public override void Move(Unit unit)
        {
            MoveToRoom(unit);
        }

        protected override void SetRoomMovement(Unit unit)
        {
            InitInternal(unit, false);
        }

        public override void InitFromLoad(Unit unit)
        {
            InitInternal(unit, true);
        }

        private void InitInternal(Unit unit, bool fromLoad)
        {
            Sh.Settings.Room.Types.Type type = unit.GetWorker().CurrentWorkingRoom.Room.Type;
            // Living rooms get their own work AI, and every other room type uses the general one;
            // both receive the room and the load flag.
            if (type == Sh.Settings.Room.Types.Type.LIVING_ROOM)
            {
                SetMovementAI<UnitLivingRoomWorkAi>(unit).Init(unit.GetWorker().CurrentWorkingRoom, fromLoad);
                return;
            }

            SetMovementAI<UnitWorkAi>(unit).Init(unit.GetWorker().CurrentWorkingRoom, fromLoad);
        }
    }
}
