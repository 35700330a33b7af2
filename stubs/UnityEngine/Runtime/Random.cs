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
		public static void InitState(int seed) { current = new State { seed = seed }; rng = new System.Random(seed); }

		static double Next() { current.draws++; return rng.NextDouble(); }

		public static float value { get { return (float)Next(); } }
		/// <summary>
		/// This never reaches max because NextDouble stays below 1, whereas Unity's float Range
		/// includes its maximum.
		/// </summary>
		public static float Range(float min, float max) { return min + (max - min) * (float)Next(); }
		public static int Range(int min, int max) { return max <= min ? min : min + (int)(Next() * (max - min)); }
		public static Quaternion rotation { get { return Quaternion.Euler(Range(0f, 360f), Range(0f, 360f), Range(0f, 360f)); } }
	}
}
