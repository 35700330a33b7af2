// The engine's stand-in: Application (paths under a temporary folder made for the run, platform, version, log events).
using System;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
		LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17, WSAPlayerX86 = 18, WSAPlayerX64 = 19, WSAPlayerARM = 20,
		PS4 = 25, XboxOne = 27, tvOS = 31, Switch = 32
	}

	public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		static readonly string root = CreateRoot();

		static string CreateRoot()
		{
			// A fresh folder for each run, as PlayerPrefs are kept in memory for the run only.
			var dir = Path.Combine(Path.GetTempPath(), "game-engine-standin", Environment.ProcessId.ToString());
			foreach (var sub in new[] { "persistent", "cache", "data", "data/StreamingAssets" }) Directory.CreateDirectory(Path.Combine(dir, sub));
			return dir;
		}

		public static string persistentDataPath { get { return Path.Combine(root, "persistent"); } }
		public static string dataPath { get { return Path.Combine(root, "data"); } }

		public static RuntimePlatform platform
		{
			get
			{
				if (OperatingSystem.IsWindows()) return RuntimePlatform.WindowsPlayer;
				if (OperatingSystem.IsMacOS()) return RuntimePlatform.OSXPlayer;
				return RuntimePlatform.LinuxPlayer;
			}
		}
		public static bool isPlaying { get { return true; } }
		public static bool isEditor { get { return false; } }
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static int targetFrameRate { get; set; } = -1;

		public static event LogCallback logMessageReceived;
		public static event LogCallback logMessageReceivedThreaded;
		public static event Action quitting;

		internal static void Report(string condition, string stackTrace, LogType type)
		{
			logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);
			logMessageReceived?.Invoke(condition, stackTrace, type);
		}
		public static void Quit() { quitting?.Invoke(); EngineHost.QuitRequested = true; }
		/// <summary>
		/// The exit code is ignored here, while Unity passes it to the process where the platform
		/// allows.
		/// </summary>
		public static void Quit(int exitCode) { Quit(); }
		/// <summary>
		/// The URL is only logged here, while Unity opens it in the system's handler.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }
	}
}
