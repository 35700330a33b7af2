/*
 * An ordered list of waypoints read from binary data, with helpers to copy, reverse, shift, extend
 * and slice it. Clone and Subpath copy each point, while Reversed and both Add overloads reuse the
 * same point objects. Moving a point through one path therefore also moves it in any path that
 * shares it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Sh.Waypoints
{
    /// <summary>
    /// Сохраненный маршрут
    /// </summary>
    public class Path : IEnumerable<Point>
    {
        public Point[] points;
        public IEnumerator<Point> GetEnumerator()
        {
            return ((IEnumerable<Point>)points).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// The count byte limits a path to 255 points. Each point starts with a flags byte whose
        /// IS_ENDPOINT bit selects EndPoint before the point reads the rest.
        /// </summary>
        public void Deserialize(BinaryReader sw)
        {
            int count = sw.ReadByte();
            points = new Point[count];
            for (int i = 0; i < count; i++)
            {
                byte flags = sw.ReadByte();
                points[i] = (flags & Point.IS_ENDPOINT) != 0 ? new EndPoint() : new Point();
                points[i].Deserialize(sw, flags);
            }
        }

        public Path Clone()
        {
            Path clon = new Path();
            clon.points = new Point[this.points.Length];
            for (int i = 0; i < points.Length; ++i)
            {
                clon.points[i] = points[i].Clone();
            }

            return clon;
        }

        public Path Reversed()
        {
            Path clon = new Path();
            clon.points = new Point[this.points.Length];
            System.Array.Copy(points, clon.points, points.Length);
            System.Array.Reverse(clon.points);
            return clon;
        }

        /// <summary>
        /// Moves the points in place and returns this same path, not a copy.
        /// </summary>
        public Path Shift(Vector3 shift)
        {
            for (int i = 0; i < points.Length; ++i)
            {
                points[i].position = points[i].position + shift;
            }

            return this;
        }

        /// <summary>
        /// Grows the array by one slot on each call.
        /// </summary>
        public void Add(Point point)
        {
            Array.Resize(ref points, points.Length + 1);
            points[points.Length - 1] = point;
        }

        /// <summary>
        /// startIndex must lie between 0 and the point count; e.g. 5 points with startIndex 2 give
        /// a 3-point path of copies of points 2 to 4.
        /// </summary>
        public Path Subpath(int startIndex)
        {
            var clon = new Path() { points = new Point[points.Length - startIndex] };
            for (int i = startIndex; i < points.Length; ++i)
            {
                clon.points[i - startIndex] = points[i].Clone();
            }

            return clon;
        }

        public void Add(Path path)
        {
            var length = points.Length;
            Array.Resize(ref points, points.Length + path.points.Length);
            Array.Copy(path.points, 0, points, length, path.points.Length);
        }

        /// <summary>
        /// Compares by reference, so a copy made by Clone is not found.
        /// </summary>
        public bool Contains(Point point)
        {
            return Array.Find(points, item => item == point) != null;
        }
    }
}
