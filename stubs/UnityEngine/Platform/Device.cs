// The engine's stand-in: the device and its services (no device: plain answers for a desktop host),
// the immediate-mode GUI (nothing is drawn), lightmaps, quality levels and the legacy Network.player.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchScreenKeyboardType { Default = 0, ASCIICapable = 1, NumbersAndPunctuation = 2, URL = 3, NumberPad = 4, PhonePad = 5, NamePhonePad = 6, EmailAddress = 7, Social = 9, Search = 10 }

	public static class SystemInfo
	{
		/// <summary>
		/// A new value is drawn each run, unlike Unity, which gives the same identifier on a device
		/// from run to run.
		/// </summary>
		static readonly string deviceId = Guid.NewGuid().ToString("N");

		public static string deviceUniqueIdentifier { get { return deviceId; } }
		public static string deviceModel { get { return "Desktop"; } }
		public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
		/// <summary>
		/// Unity reports the actual processor. Here the value is an environment variable, or "cpu"
		/// where it is not set.
		/// </summary>
		public static string processorType { get { return Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER") ?? "cpu"; } }
		public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
		/// <summary>
		/// These sizes and levels are fixed, unlike Unity, which reads them from the graphics
		/// hardware.
		/// </summary>
		public static int graphicsMemorySize { get { return 1024; } }
		public static int graphicsShaderLevel { get { return 50; } }
		public static int maxTextureSize { get { return 8192; } }
		public static bool supportsGyroscope { get { return false; } }
	}

	public class TouchScreenKeyboard
	{
		public static bool isSupported { get { return false; } }
		public string text { get; set; } = "";
		public bool active { get; set; }
		public int characterLimit { get; set; }
		public static TouchScreenKeyboard Open(string text) { return new TouchScreenKeyboard { text = text ?? "" }; }
		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection = true, bool multiline = false, bool secure = false, bool alert = false, string textPlaceholder = "") { return Open(text); }
	}

	public static class QualitySettings
	{
		static readonly string[] levels = { "Low", "Medium", "High" };
		/// <summary>
		/// The three level names are fixed here, while Unity returns the levels set up in the
		/// project.
		/// </summary>
		public static string[] names { get { return (string[])levels.Clone(); } }
		public static void SetQualityLevel(int index) { current = Mathf.Clamp(index, 0, levels.Length - 1); }
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { SetQualityLevel(index); }
		static int current = 2;
		public static int antiAliasing { get; set; }
	}

	public sealed class LightmapData
	{
		public Texture2D lightmapColor { get; set; }
	}

	public static class LightmapSettings
	{
		static LightmapData[] maps = new LightmapData[0];
		public static LightmapData[] lightmaps { get { return (LightmapData[])maps.Clone(); } set { maps = value != null ? (LightmapData[])value.Clone() : new LightmapData[0]; } }
	}

	// No GUI is drawn: controls report that nothing was pressed.
	public static class GUI
	{
		public static Color color { get; set; } = Color.white;
		public static Color backgroundColor { get; set; } = Color.white;
		public static bool enabled { get; set; } = true;
		public static void Label(Rect position, string text) { }
		public static void Label(Rect position, string text, GUIStyle style) { }
		public static void Label(Rect position, GUIContent content, GUIStyle style) { }
		public static bool Button(Rect position, string text) { return false; }
		public static bool Button(Rect position, string text, GUIStyle style) { return false; }
		public static bool Toggle(Rect position, bool value, string text) { return value; }
	}

	public static class GUILayout
	{
		public static void Space(float pixels) { }
		public static void Label(string text, params GUILayoutOption[] options) { }
		public static bool Button(string text, params GUILayoutOption[] options) { return false; }
		public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
		public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
	}

	public sealed class GUILayoutOption { }

	public class GUIStyleState
	{
		public Texture2D background { get; set; }
		public Color textColor { get; set; } = Color.black;
	}

	public class GUIStyle
	{
		public GUIStyle() { }
		/// <summary>
		/// Only these four settings are copied. The normal and active states and the padding start
		/// fresh, unlike Unity, where the copy takes every setting of the other style.
		/// </summary>
		public GUIStyle(GUIStyle other) { alignment = other.alignment; fontSize = other.fontSize; fontStyle = other.fontStyle; wordWrap = other.wordWrap; }
		public GUIStyleState normal { get; set; } = new GUIStyleState();
		public GUIStyleState active { get; set; } = new GUIStyleState();
		public TextAnchor alignment { get; set; }
		public int fontSize { get; set; }
		public FontStyle fontStyle { get; set; }
		public bool wordWrap { get; set; }
		public RectOffset padding { get; set; } = new RectOffset();
	}

	public class GUIContent
	{
		public GUIContent() { }
		public GUIContent(string text) { this.text = text; }
		public GUIContent(string text, Texture image) { this.text = text; this.image = image; }
		public string text { get; set; } = "";
		public Texture image { get; set; }
		public string tooltip { get; set; } = "";
		public static GUIContent none { get { return new GUIContent(); } }
	}

	// The legacy networking's view of this machine: no network session, the loopback address.
	public struct NetworkPlayer
	{
		public string ipAddress { get { return "127.0.0.1"; } }
		public int port { get { return 0; } }
	}

	public static class Network
	{
		public static NetworkPlayer player { get { return new NetworkPlayer(); } }
	}

	// Java calls on a device that is not there: every call answers the default value, but a static
	// call to a Java class that a stand-in plays (a class of the namespace AndroidPlugins named as the
	// Java class's last part, in a loaded assembly) goes to the stand-in's static method of that name.
	public class AndroidJavaObject : IDisposable
	{
		public AndroidJavaObject(string className, params object[] args) { this.className = className; }
		internal readonly string className;
		public T Call<T>(string methodName, params object[] args) { return default(T); }
		public void Call(string methodName, params object[] args) { }
		public T CallStatic<T>(string methodName, params object[] args) { return StandIn(methodName, args) is T answer ? answer : default(T); }
		public void CallStatic(string methodName, params object[] args) { StandIn(methodName, args); }
		object StandIn(string methodName, object[] args)
		{
			string name = "AndroidPlugins." + className.Substring(className.LastIndexOf('.') + 1);
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				var method = assembly.GetType(name)?.GetMethod(methodName);
				if (method != null) return method.Invoke(null, args);
			}
			return null;
		}
		public T Get<T>(string fieldName) { return default(T); }
		public void Set<T>(string fieldName, T val) { }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
