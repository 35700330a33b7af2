/*
 * Builds a two-point path from the hero's current position to a random standing spot in the room
 * at that position.
 */
using System;
using Sh.Waypoints;
using UnityEngine;

namespace Sh.Heroes
{
    public class HeroAiWalkInRoom : HeroAiMove
    {
        public HeroAiWalkInRoom(Action onComplete) : base(onComplete)
        {
        }

        protected override Path GetNewPath()
        {
            var room = Game.Instance.Location.Rooms.GetInPosition(_hero.transform.position);
            var targetPosition = GetPositionToStandInRoom(room);
            // The path is a straight walk with exactly two points, the start and the target.
            var path = new Path {points = new Point[2]};
            path.points[0] = new Point(_hero.transform.position);
            path.points[1] = new Point(targetPosition);
            return path;
        }
    }
}
