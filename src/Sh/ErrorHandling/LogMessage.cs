/*
 * Carries one captured log entry through the error handler and classifies it: whether it is
 * critical, whether it goes to the server, and which statistics tag it gets. The log type and
 * error type are fixed at creation. Only the stack trace and the other-thread mark can change
 * later.
 */
using UnityEngine;

namespace Sh.ErrorHandling
{
    /// <summary>
    /// One message for the error handler: its text, stack, error type and log type. Errors,
    /// exceptions and asserts are reported to the server; logs and warnings only go to the file.
    /// </summary>
    public class LogMessage
    {
        private readonly ErrorType _errorType;
        private readonly LogType _logType;
        private bool _onOtherThread;

        private LogMessage(string message, string stackTrace, ErrorType errorType, LogType logType)
        {
            Message = message;
            StackTrace = stackTrace;
            _errorType = errorType;
            _logType = logType;
        }

        public static LogMessage Create(string message, string stackTrace, ErrorType errorType, LogType logType)
        {
            // Null text and stack become empty strings, so readers never need null checks.
            return new LogMessage(message ?? string.Empty, stackTrace ?? string.Empty, errorType, logType);
        }

        public string Message { get; private set; }

        public string StackTrace { get; private set; }

        public string DebugText
        {
            // A message marked by SetOnOtherThread gets the prefix only here. Message itself stays
            // unchanged.
            get { return _onOtherThread ? "[other thread] " + Message : Message; }
        }

        public ErrorType GetErrorType()
        {
            return _errorType;
        }

        public LogType GetLogType()
        {
            return _logType;
        }

        public void SetOnOtherThread()
        {
            _onOtherThread = true;
        }

        public void ReplaceStackTrace(string stackTrace)
        {
            StackTrace = stackTrace ?? string.Empty;
        }

        public bool ShouldSendReportToServer()
        {
            return _logType == LogType.Error || _logType == LogType.Exception || _logType == LogType.Assert;
        }

        /// <summary>
        /// A critical error is an exception of a known error type; other exceptions are unhandled.
        /// </summary>
        public bool IsCritical()
        {
            // Error types are compared by reference, which works because each kind is a single
            // static instance.
            return _logType == LogType.Exception && _errorType != ErrorType.Unhandled
                && _errorType != ErrorType.SilentReportHandledException;
        }

        public ErrorLogSender.Tag GetTagForStatistics()
        {
            switch (_logType)
            {
                case LogType.Exception:
                    // Checked before IsCritical, so a silent report gets its own tag instead of
                    // the plain exception tag.
                    if (_errorType == ErrorType.SilentReportHandledException)
                    {
                        return ErrorLogSender.Tag.SilentError;
                    }
                    return IsCritical() ? ErrorLogSender.Tag.CriticalError : ErrorLogSender.Tag.Exception;
                case LogType.Assert:
                    return ErrorLogSender.Tag.Assert;
                // Error, Warning and Log entries all land here and get the error tag.
                default:
                    return ErrorLogSender.Tag.Error;
            }
        }

        public override string ToString()
        {
            return _logType + ": " + DebugText;
        }
    }
}
