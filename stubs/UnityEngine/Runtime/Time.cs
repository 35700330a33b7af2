// The engine's stand-in: Time, advanced only by EngineHost.Step.
namespace UnityEngine
{
	public static class Time
	{
		static double gameTime, unscaled;

		public static float time { get { return (float)gameTime; } }
		public static double timeAsDouble { get { return gameTime; } }
		public static float deltaTime { get; private set; }
		public static float unscaledTime { get { return (float)unscaled; } }
		public static float unscaledDeltaTime { get; private set; }
		/// <summary>
		/// This follows the stepped unscaled time, not the wall clock Unity reads, so it stands
		/// still between steps.
		/// </summary>
		public static float realtimeSinceStartup { get { return (float)unscaled; } }
		public static double realtimeSinceStartupAsDouble { get { return unscaled; } }
		public static float timeSinceLevelLoad { get { return (float)(gameTime - levelLoadTime); } }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float maximumDeltaTime { get; set; } = 0.3333333f;
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; private set; }
		internal static double levelLoadTime;

		internal static void Advance(float seconds)
		{
			if (seconds < 0f) seconds = 0f;
			frameCount++;
			unscaledDeltaTime = seconds;
			unscaled += seconds;
			deltaTime = Mathf.Min(seconds, maximumDeltaTime) * timeScale;
			gameTime += deltaTime;
		}
	}
}
