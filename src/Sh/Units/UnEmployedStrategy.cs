/*
 * Keeps a unit with no job wandering the castle in a loop. A unit outside every room first walks
 * to a fixed point facing right and then roams. It picks a random non-elevator room and follows a
 * path there. On arrival it walks to a spot near one end of the nearest room, and from there it
 * picks the next room. Loading a save randomizes the position and starts roaming at once.
 */
using System;
using System.Collections.Generic;
using Sh.Animations;
using Sh.Rooms;
using static Sh.Settings.Room.Types;
using Sh.Utils.Log;
using Sh.Waypoints;
using UnityEngine;
using Random = UnityEngine.Random;
using UnitUnemployedAI = Sh.Units.Movement.AI.UnitUnemployedAI;

namespace Sh.Units
{
    internal class UnEmployedStrategy : UnitMovementStrategy
    {
        public override void Move(Unit unit)
        {
            if (NotInCastle(unit))
            {
                MoveToCastle(unit);
            }
            else
            {
                StartRoam(unit);
            }
        }

        protected override void SetRoomMovement(Unit unit)
        {
        }

        private void MoveToCastle(Unit unit)
        {
            SetMovementAI<UnitGoToPointAi>(unit).Init(unit, new Vector3(0.2f, 0.2f, 1), OnUnitInCastle,
                AnimationDirection.RIGHT);
        }

        private void OnUnitInCastle(Unit unit)
        {
            StartRoam(unit);
        }

        private static bool NotInCastle(Unit unit)
        {
            return Game.Instance.Location.Rooms.GetInPosition(unit.transform.position) == null;
        }

        private void StartRoam(Unit unit)
        {
            // Sets depth to 1 before the room lookup and path search, the same z that roaming end
            // points use.
            unit.transform.position =
                new Vector3(unit.transform.position.x, unit.transform.position.y, 1);

            RoomBase currentRoom = Game.Instance.Location.Rooms.GetInPosition(unit.transform.position);

            // Candidates exclude elevators and the room the unit stands in, so the target is
            // another room whenever one exists.
            List<RoomBase> allRooms = Game.Instance.Location.Rooms.FindAll(room =>
                room.Room.Type != Sh.Settings.Room.Types.Type.ELEVATOR && currentRoom != room);

            RoomBase endPointRoom = allRooms.Count == 0 ? null : allRooms[Random.Range(0, allRooms.Count)];

            // With no other room to choose, the unit paths within its current room.
            if (endPointRoom == null) endPointRoom = currentRoom;
           
            Path path = Game.Instance.Location.Rooms.LocationGraph.GetPath(unit.transform.position,
                endPointRoom.transform.position + new Vector3(0.2f, 0.2f));

            SetMovementAI<UnitUnemployedAI>(unit).Init(unit, path, CalculateEndPoint);
        }

        private void CalculateEndPoint(Unit unit)
        {
            AnimationDirection direction =  unit.SkeletonAnimation.GetDirection();
            // Probes one unit ahead in the facing direction, then one unit behind if no room is
            // found there.
            var newPosition = new Vector3(direction == AnimationDirection.RIGHT ? 1 : -1, 0);
            RoomBase nearestRoom = Game.Instance.Location.Rooms.GetInPosition(unit.transform.position + newPosition)
                                   ?? Game.Instance.Location.Rooms.GetInPosition(unit.transform.position - newPosition);

            Vector3 endPosition;
            if (nearestRoom != null)
            {
                // Facing left ends at the room's x plus 1, and facing right at its x plus width
                // minus 1; for example, a room at x=10 that is 6 wide gives 15 when facing right.
                if (direction == AnimationDirection.LEFT)
                {
                    endPosition = nearestRoom.transform.position + new Vector3(1, 0.2f);
                }
                else
                {
                    endPosition = nearestRoom.transform.position +
                                  new Vector3(nearestRoom.GetWidthInMeters() - 1, 0.2f);
                }

                endPosition.z = 1;
            }
            else
            {
                Sh.Utils.Log.Logger.Warning("Cannot find room near unit");
                // Without a nearby room the unit stays where it is, and roaming restarts when it
                // arrives.
                endPosition = unit.transform.position;
            }

            SetMovementAI<UnitGoToPointAi>(unit).Init(unit, endPosition, StartRoam, direction);
        }

        public override void InitFromLoad(Unit unit)
        {
            UnitsManager.RandomizeUnitPosition(unit);
            StartRoam(unit);
        }
    }
}
