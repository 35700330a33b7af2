// The engine's stand-in: video (no decoder: a played clip is prepared at once and shows nothing).
using System;

namespace UnityEngine.Video
{
	public enum VideoRenderMode { CameraFarPlane = 0, CameraNearPlane = 1, RenderTexture = 2, MaterialOverride = 3, APIOnly = 4 }
	public enum VideoSource { VideoClip = 0, Url = 1 }

	public sealed class VideoClip : Object
	{
		public double length { get { return 0d; } }
		public ulong frameCount { get { return 0; } }
		public uint width { get { return 0; } }
		public uint height { get { return 0; } }
	}

	public sealed class VideoPlayer : Behaviour
	{
		public delegate void EventHandler(VideoPlayer source);

		public VideoClip clip { get; set; }
		public string url { get; set; }
		public VideoSource source { get; set; }
		public VideoRenderMode renderMode { get; set; }
		public RenderTexture targetTexture { get; set; }
		public Texture texture { get { return targetTexture; } }
		public bool playOnAwake { get; set; } = true;
		public bool isLooping { get; set; }
		public bool isPlaying { get; private set; }
		public bool isPaused { get; private set; }
		public bool isPrepared { get; private set; }
		public double time { get; set; }
		public long frame { get; set; }
		public event EventHandler prepareCompleted;
		public event EventHandler started;
		public event EventHandler loopPointReached;

		/// <summary>
		/// Preparation finishes at once and raises prepareCompleted inside the call. Unity prepares
		/// asynchronously.
		/// </summary>
		public void Prepare() { isPrepared = true; prepareCompleted?.Invoke(this); }
		public void Play()
		{
			if (!isPrepared) Prepare();
			isPlaying = true; isPaused = false;
			started?.Invoke(this);
			// A clip that does not loop ends within Play. Unity raises loopPointReached when the
			// clip reaches its end.
			if (!isLooping) { isPlaying = false; loopPointReached?.Invoke(this); }
		}
		public void Pause() { isPaused = true; }
		public void Stop() { isPlaying = false; isPrepared = false; }
	}
}
