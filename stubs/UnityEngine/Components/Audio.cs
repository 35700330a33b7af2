// The engine's stand-in: sound (no device: a playing source keeps its settings and counts the clip's
// length on the game clock).
namespace UnityEngine
{
	public enum AudioRolloffMode { Logarithmic = 0, Linear = 1, Custom = 2 }

	public sealed class AudioSource : Behaviour
	{
		float startedAt = -1f;
		bool paused;

		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public bool mute { get; set; }
		public bool playOnAwake { get; set; } = true;
		public int priority { get; set; } = 128;
		public AudioRolloffMode rolloffMode { get; set; }
		public float time { get { return isPlaying ? Time.time - startedAt : 0f; } set { startedAt = Time.time - value; } }
		public bool isPlaying
		{
			get { return startedAt >= 0f && !paused && clip != null && (loop || Time.time - startedAt < clip.length / Mathf.Max(Mathf.Abs(pitch), 0.01f)); }
		}

		public void Play() { startedAt = Time.time; paused = false; }
		/// <summary>
		/// The delay is ignored and playback starts at once, unlike Unity, which waits that many
		/// samples at 44.1 kHz.
		/// </summary>
		public void Play(ulong delay) { Play(); }
		public void Stop() { startedAt = -1f; paused = false; }
		public void Pause() { paused = true; }
	}
}

namespace UnityEngine.Audio
{
}
