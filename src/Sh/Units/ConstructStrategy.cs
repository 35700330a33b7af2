/*
 * Sends a unit to its current working room and, on arrival or when a save is restored, starts the
 * construct AI, passing whether the start comes from loading.
 */
using Sh.Waypoints;

namespace Sh.Units
{
    internal class ConstructStrategy : UnitMovementStrategy
    {
        public override void Move(Unit unit)
        {
            MoveToRoom(unit);
        }

        protected override void SetRoomMovement(Unit unit)
        {
            StartConstruct(unit, false);
        }

        public override void InitFromLoad(Unit unit)
        {
            StartConstruct(unit, true);
        }

        private void StartConstruct(Unit unit, bool fromLoad)
        {
            SetMovementAI<UnitConstructAi>(unit).Init(unit, fromLoad);
        }
    }
}
