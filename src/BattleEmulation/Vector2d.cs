using System;

namespace BattleEmulation
{
    /// <summary>
    /// Two-dimensional vector in doubles for the battle simulation, so positions do not depend on
    /// the engine's float vectors. Angles are in degrees.
    /// </summary>
    public struct Vector2d
    {
        public double x;
        public double y;

        public Vector2d(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2d zero
        {
            get { return new Vector2d(0d, 0d); }
        }

        public static Vector2d right
        {
            get { return new Vector2d(1d, 0d); }
        }

        public double sqrMagnitude
        {
            get { return x * x + y * y; }
        }

        public double magnitude
        {
            get { return Math.Sqrt(sqrMagnitude); }
        }

        /// <summary>
        /// A vector too short to have a direction gives zero.
        /// </summary>
        public Vector2d normalized
        {
            get
            {
                var length = magnitude;
                return length > 1E-05d ? this / length : zero;
            }
        }

        /// <summary>
        /// The unsigned angle between the two vectors, from 0 to 180 degrees.
        /// </summary>
        public static double Angle(Vector2d from, Vector2d to)
        {
            var dot = Dot(from.normalized, to.normalized);
            return Math.Acos(Math.Max(-1d, Math.Min(1d, dot))) * 57.29578d;
        }

        public static double Dot(Vector2d a, Vector2d b)
        {
            return a.x * b.x + a.y * b.y;
        }

        /// <summary>
        /// t is clamped to 0..1, so the result always lies between a and b.
        /// </summary>
        public static Vector2d Lerp(Vector2d a, Vector2d b, double t)
        {
            t = Math.Max(0d, Math.Min(1d, t));
            return new Vector2d(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
        }

        public static Vector2d operator +(Vector2d a, Vector2d b)
        {
            return new Vector2d(a.x + b.x, a.y + b.y);
        }

        public static Vector2d operator -(Vector2d a, Vector2d b)
        {
            return new Vector2d(a.x - b.x, a.y - b.y);
        }

        public static Vector2d operator -(Vector2d a)
        {
            return new Vector2d(-a.x, -a.y);
        }

        public static Vector2d operator *(Vector2d a, double d)
        {
            return new Vector2d(a.x * d, a.y * d);
        }

        public static Vector2d operator *(double d, Vector2d a)
        {
            return new Vector2d(a.x * d, a.y * d);
        }

        public static Vector2d operator /(Vector2d a, double d)
        {
            return new Vector2d(a.x / d, a.y / d);
        }

        /// <summary>
        /// Positions closer than 1e-5 in each squared distance count as equal.
        /// </summary>
        public static bool operator ==(Vector2d a, Vector2d b)
        {
            return (a - b).sqrMagnitude < 9.99999944E-11d;
        }

        public static bool operator !=(Vector2d a, Vector2d b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            if (!(other is Vector2d))
                return false;
            var v = (Vector2d)other;
            return x.Equals(v.x) && y.Equals(v.y);
        }

        public override int GetHashCode()
        {
            return x.GetHashCode() ^ (y.GetHashCode() << 2);
        }

        public override string ToString()
        {
            return string.Format("({0:F2}, {1:F2})", x, y);
        }
    }
}
