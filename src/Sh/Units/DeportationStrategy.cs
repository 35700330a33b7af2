/*
 * Takes a unit out of the location: a queued unit is only released from the queue; any other unit
 * leaves work, walks a path to the spawn exit point and is destroyed on arrival, while its
 * selection, the unit count and the main screen stats are refreshed at once.
 */
using Sh.Units.Movement.AI;
using Sh.Waypoints;

namespace Sh.Units
{
    internal class DeportationStrategy : UnitMovementStrategy
    {
        private void OnMovementComplete(Unit unit)
        {
            Game.Instance.Location.Units.DestroyUnit(unit);
        }

        public override void Move(Unit unit)
        {
            if (unit.InQueue)
            {
                Game.Instance.Location.Units.GetOutFromQueueAfter(unit, 0);
                return;
            }

            unit.GetWorker().RemoveFromWork();

            Path path = Game.Instance.Location.Rooms.LocationGraph.GetPath(unit.transform.position, SpawnSystem.GetOutPoint());
            // Appends the exit point itself so the last step of the path is that point.
            path.Add(new Point(SpawnSystem.GetOutPoint()));

            SetMovementAI<UnitMovePathAI>(unit).Init(unit, path, OnMovementComplete, GetUnitsSpeed(null));
            Game.Instance.Location.Units.RemoveSelectionUnit(unit);
            Game.Instance.Location.UnitsCounter.RecountUnits();
            Game.Instance.TryToUpdateStatsOnMainScreen();
        }

        protected override void SetRoomMovement(Unit unit)
        {
        }

        public override void InitFromLoad(Unit unit)
        {
        }
    }
}
