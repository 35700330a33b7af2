/*
 * Walks a unit to its working room and starts the panic AI there, or starts it directly when
 * loading.
 */
using System.Linq;
using Sh.Rooms;

namespace Sh.Units
{
    internal class PanicStrategy : UnitMovementStrategy
    {
        public override void Move(Unit unit)
        {
            MoveToRoom(unit);
        }

        protected override void SetRoomMovement(Unit unit)
        {
            StartIdle(unit, false);
        }

        public override void InitFromLoad(Unit unit)
        {
            StartIdle(unit, true);
        }

        private void StartIdle(Unit unit, bool fromLoad)
        {
            SetMovementAI<UnitPanicAi>(unit).Init(unit, fromLoad);
        }

        protected override float GetUnitsSpeed(RoomBase room)
        {
            return Game.Instance.Location.Happiness.GetCurrent() > 40 || room.GetWorkers().Count() == 1 ? 2 : 1;
        }
    }
}
