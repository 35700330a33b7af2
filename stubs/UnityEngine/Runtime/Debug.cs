// The engine's stand-in: Debug, writing to the console, and the engine's exception and stack trace helpers.
using System;
using System.Diagnostics;

namespace UnityEngine
{
	public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

	// Writes to the console and tells Application's log listeners.
	static class ConsoleLog
	{
		internal static void Write(LogType logType, object message)
		{
			var text = message == null ? "Null" : message.ToString();
			if (logType == LogType.Log) Console.WriteLine(text); else Console.Error.WriteLine(logType + ": " + text);
			// Listeners always get an empty stack trace here, while Unity passes the trace of the
			// call.
			Application.Report(text, "", logType);
		}
		internal static void WriteFormat(LogType logType, string format, object[] args)
		{
			Write(logType, args == null || args.Length == 0 ? format : string.Format(format, args));
		}
		internal static void WriteException(Exception exception)
		{
			Console.Error.WriteLine("Exception: " + exception);
			Application.Report(exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "", LogType.Exception);
		}
	}

	public class UnityException : Exception
	{
		public UnityException(string message) : base(message) { }
	}

	public static class StackTraceUtility
	{
		public static string ExtractStackTrace() { return new StackTrace(1, true).ToString(); }
	}

	public static class Debug
	{
		/// <summary>
		/// This is always true here, while Unity gives true only in the editor and in development
		/// builds.
		/// </summary>
		public static bool isDebugBuild { get { return true; } }

		public static void Log(object message) { ConsoleLog.Write(LogType.Log, message); }
		/// <summary>
		/// The context object is ignored, while Unity uses it to point at that object in the
		/// editor.
		/// </summary>
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { ConsoleLog.Write(LogType.Warning, message); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogError(object message) { ConsoleLog.Write(LogType.Error, message); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogException(Exception exception) { ConsoleLog.WriteException(exception); }
		public static void LogFormat(string format, params object[] args) { ConsoleLog.WriteFormat(LogType.Log, format, args); }
		public static void LogFormat(Object context, string format, params object[] args) { LogFormat(format, args); }
		public static void LogErrorFormat(string format, params object[] args) { ConsoleLog.WriteFormat(LogType.Error, format, args); }
		public static void LogErrorFormat(Object context, string format, params object[] args) { LogErrorFormat(format, args); }
		public static void LogAssertion(object message) { ConsoleLog.Write(LogType.Assert, message); }
		[Conditional("UNITY_ASSERTIONS")] public static void Assert(bool condition) { if (!condition) LogAssertion("Assertion failed"); }
		[Conditional("UNITY_ASSERTIONS")] public static void Assert(bool condition, object message) { if (!condition) LogAssertion(message); }
		[Conditional("UNITY_ASSERTIONS")] public static void Assert(bool condition, string message) { if (!condition) LogAssertion(message); }
	}
}
