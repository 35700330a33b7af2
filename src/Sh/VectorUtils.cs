using UnityEngine;

namespace Sh
{
	/// <summary>
	/// http://wiki.unity3d.com/index.php/VectorUtils
	/// </summary>
	public static class VectorUtils
	{
		/// <summary>
		/// Generates Vector of random value in defined bounds
		/// </summary>
		public static Vector3 RandomRange(Vector3 min, Vector3 max)
		{
			return new Vector3(Random.Range(min.x, max.x), Random.Range(min.y, max.y), Random.Range(min.z, max.z));
		}

		/// <summary>
		/// Точка и прямая (линия задана как прямая)
		/// </summary>
		public static float DistanceToLine(Vector3 point, Vector3 lineStart, Vector3 lineEnd)
		{
			// The root of DistanceToLineSquared, which divides by the line's length and falls back to
			// the distance to lineStart when the ends coincide. With start (0,0,0), end (2,0,0) and
			// point (0,1,0) it returns 1.
			return Mathf.Sqrt(DistanceToLineSquared(point, lineStart, lineEnd));
		}

		/// <summary>
		/// Расстояние от точки до прямой в квадрате. Рассчитано исходя из наличия прямой - Unity method proposal
		/// </summary>
		public static float DistanceToLineSquared(Vector3 p, Vector3 lineA, Vector3 lineB)
		{
			var d = (lineB - lineA).sqrMagnitude;
			// Dividing by |AB|² gives the true squared distance. When A and B coincide, it falls
			// back to the squared distance to A.
			return Mathf.Abs(d) < float.Epsilon ? (p - lineA).sqrMagnitude : Vector3.Cross(p - lineA, lineB - lineA).sqrMagnitude / d;
		}
		
		/// <summary>
		/// Определяет содержит ли сегмент точку, при точке, лежащей на линии.
		/// Unity method proposal
		/// </summary>
		public static bool IsSegmentContainsPointAligned(Vector3 p, Vector3 segmentA, Vector3 segmentB)
		{
			// t is the projection length times |AB|, so 0..|AB|² means the projection falls
			// between A and B. For example, A=(0,0,0), B=(2,0,0), p=(1,0,0) gives t=2 against 4.
			var t = Vector3.Dot(p - segmentA, segmentB - segmentA);
			return ((t >= 0) && (t <= (segmentB - segmentA).sqrMagnitude));
		}

		/// <summary>
		/// Determines if a point is on a given segment
		/// </summary>
		public static bool IsPointOnSegment(Vector3 point, Vector3 segmentStart, Vector3 segmentEnd)
		{
			float x1, x2, y1, y2, z1, z2;
			if (segmentStart.x < segmentEnd.x)
			{
				x1 = segmentStart.x;
				x2 = segmentEnd.x;
			}
			else
			{
				x2 = segmentStart.x;
				x1 = segmentEnd.x;
			}
			if (segmentStart.y < segmentEnd.y)
			{
				y1 = segmentStart.y;
				y2 = segmentEnd.y;
			}
			else
			{
				y2 = segmentStart.y;
				y1 = segmentEnd.y;
			}
			if (segmentStart.z < segmentEnd.z)
			{
				z1 = segmentStart.z;
				z2 = segmentEnd.z;
			}
			else
			{
				z2 = segmentStart.z;
				z1 = segmentEnd.z;
			}

			// This is an inclusive per-axis test against the box the two ends span. With start
			// (0,0,0) and end (2,2,0), the point (2,0,0) also passes.
			return ((x1 <= point.x) && (point.x <= x2)
				&& (y1 <= point.y) && (point.y <= y2)
				&& (z1 <= point.z) && (point.z <= z2));
		}
    }
}
