/*
 * Converts between physical positions and logical grid cells, which are 2 units wide and 4 high,
 * and checks that a cell rectangle fits the location bounds from DataHelper. The room overload
 * converts the room's transform position to a cell and tests a one-row strip CellSize times
 * StackSize cells wide.
 */
using UnityEngine;

namespace Sh
{
    public static class LocationUtils
    {
        public static int GetLogicalX(float x)
        {
            // 0.01 is added after halving x but before dividing y, so x up to 0.02 and y up to
            // 0.01 below a boundary still reach the next cell: x=3.99 gives 0.01+1.995=2.005, cell
            // 2.
            return Mathf.FloorToInt(0.01f + x / 2f);
        }

        public static int GetLogicalY(float y)
        {
            return Mathf.FloorToInt((0.01f + y) / 4f);
        }

        public static float GetPhysicalX(int x)
        {
            return x * 2.0f;
        }

        public static float GetPhysicalY(int y)
        {
            return y * 4.0f;
        }

        public static bool InLocationBounds(IntQuad rect)
        {
            var bounds = DataHelper.GetLocationBounds();
            // Bounds are inclusive; the top row checked is position.y + size.y - 1.
            if (rect.position.y < bounds.minY || rect.position.y + rect.size.y - 1 > bounds.maxY)
            {
                return false;
            }

            if (rect.position.x + rect.size.x - 1 > bounds.maxX)
            {
                return false;
            }

            // The left limit depends on the row: rows at y ≥ 0 use topMinX and lower rows use
            // bottomMinX, so a quad spanning y=-1..0 must satisfy both.
            for (var deltaY = rect.position.y; deltaY < rect.position.y + rect.size.y; deltaY++)
            {
                if (rect.position.x < (deltaY >= 0 ? bounds.topMinX : bounds.bottomMinX))
                {
                    return false;
                }
            }

            return true;
        }

        public static bool InLocationBounds(Rooms.RoomBase room)
        {
            var pos = new IntPoint(GetLogicalX(room.transform.position.x), GetLogicalY(room.transform.position.y));
            return InLocationBounds(new IntQuad(pos, new IntPoint(room.Room.CellSize * room.Room.StackSize, 1)));
        }
    }
}
