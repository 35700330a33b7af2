// The engine's stand-in: particle systems (no particles are simulated: play state and settings only).
namespace UnityEngine
{
	public enum ParticleSystemStopBehavior { StopEmittingAndClear = 0, StopEmitting = 1 }
	public enum ParticleSystemSimulationSpace { Local = 0, World = 1, Custom = 2 }
	public enum ParticleSystemScalingMode { Hierarchy = 0, Local = 1, Shape = 2 }
	public enum ParticleSystemCurveMode { Constant = 0, Curve = 1, TwoCurves = 2, TwoConstants = 3 }
	public enum ParticleSystemGradientMode { Color = 0, Gradient = 1, TwoColors = 2, TwoGradients = 3, RandomColor = 4 }


	public sealed class ParticleSystem : Component
	{
		bool playing, paused;

		public struct MinMaxCurve
		{
			public MinMaxCurve(float constant) { mode = ParticleSystemCurveMode.Constant; this.constant = constant; constantMin = constantMax = constant; curveMultiplier = 1f; }
			public MinMaxCurve(float min, float max) { mode = ParticleSystemCurveMode.TwoConstants; constant = max; constantMin = min; constantMax = max; curveMultiplier = 1f; }
			public ParticleSystemCurveMode mode { get; set; }
			public float constant { get; set; }
			public float constantMin { get; set; }
			public float constantMax { get; set; }
			public float curveMultiplier { get; set; }
			/// <summary>
			/// The time argument is ignored: curve modes return the stored constant and
			/// TwoConstants returns the midpoint, where Unity evaluates the curve at that time.
			/// </summary>
			public float Evaluate(float time) { return mode == ParticleSystemCurveMode.TwoConstants ? Mathf.Lerp(constantMin, constantMax, 0.5f) : constant; }
			public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve(constant); }
		}

		public struct MinMaxGradient
		{
			public MinMaxGradient(Color color) { mode = ParticleSystemGradientMode.Color; this.color = color; colorMin = colorMax = color; }
			public MinMaxGradient(Color min, Color max) { mode = ParticleSystemGradientMode.TwoColors; color = max; colorMin = min; colorMax = max; }
			public ParticleSystemGradientMode mode { get; set; }
			public Color color { get; set; }
			public Color colorMin { get; set; }
			public Color colorMax { get; set; }
			public static implicit operator MinMaxGradient(Color color) { return new MinMaxGradient(color); }
		}

		internal sealed class Settings
		{
			public float duration = 5f, startDelayConst, startLifetimeConst = 5f, startSpeedConst = 5f, startSizeConst = 1f, simulationSpeed = 1f, rateOverTime = 10f;
			public bool loop = true, playOnAwake = true, emissionEnabled = true;
			public MinMaxCurve startDelay, startLifetime = 5f, startSpeed = 5f, startSize = 1f, startRotation;
			public MinMaxGradient startColor = Color.white;
			public int maxParticles = 1000;
			public ParticleSystemSimulationSpace simulationSpace;
			public ParticleSystemScalingMode scalingMode = ParticleSystemScalingMode.Local;
		}

		readonly Settings settings = new Settings();

		public struct MainModule
		{
			internal Settings s;
			public float duration { get { return s.duration; } set { s.duration = value; } }
			public bool loop { get { return s.loop; } set { s.loop = value; } }
			public bool playOnAwake { get { return s.playOnAwake; } set { s.playOnAwake = value; } }
			public MinMaxCurve startDelay { get { return s.startDelay; } set { s.startDelay = value; } }
			public MinMaxGradient startColor { get { return s.startColor; } set { s.startColor = value; } }
		}

		public MainModule main { get { return new MainModule { s = settings }; } }
		public bool isPlaying { get { return playing && !paused; } }
		/// <summary>
		/// The time is only stored and never advances while playing, unlike Unity, where it counts
		/// up during playback.
		/// </summary>
		public float time { get; set; }

		public void Play() { Play(true); }
		public void Play(bool withChildren) { playing = true; paused = false; if (withChildren) foreach (var p in Children()) p.Play(false); }
		public void Stop() { Stop(true); }
		public void Stop(bool withChildren) { Stop(withChildren, ParticleSystemStopBehavior.StopEmitting); }
		public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior) { playing = false; paused = false; if (withChildren) foreach (var p in Children()) p.Stop(false, stopBehavior); }
		public void Pause() { Pause(true); }
		public void Pause(bool withChildren) { paused = true; if (withChildren) foreach (var p in Children()) p.Pause(false); }
		public void Clear() { }
		public void Clear(bool withChildren) { }
		/// <summary>
		/// With no particles simulated, this is false as soon as Stop is called, unlike Unity,
		/// where particles still alive keep it true until they die.
		/// </summary>
		public bool IsAlive() { return isPlaying; }
		public bool IsAlive(bool withChildren) { return isPlaying; }

		System.Collections.Generic.IEnumerable<ParticleSystem> Children()
		{
			foreach (var p in GetComponentsInChildren<ParticleSystem>(true)) if (p != this) yield return p;
		}
	}

	public sealed class ParticleSystemRenderer : Renderer
	{
		public Mesh mesh { get; set; }
	}
}
