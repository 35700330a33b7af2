/*
 * Walks a unit to its current working room and then starts the idler AI there; loading a save
 * starts the idler straight away with the load flag set.
 */
namespace Sh.Units
{
    internal class InactiveStrategy : UnitMovementStrategy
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
            SetMovementAI<UnitIdlerAi>(unit).Init(unit, fromLoad);
        }
    }
}
