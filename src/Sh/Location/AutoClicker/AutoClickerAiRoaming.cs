/*
 * Picks a walk target in a random room and lets the shared base class walk there; a null path
 * leaves the helper standing idle.
 */
using Sh.Waypoints;
using UnityEngine;

namespace Sh.Location.AutoClicker
{
    /// <summary>
    /// With nothing to do, walks to a random spot of a random room, then asks for work again.
    /// </summary>
    public class AutoClickerAiRoaming : AutoClickerAi
    {
        protected override bool MustRunning()
        {
            return false;
        }

        protected override Path GetPath()
        {
            var room = Game.Instance.Location.Rooms.GetRandomRoom();
            if (room == null)
            {
                return null;
            }

            var width = room.GetWidthInMeters();
            // The offset keeps one metre from each wall: width 6 gives a random x in 1 to 5, while
            // width 2 or less uses the centre (width 2 gives 1).
            var target = room.transform.position + new Vector3(width > 2f ? Random.Range(1f, width - 1f) : width / 2f, 0.2f, 1f);
            var result = Game.Instance.Location.Rooms.LocationGraph.GetPath(transform.position, target);
            if (result != null)
            {
                // The exact target is appended as the path's last point.
                result.Add(new Point(target));
            }

            return result;
        }

        protected override void OnPathComplete()
        {
            Controller.OnAiComplete();
        }
    }
}
