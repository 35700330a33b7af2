/*
 * Keeps location limits per throne grade and a static lookup built from settings. Initialize must
 * run before GetBoundsByThroneGrade. It rebuilds the map, seeds key 0 with EMPTY, then adds one
 * entry per size entry, each with its own MaxX and MaxY plus the shared topMinX, bottomMinX and
 * minY. An unknown grade logs an error and falls back to the EMPTY entry.
 */
using System.Collections.Generic;
using Sh.Utils.Log;

namespace Sh
{
    public class LocationBounds
    {
        public readonly int throneGrade;
        public readonly int maxX;
        public readonly int maxY;
        public readonly int topMinX;
        public readonly int bottomMinX;
        public readonly int minY;

        public LocationBounds(int throneGrade, int maxX, int maxY, int topMinX, int bottomMinX, int minY)
        {
            this.throneGrade = throneGrade;
            this.maxX = maxX;
            this.maxY = maxY;
            this.topMinX = topMinX;
            this.bottomMinX = bottomMinX;
            this.minY = minY;
        }

        /// <summary>
        /// Used only to build EMPTY, which leaves every field at 0.
        /// </summary>
        private LocationBounds()
        {
        }

        public static LocationBounds EMPTY = new LocationBounds();
    }

    public static class LocationBoundsMap
    {
        private static IDictionary<int, LocationBounds> _map;

        public static void Initialize(Sh.Settings.LocationBounds serialized)
        {
            // Each call creates a new map and replaces the old one. Dictionary.Add throws
            // ArgumentException if the settings repeat a grade or contain grade 0, since key 0 is
            // already taken.
            _map = new Dictionary<int, LocationBounds>
            {
                {0, LocationBounds.EMPTY}
            };

            var topMinX = serialized.TopMinX;
            var bottomMinX = serialized.BottomMinX;
            var minY = serialized.MinY;

            foreach (var source in serialized.SizesList)
            {
                _map.Add(source.ThroneGrade,
                    new LocationBounds(source.ThroneGrade, source.MaxX, source.MaxY, topMinX, bottomMinX, minY));
            }
        }

        public static LocationBounds GetBoundsByThroneGrade(int grade)
        {
            if (_map == null)
            {
                Logger.Error("location bounds map not initialized yet. Something wrong");
            }
            
            if (!_map.ContainsKey(grade))
            {
                Logger.Error("can't find bounds for throne level " + grade +"!");
                // Example: if grade 7 is missing, the caller gets EMPTY, with every limit 0.
                return _map[0];
            }
            
            return _map[grade];
        }
    }
}
