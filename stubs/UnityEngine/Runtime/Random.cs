// The engine's stand-in: Random, a seeded generator (Range's int form excludes its maximum).
using System;

namespace UnityEngine
{
	public static class Random
	{
		[Serializable]
		public struct State { internal int seed; internal long draws; }

		static System.Random rng = new System.Random();
		static State current = new State { seed = Environment.TickCount };

		public static State state
		{
			get { return current; }
			set { current = value; rng = new System.Random(value.seed); for (long i = 0; i < value.draws; i++) rng.NextDouble(); }
		}
		public static int seed { get { return current.seed; } set { InitState(value); } }
		public static void InitState(int seed) { current = new State { seed = seed }; rng = new System.Random(seed); }

		static double Next() { current.draws++; return rng.NextDouble(); }

		public static float value { get { return (float)Next(); } }
		public static float Range(float min, float max) { return min + (max - min) * (float)Next(); }
		public static int Range(int min, int max) { return max <= min ? min : min + (int)(Next() * (max - min)); }
		public static Vector2 insideUnitCircle
		{
			get { float a = Range(0f, Mathf.PI * 2f), r = Mathf.Sqrt(value); return new Vector2(Mathf.Cos(a) * r, Mathf.Sin(a) * r); }
		}
		public static Vector3 onUnitSphere
		{
			get { float z = Range(-1f, 1f), a = Range(0f, Mathf.PI * 2f), r = Mathf.Sqrt(1f - z * z); return new Vector3(r * Mathf.Cos(a), r * Mathf.Sin(a), z); }
		}
		public static Vector3 insideUnitSphere { get { return onUnitSphere * Mathf.Pow(value, 1f / 3f); } }
		public static Quaternion rotation { get { return Quaternion.Euler(Range(0f, 360f), Range(0f, 360f), Range(0f, 360f)); } }
		public static Quaternion rotationUniform { get { return rotation; } }
		public static Color ColorHSV() { return ColorHSV(0f, 1f, 0f, 1f, 0f, 1f, 1f, 1f); }
		public static Color ColorHSV(float hueMin, float hueMax) { return ColorHSV(hueMin, hueMax, 0f, 1f, 0f, 1f, 1f, 1f); }
		public static Color ColorHSV(float hueMin, float hueMax, float saturationMin, float saturationMax, float valueMin, float valueMax)
		{
			return ColorHSV(hueMin, hueMax, saturationMin, saturationMax, valueMin, valueMax, 1f, 1f);
		}
		public static Color ColorHSV(float hueMin, float hueMax, float saturationMin, float saturationMax, float valueMin, float valueMax, float alphaMin, float alphaMax)
		{
			var c = Color.HSVToRGB(Range(hueMin, hueMax), Range(saturationMin, saturationMax), Range(valueMin, valueMax));
			c.a = Range(alphaMin, alphaMax);
			return c;
		}
	}
}
