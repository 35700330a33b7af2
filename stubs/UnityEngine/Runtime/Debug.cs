// The engine's stand-in: Debug and its logger, writing to the console.
using System;
using System.Diagnostics;

namespace UnityEngine
{
	public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

	public interface ILogHandler
	{
		void LogFormat(LogType logType, Object context, string format, params object[] args);
		void LogException(Exception exception, Object context);
	}

	public interface ILogger : ILogHandler
	{
		ILogHandler logHandler { get; set; }
		bool logEnabled { get; set; }
		LogType filterLogType { get; set; }
		void Log(LogType logType, object message);
		void Log(object message);
		void Log(string tag, object message);
		void LogWarning(string tag, object message);
		void LogError(string tag, object message);
		bool IsLogTypeAllowed(LogType logType);
	}

	public class Logger : ILogger
	{
		public Logger(ILogHandler logHandler) { this.logHandler = logHandler; }
		public ILogHandler logHandler { get; set; }
		public bool logEnabled { get; set; } = true;
		public LogType filterLogType { get; set; } = LogType.Log;
		public bool IsLogTypeAllowed(LogType logType) { return logEnabled && (logType == LogType.Exception || logType <= filterLogType); }
		public void Log(LogType logType, object message) { if (IsLogTypeAllowed(logType)) logHandler.LogFormat(logType, null, "{0}", Text(message)); }
		public void Log(object message) { Log(LogType.Log, message); }
		public void Log(string tag, object message) { Log(LogType.Log, tag + ": " + Text(message)); }
		public void LogWarning(string tag, object message) { Log(LogType.Warning, tag + ": " + Text(message)); }
		public void LogError(string tag, object message) { Log(LogType.Error, tag + ": " + Text(message)); }
		public void LogFormat(LogType logType, Object context, string format, params object[] args) { if (IsLogTypeAllowed(logType)) logHandler.LogFormat(logType, context, format, args); }
		public void LogException(Exception exception, Object context) { if (logEnabled) logHandler.LogException(exception, context); }
		static string Text(object message) { return message == null ? "Null" : message.ToString(); }
	}

	sealed class ConsoleLogHandler : ILogHandler
	{
		public void LogFormat(LogType logType, Object context, string format, params object[] args)
		{
			var text = args == null || args.Length == 0 ? format : string.Format(format, args);
			var line = logType == LogType.Log ? text : logType + ": " + text;
			if (logType == LogType.Log) Console.WriteLine(line); else Console.Error.WriteLine(line);
			Application.Report(text, logType == LogType.Exception ? text : "", logType);
		}
		public void LogException(Exception exception, Object context)
		{
			Console.Error.WriteLine("Exception: " + exception);
			Application.Report(exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "", LogType.Exception);
		}
	}

	public static class Debug
	{
		public static ILogger unityLogger { get; } = new Logger(new ConsoleLogHandler());
		public static ILogger logger { get { return unityLogger; } }
		public static bool isDebugBuild { get { return true; } }
		public static bool developerConsoleVisible { get; set; }

		public static void Log(object message) { unityLogger.Log(LogType.Log, message); }
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { unityLogger.Log(LogType.Warning, message); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogError(object message) { unityLogger.Log(LogType.Error, message); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogException(Exception exception) { unityLogger.LogException(exception, null); }
		public static void LogException(Exception exception, Object context) { unityLogger.LogException(exception, context); }
		public static void LogFormat(string format, params object[] args) { unityLogger.LogFormat(LogType.Log, null, format, args); }
		public static void LogFormat(Object context, string format, params object[] args) { LogFormat(format, args); }
		public static void LogWarningFormat(string format, params object[] args) { unityLogger.LogFormat(LogType.Warning, null, format, args); }
		public static void LogWarningFormat(Object context, string format, params object[] args) { LogWarningFormat(format, args); }
		public static void LogErrorFormat(string format, params object[] args) { unityLogger.LogFormat(LogType.Error, null, format, args); }
		public static void LogErrorFormat(Object context, string format, params object[] args) { LogErrorFormat(format, args); }
		public static void LogAssertion(object message) { unityLogger.Log(LogType.Assert, message); }
		public static void LogAssertionFormat(string format, params object[] args) { unityLogger.LogFormat(LogType.Assert, null, format, args); }
		[Conditional("UNITY_ASSERTIONS")] public static void Assert(bool condition) { if (!condition) LogAssertion("Assertion failed"); }
		[Conditional("UNITY_ASSERTIONS")] public static void Assert(bool condition, object message) { if (!condition) LogAssertion(message); }
		[Conditional("UNITY_ASSERTIONS")] public static void Assert(bool condition, string message) { if (!condition) LogAssertion(message); }
		[Conditional("UNITY_ASSERTIONS")] public static void AssertFormat(bool condition, string format, params object[] args) { if (!condition) LogAssertionFormat(format, args); }
		public static void Break() { }
		public static void ClearDeveloperConsole() { }
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration, bool depthTest) { }
		public static void DrawRay(Vector3 start, Vector3 dir) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
	}
}
