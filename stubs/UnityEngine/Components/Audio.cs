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
		public float panStereo { get; set; }
		public float spatialBlend { get; set; }
		public float minDistance { get; set; } = 1f;
		public float maxDistance { get; set; } = 500f;
		public AudioRolloffMode rolloffMode { get; set; }
		public bool ignoreListenerPause { get; set; }
		public bool ignoreListenerVolume { get; set; }
		public bool bypassEffects { get; set; }
		public Audio.AudioMixerGroup outputAudioMixerGroup { get; set; }
		public float time { get { return isPlaying ? Time.time - startedAt : 0f; } set { startedAt = Time.time - value; } }
		public int timeSamples { get { return clip != null ? (int)(time * clip.frequency) : 0; } set { } }
		public bool isPlaying
		{
			get { return startedAt >= 0f && !paused && clip != null && (loop || Time.time - startedAt < clip.length / Mathf.Max(Mathf.Abs(pitch), 0.01f)); }
		}

		public void Play() { startedAt = Time.time; paused = false; }
		public void Play(ulong delay) { Play(); }
		public void PlayDelayed(float delay) { startedAt = Time.time + delay; paused = false; }
		public void PlayScheduled(double time) { Play(); }
		public void PlayOneShot(AudioClip clip) { }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
		public void Stop() { startedAt = -1f; paused = false; }
		public void Pause() { paused = true; }
		public void UnPause() { paused = false; }
		public void SetScheduledEndTime(double time) { }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
	}

	public sealed class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
		public static bool pause { get; set; }
	}

	public static class AudioSettings
	{
		public static int outputSampleRate { get { return 44100; } }
		public static double dspTime { get { return Time.realtimeSinceStartupAsDouble; } }
	}
}

namespace UnityEngine.Audio
{
	public class AudioMixer : Object
	{
		readonly System.Collections.Generic.Dictionary<string, float> values = new System.Collections.Generic.Dictionary<string, float>();
		public bool SetFloat(string name, float value) { values[name] = value; return true; }
		public bool GetFloat(string name, out float value) { return values.TryGetValue(name, out value); }
		public bool ClearFloat(string name) { return values.Remove(name); }
		public AudioMixerGroup[] FindMatchingGroups(string subPath) { return new AudioMixerGroup[0]; }
	}

	public class AudioMixerGroup : Object
	{
		public AudioMixer audioMixer { get; set; }
	}
}
