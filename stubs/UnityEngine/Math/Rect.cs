// The engine's stand-in: Rect and Bounds.
using System;
using System.Globalization;

namespace UnityEngine
{
	[Serializable]
	public struct Rect : IEquatable<Rect>
	{
		float mx, my, mw, mh;

		public Rect(float x, float y, float width, float height) { mx = x; my = y; mw = width; mh = height; }
		public Rect(Vector2 position, Vector2 size) : this(position.x, position.y, size.x, size.y) { }
		public Rect(Rect source) : this(source.x, source.y, source.width, source.height) { }

		public static Rect zero { get { return new Rect(0f, 0f, 0f, 0f); } }

		public float x { get { return mx; } set { mx = value; } }
		public float y { get { return my; } set { my = value; } }
		public float width { get { return mw; } set { mw = value; } }
		public float height { get { return mh; } set { mh = value; } }
		public Vector2 position { get { return new Vector2(mx, my); } set { mx = value.x; my = value.y; } }
		public Vector2 size { get { return new Vector2(mw, mh); } set { mw = value.x; mh = value.y; } }
		public Vector2 center { get { return new Vector2(mx + mw / 2f, my + mh / 2f); } set { mx = value.x - mw / 2f; my = value.y - mh / 2f; } }
		public Vector2 min { get { return new Vector2(xMin, yMin); } set { xMin = value.x; yMin = value.y; } }
		public Vector2 max { get { return new Vector2(xMax, yMax); } set { xMax = value.x; yMax = value.y; } }
		/// <summary>
		/// Here xMin and xMax are ordered. In Unity, xMin is x and xMax is x + width, so a rect
		/// with negative width has xMax below xMin there and Contains finds no point in it, while
		/// here it behaves like its positive twin.
		/// </summary>
		public float xMin { get { return Mathf.Min(mx, mx + mw); } set { float old = xMax; mx = value; mw = old - mx; } }
		public float yMin { get { return Mathf.Min(my, my + mh); } set { float old = yMax; my = value; mh = old - my; } }
		public float xMax { get { return Mathf.Max(mx, mx + mw); } set { mw = value - mx; } }
		public float yMax { get { return Mathf.Max(my, my + mh); } set { mh = value - my; } }

		public void Set(float x, float y, float width, float height) { mx = x; my = y; mw = width; mh = height; }
		public bool Contains(Vector2 point) { return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax; }
		public bool Contains(Vector3 point) { return Contains((Vector2)point); }
		public bool Overlaps(Rect other) { return other.xMax > xMin && other.xMin < xMax && other.yMax > yMin && other.yMin < yMax; }
		// xMin..yMax are already ordered, so a rect of negative size overlaps as its positive twin.
		public bool Overlaps(Rect other, bool allowInverse) { return Overlaps(other); }

		public static bool operator ==(Rect a, Rect b) { return a.mx == b.mx && a.my == b.my && a.mw == b.mw && a.mh == b.mh; }
		public static bool operator !=(Rect a, Rect b) { return !(a == b); }
		public bool Equals(Rect other) { return this == other; }
		public override bool Equals(object other) { return other is Rect r && this == r; }
		public override int GetHashCode() { return mx.GetHashCode() ^ (mw.GetHashCode() << 2) ^ (my.GetHashCode() >> 2) ^ (mh.GetHashCode() >> 1); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", mx, my, mw, mh); }
	}

	[Serializable]
	public struct Bounds : IEquatable<Bounds>
	{
		Vector3 c, e;

		public Bounds(Vector3 center, Vector3 size) { c = center; e = size * 0.5f; }

		public Vector3 center { get { return c; } set { c = value; } }
		public Vector3 size { get { return e * 2f; } set { e = value * 0.5f; } }
		public Vector3 min { get { return c - e; } set { SetMinMax(value, max); } }
		public Vector3 max { get { return c + e; } set { SetMinMax(min, value); } }

		public void SetMinMax(Vector3 min, Vector3 max) { e = (max - min) * 0.5f; c = min + e; }
		public void Encapsulate(Vector3 point) { SetMinMax(Vector3.Min(min, point), Vector3.Max(max, point)); }
		public void Encapsulate(Bounds bounds) { Encapsulate(bounds.min); Encapsulate(bounds.max); }
		public void Expand(float amount) { e += new Vector3(amount, amount, amount) * 0.5f; }
		public void Expand(Vector3 amount) { e += amount * 0.5f; }
		public bool Contains(Vector3 p) { var a = min; var b = max; return p.x >= a.x && p.y >= a.y && p.z >= a.z && p.x <= b.x && p.y <= b.y && p.z <= b.z; }
		public bool Intersects(Bounds o) { var a = min; var b = max; var oa = o.min; var ob = o.max; return a.x <= ob.x && b.x >= oa.x && a.y <= ob.y && b.y >= oa.y && a.z <= ob.z && b.z >= oa.z; }

		public static bool operator ==(Bounds a, Bounds b) { return a.c == b.c && a.e == b.e; }
		public static bool operator !=(Bounds a, Bounds b) { return !(a == b); }
		public bool Equals(Bounds other) { return c.Equals(other.c) && e.Equals(other.e); }
		public override bool Equals(object other) { return other is Bounds b && Equals(b); }
		public override int GetHashCode() { return c.GetHashCode() ^ (e.GetHashCode() << 2); }
		public override string ToString() { return "Center: " + c + ", Extents: " + e; }
	}
}
