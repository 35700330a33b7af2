/*
 * Gathers log output, errors and exceptions from the Unity log callback, AppDomain unhandled
 * exceptions and direct static calls, and routes each one as a LogMessage through Log. A message
 * raised on the thread passed to Init is processed at once. A message from any other thread is
 * queued under a lock, and a coroutine started in Init drains the queue each frame. Processing
 * writes the message to the file log and lets the displayer react. For a reportable message it
 * also flushes the file log and sends the subsession log to the server, along with an error id
 * built from ErrorHandlerState. Failures inside this pipeline go through a capped counter, so
 * logging errors cannot recurse without end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using Sh.ErrorHandling;
using Sh.ServerInteraction;
using Sh.Utils.Log;
using UnityEngine;
using LogType = UnityEngine.LogType;

namespace Sh
{
    class ErrorHandler
    {
        /// <summary>
        /// Upper bound on how many internal logging failures ReportLoggingException reports for the
        /// lifetime of the instance; later ones are dropped without output.
        /// </summary>
        private const int MaxExceptionsReports = 20;
        
        private static ErrorHandler _instance;
        // ReSharper disable once InconsistentNaming
        public static ErrorHandler Instance
        {
            // Creates the single instance lazily on first access; the private constructor keeps
            // other code from making more.
            get { return _instance ?? (_instance = new ErrorHandler()); }
        }

        public static void LogTimeInfo()
        {
            // The Unity clocks are cast to int, which truncates them to whole seconds, e.g. 12.9
            // becomes 12.
            Logger.LogFormat("Time: fromStart: {0} server: {1} unity_1: {2} unity_2: {3}",
                GameTime.SecondsFromStart, GameTime.ServerTime, (int) Time.unscaledTime,
                (int) Time.realtimeSinceStartup);
        }

        /// <summary>
        /// Returns true after showing the no-network window when the device reports no network, so
        /// a caller can stop its work. The third argument is the same slot that
        /// ShowCustomReloadWindow fills with allowContinue.
        /// </summary>
        public static bool CheckAndReportBadNetworkState()
        {
            if (!DeviceUtils.IsNetworkAvailable())
            {
                Instance._displayer.ShowCustom(Localization.Get("LID.Errors.NoNetwork.Caption"),
                    Localization.Get("LID.Errors.NoNetwork.Description"), true);
                return true;
            }

            return false;
        }

        public static void LogBypass(string text, LogType logType)
        {
            // Uses the current stack rather than one taken from an exception, and lets the caller
            // pick the Unity log type.
            var message = LogMessage.Create(text, FileLogFlusher.GetStackTrace(), ErrorType.Unhandled, logType);
            Instance.Log(message);
        }

        public static void LogError(string debugText, Statistics.ClientErrorType errorType)
        {
            Instance.LogErrorInternal(debugText, errorType);
        }

        /// <summary>
        /// The extra text is written as a warning before the error entry, so it comes first in the
        /// file. If that write fails, the failure is reported but the error is still logged.
        /// </summary>
        public static void LogError(string debugText, Statistics.ClientErrorType errorType, string additionalMessage)
        {
            try
            {
                Instance._fileLogFlusher.Log(additionalMessage, string.Empty, LogType.Warning);
            }
            catch (Exception exception)
            {
                Instance.ReportLoggingException(exception, "LogError.FileLogFlusher");
            }

            LogError(debugText, errorType);
        }
        
        /// <summary>
        /// Unlike Log, this path runs on the calling thread with no queueing. It sends a
        /// SilentError report with the subsession log and the plain state string.
        /// </summary>
        private void LogErrorInternal(string debugText, Statistics.ClientErrorType errorType)
        {
            try
            {
                // The console write suppresses OnMessageInLog, so this error is not handled a
                // second time through the Unity callback.
                PrintErrorToConsole("Error: " + debugText);
                string stackTrace = FileLogFlusher.GetStackTrace();
                _fileLogFlusher.Log(debugText, stackTrace, LogType.Error);
                SendStringAndInfoToServer(ErrorLogSender.Tag.SilentError, errorType,
                    debugText, stackTrace, _state.GetStateAsString(), false);
            }
            catch (Exception exception)
            {
                ReportLoggingException(exception, "LogErrorInternal");
            }
        }

        public void ShowCustomReloadWindow(string title, string description, bool allowContinue = false)
        {
            _displayer.ShowCustom(title, description, allowContinue);
        }

        private void PrintErrorToConsole(string s)
        {
            // Unity raises its log callbacks during Debug.LogError, so OnMessageInLog sees the
            // flag and skips this message. A message from another thread that arrives while the
            // flag is set is skipped too.
            _logTemporaryDisabled = true;
            Debug.LogError(s);
            _logTemporaryDisabled = false;
        }

        public static void CriticalError(ErrorType errorType, string debugText)
        {
            // Goes through Log like any other message; the displayer decides what to show from the
            // error type and the current state.
            Instance.PrintErrorToConsole("Critical Error: " + debugText);
            Instance.Log(LogMessage.Create(debugText, FileLogFlusher.GetStackTrace(), errorType, LogType.Exception));
        }

        public static void CriticalErrorIfLoading(ErrorType errorType, string debugText)
        {
            Instance.CriticalErrorIfLoadingInner(errorType, debugText);
        }

        private void CriticalErrorIfLoadingInner(ErrorType errorType, string debugText)
        {
            // During a loading phase the problem escalates to CriticalError. Otherwise it becomes
            // a silent error, with the error type's unique id used as the statistics type.
            if (_state.IsInLoading())
            {
                CriticalError(errorType, debugText);
            }
            else
            {
                LogError(debugText, errorType.GetUniqueId());
            }
        }

        private readonly ErrorDisplayer _displayer = new ErrorDisplayer();
        private readonly FileLogFlusher _fileLogFlusher = new FileLogFlusher();
        private readonly ErrorLogSender _logSender = new ErrorLogSender();
        /// <summary>
        /// Holds the game phase and the active response; its string form is attached to server
        /// reports.
        /// </summary>
        private readonly ErrorHandlerState _state = new ErrorHandlerState();


        private Sh.Utils.ErrorHandling.ILoggerToUi _loggerToUi;
        /// <summary>
        /// Messages logged off the main thread wait here until CoroutinedProcess drains them; each
        /// access locks on the queue itself.
        /// </summary>
        private readonly Queue<LogMessage>
            _messagesFromOtherThreads = new Queue<LogMessage>();

        /// <summary>
        /// Compared in OnUnityThread. It is null until Init runs, so a message from any thread
        /// before then is queued.
        /// </summary>
        private Thread _mainThread;

        private ErrorHandler()
        {
        }

        public void Init(Thread mainThread)
        {
            // The main thread and the draining coroutine are set before the log callbacks are
            // attached. Messages from then on are therefore handled directly or drained on a later
            // frame.
            _mainThread = mainThread;
            Main.Instance.StartCoroutine(CoroutinedProcess());

            _fileLogFlusher.StartNewSession();

            Application.logMessageReceivedThreaded += OnMessageInLog;
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;

            // Dispose sets this back to null, and ProcessOnMainThread checks for null before using
            // it.
            _loggerToUi = new Sh.ErrorHandling.EmptyLoggerToUI();
        }

        public ErrorHandlerState GetState()
        {
            return _state;
        }

        [Obsolete("Legacy method. For logging and statistics use SilentReportException. For report and display window use CriticalError")]
        public static void ReportExceptionLegacy(string text, Exception exception)
        {
            ReportException(text, exception, false);
        }

        public static void SilentReportException(string text, Exception exception)
        {
            ReportException(text, exception, true);
        }

        /// <summary>
        /// The silent flag picks the error type: SilentReportHandledException for
        /// SilentReportException, Unhandled for the legacy path. The message keeps the exception's
        /// own stack trace.
        /// </summary>
        private static void ReportException(string text, Exception exception, bool silent)
        {
            Instance.PrintErrorToConsole("Exception: " + text + " : " + exception);
            var message = LogMessage.Create(text + ": " + exception.Message, exception.StackTrace,
                (silent) ? ErrorType.SilentReportHandledException : ErrorType.Unhandled, LogType.Exception);

            Instance.Log(message);
        }

        private void OnUnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            // ExceptionObject need not be an Exception. In that case its text and the current
            // stack are used, with a different prefix so the two cases can be told apart. The
            // event can come from any thread, so Log may queue the message.
            var exception = args.ExceptionObject as Exception;
            LogMessage message = (exception != null)
                ? LogMessage.Create("(UNHANDLED): " + exception.Message, exception.StackTrace, ErrorType.Unhandled,
                    LogType.Exception)
                : LogMessage.Create("(UNHANDLED_): " + args.ExceptionObject, FileLogFlusher.GetStackTrace(),
                    ErrorType.Unhandled, LogType.Exception);

            Log(message);
        }

        /// <summary>
        /// Attached as the threaded callback, so it can run on any thread. For a reportable entry
        /// that is not an exception, Unity's stack trace is replaced by the one captured here.
        /// </summary>
        private void OnMessageInLog(string logMessage, string stackTrace, LogType logType)
        {
            if (_logTemporaryDisabled) return;
            
            var message = LogMessage.Create(logMessage, stackTrace, ErrorType.Unhandled, logType);

            if (logType != LogType.Exception && message.ShouldSendReportToServer())
            {
                message.ReplaceStackTrace(FileLogFlusher.GetStackTrace());
            }

            Log(message);
        }

        private void Log(LogMessage message)
        {
            // Off the main thread, the message is marked and left for the coroutine; only the main
            // thread processes it directly.
            if (!OnUnityThread())
            {
                message.SetOnOtherThread();
                // Queue<T> is not synchronized; enqueue from worker threads and dequeue in the
                // coroutine both lock on the queue.
                lock (_messagesFromOtherThreads)
                {
                    _messagesFromOtherThreads.Enqueue(message);
                }
                return;
            }

            ProcessOnMainThread(message);
        }

        private void ProcessOnMainThread(LogMessage message)
        {
            // The file write and the display/report steps sit in separate try blocks, so a failure
            // in one does not skip the other. The file write comes first, so the Flush before
            // sending includes this message.
            try
            {
                _fileLogFlusher.Log(message.Message, message.StackTrace, message.GetLogType());
            }
            catch (Exception exception)
            {
                ReportLoggingException(exception, "ProcessOnMainThread.Log");
            }
            
            try
            {
                _displayer.ProcessMessage(message, _state);

                if (message.ShouldSendReportToServer())
                {
                    _fileLogFlusher.Flush();
                    // The id joins the type id with the state, e.g. unique id 12 in Location with
                    // no response gives "12.3.0".
                    SendStringAndInfoToServer(message.GetTagForStatistics(), message.GetErrorType().GetUniqueId(),
                        message.Message, message.StackTrace, _state.GenerateErrorId(message.GetErrorType()), false);
                }

                if (_loggerToUi != null)
                    _loggerToUi.Log(message);

            }
            catch (Exception exception)
            {
                ReportLoggingException(exception, "ProcessOnMainThread.Display");
            }
        }

        private int _internalExceptionsCount;

        private bool _logTemporaryDisabled;

        private void ReportLoggingException(Exception exception, string methodName)
        {
            // Once the count reaches 20, nothing more is reported; the count never resets.
            if (_internalExceptionsCount >= MaxExceptionsReports)
            {
                return;
            }

            _internalExceptionsCount++;
            // The catch is empty because there is nowhere left to report a failure here.
            try
            {
                Statistics.ClientError(Statistics.ClientErrorType.LoggerException);
                PrintErrorToConsole(string.Format("ErrorHandler.ReportLogException {0} {1} {2}", methodName,
                    exception.Message, exception.StackTrace));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loops forever, once per frame. Each message is dequeued under the lock but processed
        /// outside it, so other threads can keep enqueuing meanwhile.
        /// </summary>
        private IEnumerator CoroutinedProcess()
        {
            while (true)
            {
                while (true)
                {
                    LogMessage next;
                    lock (_messagesFromOtherThreads)
                    {
                        if (_messagesFromOtherThreads.Count == 0) break;
                        next = _messagesFromOtherThreads.Dequeue();
                    }
                    ProcessOnMainThread(next);
                }

                yield return null;
            }
        }


        public void ManualSendLogToServer()
        {
            // Manual and battle-test sends use error type 0 and the full log across sessions
            // instead of the subsession log.
            SendStringAndInfoToServer(ErrorLogSender.Tag.ManualLog, 0, "Manual send log", string.Empty,
                _state.GetStateAsString(), true);
        }

        public void BattleTestSendLogToServer()
        {
            SendStringAndInfoToServer(ErrorLogSender.Tag.BattleTest, 0, "BattleTest", string.Empty,
                _state.GetStateAsString(), true);
        }

        private void SendStringAndInfoToServer(ErrorLogSender.Tag tag, Statistics.ClientErrorType errorType,
            string message, string stacktrace, string state, bool fullLog)
        {
            string log;
            // A failure to read the log does not cancel the send; the exception text is sent in
            // place of the log.
            try
            {
                log = fullLog ? _fileLogFlusher.GetFullSessionsLog() : _fileLogFlusher.GetSubsessionLog();
            }
            catch (Exception exception)
            {
                ReportLoggingException(exception, "SendStringAndInfoToServer.GetSessionLog");
                log = exception.Message + " " + exception.StackTrace;
            }

            try
            {
                _logSender.Send(tag, errorType, message, stacktrace, state, log);
            }
            catch (Exception exception)
            {
                ReportLoggingException(exception, "SendStringAndInfoToServer.Send");
            }
        }

        public void Save()
        {
            try
            {
                _fileLogFlusher.Flush();
            }
            catch (Exception exception)
            {
                ReportLoggingException(exception, "Save");
            }
        }

        private bool OnUnityThread()
        {
            // Identity check against the thread given to Init.
            return Thread.CurrentThread.Equals(_mainThread);
        }

        /// <summary>
        /// Reports after this call carry only the log from this subsession, and the sender's sent
        /// count starts over.
        /// </summary>
        public void StartSubsession()
        {
            _fileLogFlusher.StartSubsession();
            _logSender.ResetSentCount();
        }

        public void Dispose()
        {
            // Only the UI logger is dropped; the event handlers and the coroutine stay active.
            _loggerToUi = null;
        }

        public ErrorLogSender LogSender
        {
            get { return _logSender; }
        }
    }
}
