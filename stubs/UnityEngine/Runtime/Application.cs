// The engine's stand-in: Application (paths under a temporary folder, platform, version, log events).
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

	public enum SystemLanguage
	{
		Afrikaans = 0, Arabic = 1, Basque = 2, Belarusian = 3, Bulgarian = 4, Catalan = 5, Chinese = 6, Czech = 7, Danish = 8,
		Dutch = 9, English = 10, Estonian = 11, Faroese = 12, Finnish = 13, French = 14, German = 15, Greek = 16, Hebrew = 17,
		Hugarian = 18, Icelandic = 19, Indonesian = 20, Italian = 21, Japanese = 22, Korean = 23, Latvian = 24, Lithuanian = 25,
		Norwegian = 26, Polish = 27, Portuguese = 28, Romanian = 29, Russian = 30, SerboCroatian = 31, Slovak = 32, Slovenian = 33,
		Spanish = 34, Swedish = 35, Thai = 36, Turkish = 37, Ukrainian = 38, Vietnamese = 39, ChineseSimplified = 40,
		ChineseTraditional = 41, Unknown = 42, Hungarian = 18
	}

	public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }
	public enum ApplicationInstallMode { Unknown = 0, Store = 1, DeveloperBuild = 2, Adhoc = 3, Enterprise = 4, Editor = 5 }

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);
		public delegate void LowMemoryCallback();

		static readonly string root = CreateRoot();

		static string CreateRoot()
		{
			var dir = Path.Combine(Path.GetTempPath(), "game-engine-standin");
			foreach (var sub in new[] { "persistent", "cache", "data", "data/StreamingAssets" }) Directory.CreateDirectory(Path.Combine(dir, sub));
			return dir;
		}

		public static string persistentDataPath { get { return Path.Combine(root, "persistent"); } }
		public static string temporaryCachePath { get { return Path.Combine(root, "cache"); } }
		public static string dataPath { get { return Path.Combine(root, "data"); } }
		public static string streamingAssetsPath { get { return Path.Combine(root, "data", "StreamingAssets"); } }
		public static string consoleLogPath { get { return ""; } }
		public static string absoluteURL { get { return ""; } }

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
		public static bool isMobilePlatform { get { return false; } }
		public static bool isConsolePlatform { get { return false; } }
		public static bool isFocused { get { return true; } }
		public static bool isBatchMode { get { return true; } }
		public static bool genuine { get { return true; } }
		public static bool genuineCheckAvailable { get { return false; } }
		public static string version { get; set; } = "1.0.0";
		public static string identifier { get { return "com.example.game"; } }
		public static string bundleIdentifier { get { return identifier; } }
		public static string productName { get { return "Game"; } }
		public static string companyName { get { return ""; } }
		public static string unityVersion { get { return "2019.4.0f1"; } }
		public static string installerName { get { return ""; } }
		public static string buildGUID { get { return ""; } }
		public static ApplicationInstallMode installMode { get { return ApplicationInstallMode.Unknown; } }
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static int targetFrameRate { get; set; } = -1;
		public static bool runInBackground { get; set; }
		public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;
		public static bool isShowingSplashScreen { get { return false; } }

		public static event LogCallback logMessageReceived;
		public static event LogCallback logMessageReceivedThreaded;
		public static event LowMemoryCallback lowMemory { add { } remove { } }
		public static event Action<bool> focusChanged { add { } remove { } }
		public static event Action<string> deepLinkActivated { add { } remove { } }
		public static event Func<bool> wantsToQuit { add { } remove { } }
		public static event Action quitting;

		internal static void Report(string condition, string stackTrace, LogType type)
		{
			logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);
			logMessageReceived?.Invoke(condition, stackTrace, type);
		}

		public static void RegisterLogCallback(LogCallback handler) { logMessageReceived += handler; }
		public static void RegisterLogCallbackThreaded(LogCallback handler) { logMessageReceivedThreaded += handler; }
		public static void Quit() { quitting?.Invoke(); EngineHost.QuitRequested = true; }
		public static void Quit(int exitCode) { Quit(); }
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }
		public static bool RequestAdvertisingIdentifierAsync(AdvertisingIdentifierCallback callback) { return false; }
		public static bool CanStreamedLevelBeLoaded(string levelName) { return true; }
		public static bool CanStreamedLevelBeLoaded(int levelIndex) { return true; }
		public static bool HasUserAuthorization(UserAuthorization mode) { return false; }
		public static AsyncOperation RequestUserAuthorization(UserAuthorization mode) { var op = new AsyncOperation(); op.Complete(); return op; }
	}

	public enum UserAuthorization { WebCam = 1, Microphone = 2 }
}
