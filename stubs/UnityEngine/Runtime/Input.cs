// The engine's stand-in: Input, Screen and LayerMask. There is no device: no key is pressed; the touches
// are the fingers the host puts on the screen (EngineHost.Press) and lifts (EngineHost.Release), a touch
// beginning on the frame after its press and ending on the frame after its release, and the first finger's
// press is the mouse button's, as the engine simulates the mouse with touches.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
		Exclaim = 33, DoubleQuote = 34, Hash = 35, Dollar = 36, Ampersand = 38, Quote = 39, LeftParen = 40, RightParen = 41,
		Asterisk = 42, Plus = 43, Comma = 44, Minus = 45, Period = 46, Slash = 47,
		Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
		Colon = 58, Semicolon = 59, Less = 60, Equals = 61, Greater = 62, Question = 63, At = 64,
		LeftBracket = 91, Backslash = 92, RightBracket = 93, Caret = 94, Underscore = 95, BackQuote = 96,
		A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109,
		N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
		Delete = 127,
		Keypad0 = 256, Keypad1 = 257, Keypad2 = 258, Keypad3 = 259, Keypad4 = 260, Keypad5 = 261, Keypad6 = 262, Keypad7 = 263,
		Keypad8 = 264, Keypad9 = 265, KeypadPeriod = 266, KeypadDivide = 267, KeypadMultiply = 268, KeypadMinus = 269,
		KeypadPlus = 270, KeypadEnter = 271, KeypadEquals = 272,
		UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Insert = 277, Home = 278, End = 279, PageUp = 280, PageDown = 281,
		F1 = 282, F2 = 283, F3 = 284, F4 = 285, F5 = 286, F6 = 287, F7 = 288, F8 = 289, F9 = 290, F10 = 291, F11 = 292, F12 = 293,
		F13 = 294, F14 = 295, F15 = 296,
		Numlock = 300, CapsLock = 301, ScrollLock = 302, RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306,
		RightAlt = 307, LeftAlt = 308, RightCommand = 309, RightApple = 309, LeftCommand = 310, LeftApple = 310, LeftWindows = 311, RightWindows = 312,
		AltGr = 313, Help = 315, Print = 316, SysReq = 317, Break = 318, Menu = 319,
		Mouse0 = 323, Mouse1 = 324, Mouse2 = 325, Mouse3 = 326, Mouse4 = 327, Mouse5 = 328, Mouse6 = 329
	}

	public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }
	public enum TouchType { Direct = 0, Indirect = 1, Stylus = 2 }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public float deltaTime { get; set; }
		public TouchPhase phase { get; set; }
		public TouchType type { get; set; }
	}

	public sealed class Gyroscope
	{
		public bool enabled { get; set; }
		/// <summary>
		/// Always zero here, whereas Unity reports the device's rotation rate while the gyroscope
		/// is enabled.
		/// </summary>
		public Vector3 rotationRateUnbiased { get { return Vector3.zero; } }
	}

	public static class Input
	{
		sealed class Finger
		{
			public int id;
			public Vector2 position;
			public TouchPhase phase;
		}

		static readonly List<Finger> fingers = new List<Finger>();

		public static Gyroscope gyro { get; } = new Gyroscope();
		public static bool GetKeyDown(KeyCode key) { return false; }
		/// <summary>
		/// Any name gives false here, but Unity throws an ArgumentException for a name that is no
		/// key.
		/// </summary>
		public static bool GetKeyDown(string name) { return false; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && fingers.Count > 0 && fingers[0].phase == TouchPhase.Began; }
		/// <summary>
		/// Any name gives false or 0 here, but Unity throws an ArgumentException for a button or
		/// axis its Input Manager does not define.
		/// </summary>
		public static bool GetButton(string buttonName) { return false; }
		public static float GetAxis(string axisName) { return 0f; }
		public static Touch GetTouch(int index)
		{
			if (index < 0 || index >= fingers.Count) throw new ArgumentException("Index out of bounds.");
			// deltaTime here is the frame's, but Unity's is the time since the touch last changed,
			// and fingerId and deltaPosition are absent.
			return new Touch { position = fingers[index].position, phase = fingers[index].phase, deltaTime = Time.deltaTime };
		}
		public static int touchCount { get { return fingers.Count; } }

		// A finger put down, or moved while down.
		internal static void Press(int fingerId, Vector2 position)
		{
			var finger = Down(fingerId);
			if (finger == null) fingers.Add(new Finger { id = fingerId, position = position, phase = TouchPhase.Began });
			else if (finger.position != position) { finger.position = position; if (finger.phase != TouchPhase.Began) finger.phase = TouchPhase.Moved; }
		}

		internal static void Release(int fingerId)
		{
			var finger = Down(fingerId);
			if (finger != null) finger.phase = TouchPhase.Ended;
		}

		// The finger of that id still on the screen, or null.
		static Finger Down(int fingerId) { return fingers.Find(f => f.id == fingerId && f.phase != TouchPhase.Ended); }

		// At the end of a frame: ended touches are gone, the others held still.
		internal static void EndFrame()
		{
			fingers.RemoveAll(f => f.phase == TouchPhase.Ended);
			foreach (var f in fingers) f.phase = TouchPhase.Stationary;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// These sizes are fixed, and so is the dpi of 96, whereas Unity reports the actual window
		/// or display.
		/// </summary>
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;
		public static float dpi { get { return 96f; } }
		public static bool fullScreen { get; set; }
	}

	[Serializable]
	public struct LayerMask
	{
		int mask;

		public int value { get { return mask; } set { mask = value; } }
		public static implicit operator int(LayerMask m) { return m.mask; }
		public static implicit operator LayerMask(int intVal) { return new LayerMask { mask = intVal }; }

		/// <summary>
		/// Only these built-in names are known, so NameToLayer gives -1 for any layer a Unity
		/// project adds.
		/// </summary>
		static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		public static int NameToLayer(string layerName) { return Array.IndexOf(names, layerName); }
		public static int GetMask(params string[] layerNames)
		{
			int m = 0;
			foreach (var n in layerNames) { int l = NameToLayer(n); if (l >= 0) m |= 1 << l; }
			return m;
		}
	}
}
