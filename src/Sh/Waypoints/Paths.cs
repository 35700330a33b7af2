/*
 * Holds every path read from binary data and answers two queries over them: which path and point
 * lie closest to a position, and which ordered points lie between two stored points. Points are
 * matched by reference, so queried points must be the same objects held here. ShiftPath moves
 * points in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Sh.Waypoints
{
    /// <summary>
    /// загружает пути из файла, ищет ближайший путь
    /// </summary>
    public class Paths : IEnumerable<Path>
    {
        public Path[] paths;

        public Path this[int index]
        {
            get { return paths[index]; }
        }

        public IEnumerator<Path> GetEnumerator()
        {
            return ((IEnumerable<Path>)paths).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public int Count
        {
            get { return paths == null ? 0 : paths.Length; }
        }

        /// <summary>
        /// A count byte comes first, then each path in turn, so at most 255 paths are read.
        /// </summary>
        public void Deserialize(BinaryReader sw)
        {
            byte count = sw.ReadByte();
            paths = new Path[count];
            for (int i = 0; i < count; i++)
            {
                paths[i] = new Path();
                paths[i].Deserialize(sw);
            }
        }

        /// <summary>
        /// Returns at once when the position equals a path's last point. Otherwise every segment is
        /// measured, the nearest one wins, and the index is whichever segment end lies closer to
        /// the position. With no paths the result is a null path and index 0.
        /// </summary>
        public KeyValuePair<Path, int> GetClosestPathAndIndex(Vector3 point)
        {
            Path closestPath = null;
            float closestDistance = 0;
            int closestPoint = 0;            
            foreach (var path in paths)
            {
                // Single.Epsilon is the smallest positive float, so these checks amount to exact
                // equality.
                if ((point - path.points[path.points.Length - 1].position).sqrMagnitude <= Single.Epsilon)
                {
                    return new KeyValuePair<Path, int>(path, path.points.Length - 1);
                }
                for (int i = 0; i < path.points.Length - 1; i++)
                {
                    var distance = VectorUtils.DistanceToLineSquared(point, path.points[i].position,
                        path.points[i + 1].position);

                    if (closestPath == null || closestDistance > distance)
                    {
                        closestPath = path;
                        closestDistance = distance;
                        closestPoint = (point - path.points[i].position).sqrMagnitude <
                                       (point - path.points[i + 1].position).sqrMagnitude
                            ? i
                            : i + 1;
                    }
                    else if (distance <= Single.Epsilon && VectorUtils.IsSegmentContainsPointAligned(point,
                         path.points[i].position, path.points[i + 1].position))
                    {
                        // A segment that passes exactly through the position and holds it within
                        // its bounds takes over even at equal distance, so the later such segment
                        // wins the tie.
                        closestPath = path;
                        closestDistance = distance;
                        closestPoint = (point - path.points[i].position).sqrMagnitude <
                                       (point - path.points[i + 1].position).sqrMagnitude
                            ? i
                            : i + 1;
                    }
                }
            }

            return new KeyValuePair<Path, int>(closestPath, closestPoint);
        }

        public void ShiftPath(Path path, Vector3 vec)
        {
            foreach (var point in path)
            {
                point.position = point.position + vec;
            }
        }

        /// <summary>
        /// Returns null if either point is in none of the paths.
        /// </summary>
        public Path GetPathBetweenPoints(Point from, Point to)
        {
            Path pFrom = Array.Find(paths, item => item.Contains(from));
            Path pTo = Array.Find(paths, item => item.Contains(to));
            if (pFrom == null || pTo == null)
            {
                return null;
            }

            var fromIndex = Array.FindIndex(pFrom.points, item => item == from);
            var toIndex = Array.FindIndex(pTo.points, item => item == to);

            Path path = new Path();
            int count = 0;
            // On one path the result runs from one index toward the other, leaving out one end:
            // from 2 to 5 gives points 2, 3, 4, and from 5 to 2 gives 4, 3, 2.
            if (pFrom == pTo)
            {
                path.points = new Point[Math.Abs(fromIndex - toIndex)];
                if (fromIndex > toIndex)
                {
                    for (var i = fromIndex - 1; i >= toIndex; i--)
                    {
                        path.points[count] = pFrom.points[i];
                        count++;
                    }
                }
                else
                {
                    for (var i = fromIndex; i < toIndex; i++)
                    {
                        path.points[count] = pFrom.points[i];
                        count++;
                    }
                }
            }
            else
            {
                // Across two paths the walk goes back from just before fromIndex to pFrom's first
                // point, then forward from pTo's first point to toIndex. E.g. fromIndex 3 and
                // toIndex 2 give 3 + 2 + 1 = 6 points: 2, 1, 0 of pFrom, then 0, 1, 2 of pTo.
                path.points = new Point[fromIndex + toIndex + 1];
                for (var i = fromIndex - 1; i >= 0; i--)
                {
                    path.points[count] = pFrom.points[i];
                    count++;
                }

                for (var i = 0; i <= toIndex; i++)
                {
                    path.points[count] = pTo.points[i];
                    count++;
                }
            }

            return path;
        }
    }
}
