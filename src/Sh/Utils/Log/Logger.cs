/*
 * A thin facade that sends every message to ErrorHandler.LogBypass, tagged with Unity's LogType
 * Log, Error or Warning. Format overloads build the text with string.Format first, so a malformed
 * format throws FormatException here. Overloads taking a Unity Object context pass only the
 * message on.
 */
using UnityEngine;

namespace Sh.Utils.Log
{
    public static class Logger
    {
        public static void Log(string message)
        {
            ErrorHandler.LogBypass(message, LogType.Log);
        }

        public static void Log(string message, UnityEngine.Object context)
        {
            ErrorHandler.LogBypass(message, LogType.Log);
        }

        public static void LogFormat(string format, params object[] args)
        {
            ErrorHandler.LogBypass(string.Format(format, args), LogType.Log);
        }

        public static void Error(string message)
        {
            ErrorHandler.LogBypass(message, LogType.Error);
        }

        public static void Error(string message, UnityEngine.Object context)
        {
            ErrorHandler.LogBypass(message, LogType.Error);
        }

        public static void ErrorFormat(string format, params object[] args)
        {
            ErrorHandler.LogBypass(string.Format(format, args), LogType.Error);
        }

        public static void Warning(object @object)
        {
            // ToString is called on the argument, so a null argument throws before anything is
            // logged.
            ErrorHandler.LogBypass(@object.ToString(), LogType.Warning);
        }

        public static void Warning(string message)
        {
            ErrorHandler.LogBypass(message, LogType.Warning);
        }

        public static void Warning(string message, UnityEngine.Object context)
        {
            ErrorHandler.LogBypass(message, LogType.Warning);
        }

        public static void WarningFormat(string format, params object[] args)
        {
            ErrorHandler.LogBypass(string.Format(format, args), LogType.Warning);
        }
    }
}
