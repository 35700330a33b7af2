/*
 * Queues game requests, packs them into one protobuf message and posts it over HTTP, then matches
 * each reply to its request by command number. Update drives the cycle: while a resend is pending
 * it waits and reposts the same requests, otherwise it pumps the response queue and decides
 * whether to flush. Only one post is in flight at a time: Load sets the state to
 * WaitingForResponse, and only OnAllResponsesHandled or Reset set it back to Standby.
 * Serialization and gzip run on a worker thread that a coroutine polls. Failed posts are retried,
 * then may switch the server URL, and otherwise end in an unrecoverable error that fails every
 * request and resets the connector.
 */
using Google.ProtocolBuffers;
using Ionic.Zlib;
using Sh.UnityUI;
using Sh.Utils;
using Sh.Utils.Log;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Sh.ServerInteraction
{
    public class ServerConnector : MonoBehaviour
    {
        /// <summary>
        /// Both intervals are seconds, compared against the whole-second TimeFromLastSentCommand.
        /// With 15, an idle online connector pings once 15 seconds have passed since the last post.
        /// </summary>
        const float StandardPingInterval = 15.0f;
        const float FastPingInterval = 1.0f;

        /// <summary>
        /// Flush sets SendAttemptNumber to 1, and each TryResend raises it first. Attempts 2 and 3
        /// are allowed and attempt 4 is refused, so one request set gets at most three posts.
        /// </summary>
        const int ResendCount = 3;

        /// <summary>
        /// Receives parsed replies and calls back OnSingleResponseHandled for each one and
        /// OnAllResponsesHandled when a post's replies are done.
        /// </summary>
        readonly ServerCommandHandlersQueue _responsesQueue;

        /// <summary>
        /// Raised for every request and ping. Reset does not zero it; it is passed to the response
        /// queue so numbering carries on.
        /// </summary>
        int _lastSentCommandNumber;
        string _sessionId;

        /// <summary>
        /// The current POST. It is set in LoadRoutined and cleared by OnAllResponsesHandled or
        /// Reset.
        /// </summary>
        HttpCommand _loader;

        /// <summary>
        /// Whole seconds from GameTime.SecondsFromStart. Zero means nothing since the last Reset.
        /// </summary>
        int _lastSentCommandTimestamp;
        int _lastReceivedCommandTimestamp;

        State _state = State.Standby;
        /// <summary>
        /// Requests not yet posted, in command-number order. _waitingForResponse holds those in the
        /// current post until a reply with their number removes them.
        /// </summary>
        readonly List<IGameRequest> _queue = new List<IGameRequest>();
        readonly List<IGameRequest> _waitingForResponse = new List<IGameRequest>();

        readonly ResendInfo _resendInfo = new ResendInfo();

        float _currentPingInterval;

        /// <summary>
        /// Shared between LoadRoutined and its worker. The coroutine sets _threadIsRunning before
        /// the thread starts, and the thread's finally block clears it.
        /// </summary>
        Thread _thread;
        bool _threadIsRunning;
        bool _threadAborted;
        Exception _exceptionInThread;
        Coroutine _loadRoutine;

        readonly ServerConnectorTimingStatistics _statistics = new ServerConnectorTimingStatistics();

        /// <summary>
        /// If an instance already exists, this logs an error but still replaces Instance.
        /// DefaultHandlers is created before the callbacks because GetHandler is bound as a method
        /// group to the object present at that moment.
        /// </summary>
        public ServerConnector()
        {
            if (Instance != null)
            {
                Logger.Error("ServerInteraction is singleton for now");
            }

            Instance = this;
            DefaultHandlers = new DefaultHandlers();

            _currentPingInterval = StandardPingInterval;

            var callbacks = new ServerCommandHandlersQueue.Callbacks
            {
                OnSingleResponseHandled = OnSingleResponseHandled,
                OnAllResponsesHandled = OnAllResponsesHandled,
                GetResponseHandler = DefaultHandlers.GetHandler,
                UnrecoverableError = UnrecoverableError
            };
            _responsesQueue = new ServerCommandHandlersQueue(callbacks);
        }

        public DefaultHandlers DefaultHandlers { get; private set; }

        /// <summary>
        /// Read on every use, so SelectNextServerUrl and ResetServerUrlOnError change where the
        /// next post or resend goes.
        /// </summary>
        string ServerUrl
        {
            get { return GameSettings.GameUrls.ServerUrl; }
        }

        public static ServerConnector Instance { get; private set; }

        public string GetSessionId()
        {
            return _sessionId;
        }

        public void SetSessionId(string value)
        {
            _sessionId = value;
        }

        /// <summary>
        /// While a resend is scheduled, replies are not pumped and nothing is flushed until the
        /// reconnect delay has passed.
        /// </summary>
        protected void Update()
        {
            if (_resendInfo.IsActive())
            {
                if (_resendInfo.IsReadyToResend())
                {
                    Resend();
                }
            }
            else
            {
                _responsesQueue.Update();
                CheckForFlushing();
            }
        }

        /// <summary>
        /// Numbers are given at enqueue time, so the queue stays in ascending order. A request that
        /// needs authorization while offline is only logged; it is still queued.
        /// </summary>
        public void Send(IGameRequest request)
        {
            if (!IsOnline() && request.ShouldBeAuthorized())
            {
                Logger.Error("ServerConnector.Send offline while requesting " + request.GetRequestType());
            }

            _lastSentCommandNumber++;
            request.SetCommandNumber(_lastSentCommandNumber);
            _queue.Add(request);
        }

        public void Send(params IGameRequest[] requests)
        {
            foreach (IGameRequest request in requests)
            {
                Send(request);
            }
        }

        /// <summary>
        /// Bypasses the queue, numbering and ResendInfo. Retries use HttpAttemptsCount, and the
        /// reply goes to the default handler before the request's own ProcessResponse.
        /// </summary>
        public void SendGet(IGetRequest request)
        {
            var loader = new HttpCommand(
                ServerUrl + request.GetUriPath(),
                bytes => OnCompleteGet(bytes, request),
                null,
                error => OnHttpGetFail(error, request),
                GameSettings.HttpAttemptsCount,
                null,
                HttpCommandTimeoutType.NotCompletedInLongTime);

            foreach (var query in request.GetUriQuery())
            {
                loader.AddRequestParameter(query.Key, query.Value);
            }

            loader.Start();
        }

        public int TimeFromLastSentCommand()
        {
            return GameTime.SecondsFromStart - _lastSentCommandTimestamp;
        }

        /// <summary>
        /// Falls back to the last send when nothing was received. For example, a post at 100 with
        /// no reply by 130 gives 30.
        /// </summary>
        int TimeFromLastReceivedCommand()
        {
            return GameTime.SecondsFromStart - (_lastReceivedCommandTimestamp != 0 ? _lastReceivedCommandTimestamp : _lastSentCommandTimestamp);
        }

        /// <summary>
        /// For example, with a session length of 600, a last reply at 100 and the current time at
        /// 700, the session is expired.
        /// </summary>
        bool IsSessionExpired()
        {
            return TimeFromLastReceivedCommand() >= GameSettings.ServerSessionLengthSeconds;
        }

        /// <summary>
        /// A ping is only added when the queue is empty and the connector is online, and it takes
        /// the next command number like any request. Non-flushing requests wait for the interval.
        /// With 15 seconds, one queued 3 seconds after the last post waits 12 more, unless a
        /// flushing request joins it.
        /// </summary>
        void CheckForFlushing()
        {
            if (!_state.CanFlush())
            {
                return;
            }

            bool isPingNecessary = TimeFromLastSentCommand() >= _currentPingInterval;
            if (_queue.Count == 0)
            {
                if (!isPingNecessary || !IsOnline())
                {
                    return;
                }

                _lastSentCommandNumber++;

                var request = new EmptyGameRequest(BaseRequest.Types.Type.PING);
                request.SetCommandNumber(_lastSentCommandNumber);

                _queue.Add(request);
            }

            bool hasFlushingRequest = _queue.Any(item => item.IsFlushing());
            if (hasFlushingRequest || isPingNecessary)
            {
                Flush();
            }
        }

        bool CanFlushNow()
        {
            return _state.CanFlush() && _queue.Count > 0;
        }

        /// <summary>
        /// The attempt number is reset before the message is built, so the message carries attempt
        /// 1. Only the packed head of the queue moves to _waitingForResponse. Requests after an
        /// AUTHORIZE stay queued until OnAllResponsesHandled flushes again.
        /// </summary>
        void Flush()
        {
            if (!CanFlushNow())
            {
                Logger.Error("cannot flush (" + (_state.CanFlush() ? "no queue" : "wrong state") + ")");
                return;
            }

            _resendInfo.ResetSendNumber();

            int commandsPacked;
            ICommandLogBuilder logBuilder;
            BaseRequest fullMessage = CreateFromQueue(_queue, out commandsPacked, out logBuilder);

            for (var i = 0; i < commandsPacked; i++)
            {
                _waitingForResponse.Add(_queue[0]);
                _queue.RemoveAt(0);
            }


            // A leftover loader is disposed. LoadRoutined then replaces it once the message is
            // built.
            if (_loader != null)
            {
                Logger.Error("already has loader");
                _loader.Dispose();
            }

            Load(fullMessage, logBuilder);

            _statistics.RequestSent();
        }

        /// <summary>
        /// Rebuilds from _waitingForResponse, not _queue, with the raised attempt number, so the
        /// server sees the resend try. ResendStarted clears the pending flag so Update resumes
        /// pumping replies.
        /// </summary>
        void Resend()
        {
            if (_loader != null)
            {
                _loader.Dispose();
            }

            Logger.Warning("ServerConnector.Resend try " + _resendInfo.SendAttemptNumber);
            _resendInfo.ResendStarted();

            int commandsPacked;
            ICommandLogBuilder logBuilder;
            BaseRequest fullMessage = CreateFromQueue(_waitingForResponse, out commandsPacked, out logBuilder);
            Load(fullMessage, logBuilder);
        }

        /// <summary>
        /// A single request is sent as itself with commandsPacked 1. Several requests are wrapped
        /// in a COMMANDS_PACK whose outer message is handed to the log builder for its common
        /// fields.
        /// </summary>
        BaseRequest CreateFromQueue(IList<IGameRequest> sourceQueue, out int commandsPacked, out ICommandLogBuilder logBuilder)
        {
            commandsPacked = 1;
            BaseRequest fullMessage;
            if (sourceQueue.Count == 1)
            {
                fullMessage = sourceQueue[0].CreateFullMessage(_sessionId, _resendInfo.SendAttemptNumber);
                logBuilder = new SingleCommandLogBuilder(fullMessage, sourceQueue[0].IsLogDisabled);
            }
            else
            {
                IGameRequest commandsPack = CreateCommandsPack(sourceQueue, out commandsPacked, out logBuilder);
                fullMessage = commandsPack.CreateFullMessage(_sessionId, _resendInfo.SendAttemptNumber);
                logBuilder.SetRequest(fullMessage);
            }
            return fullMessage;
        }

        /// <summary>
        /// Any reply, even one that fails to parse, updates the receive time and clears the
        /// disconnect display. A parse failure goes down the same retry path as a network error.
        /// </summary>
        void OnHttpPostComplete(byte[] bytes, BaseRequest.Types.Type requestType)
        {
            _lastReceivedCommandTimestamp = GameTime.SecondsFromStart;
            Main.Instance.GuiManager.DisconnectDisplay.SetDisconnectionState(
                DisconnectionDisplayType.ServerConnector, false);

            BaseResponse response;
            try
            {
                response = new BaseResponse(
                    CodedInputStream.CreateInstance(bytes),
                    SharedProtoRegistry.instance);
            }
            catch (Exception exception)
            {
                Logger.WarningFormat(
                    "ServerConnector.ParseException bytes: {0}",
                    ByteUtils.GetFirstBytesAsPrintableString(bytes));
                // requestType is the outer message's type, so for a pack it is COMMANDS_PACK.
                ProcessParseException(exception, requestType);
                return;
            }

            _statistics.ResponseReceived(requestType);

            _responsesQueue.AddResponse(response);
        }

        /// <summary>
        /// Runs the default handler for the reply type first, then the request's own
        /// ProcessResponse.
        /// </summary>
        void OnCompleteGet(byte[] bytes, IGetRequest request)
        {
            var response = new BaseResponse(
                CodedInputStream.CreateInstance(bytes),
                SharedProtoRegistry.instance);

            ServerCommandHandlersQueue.LogServerResponse("Get Response:", response);

            DefaultHandlers.GetHandler(response.Type).Handle(response);

            request.ProcessResponse(response);
        }

        /// <summary>
        /// Every request in the post must have been matched by now. Any leftovers give an
        /// unrecoverable error listing their numbers and types. Otherwise the state returns to
        /// Standby and flushing is checked at once, so remaining requests do not wait a frame.
        /// </summary>
        void OnAllResponsesHandled()
        {
            if (_waitingForResponse.Count > 0)
            {
                var log = string.Empty;
                foreach (IGameRequest request in _waitingForResponse)
                {
                    log += "number " + request.GetCommandNumber() +
                           " type " + request.GetRequestType();
                }
                UnrecoverableError("left unanswered commands after response " + log, ErrorType.UnansweredCommandsAfterResponse);
                return;
            }
            _state = State.Standby;
            _loader = null;
            // Whatever waits for a whole answer handled on a loaded location (the captcha after a
            // battle) goes now.
            AfterLocationLoadedCommands.Instance.CallCommandPackProcessedAfterLocationLoaded();

            CheckForFlushing();
        }

        /// <summary>
        /// Requests are matched by command number. After RemoveAt, i-- keeps the next element from
        /// being skipped, and the loop goes on, so every waiting request with that number is
        /// completed. An exception in Complete is reported and does not stop the loop.
        /// </summary>
        void OnSingleResponseHandled(BaseResponse response)
        {
            for (int i = 0; i < _waitingForResponse.Count; i++)
            {
                IGameRequest request = _waitingForResponse[i];
                if (request.GetCommandNumber() != response.Number)
                {
                    continue;
                }

                _waitingForResponse.RemoveAt(i);

                try
                {
                    request.Complete(response, null);
                }
                catch (Exception exception)
                {
                    ErrorHandler.ReportExceptionLegacy("ServerConnector.ContinueAfterProcessingResponse: exception in _waitingForResponse.Complete", exception);
                }
                i--;
            }
        }

        /// <summary>
        /// The disconnect icon is shown only if some queued or waiting request asks for it. When
        /// attempts are used up, a bad network causes a Reset, which drops the requests without
        /// completing them. Version and authorize requests try the next server URL: Reset sets the
        /// attempt to 0 and TryResend raises it to 1, so the new URL gets up to three posts.
        /// Anything else is unrecoverable.
        /// </summary>
        void OnHttpPostError(string error, BaseRequest.Types.Type requestType, ErrorType errorType)
        {
            if (HasImportantToDisconnectDisplayCommands())
            {
                Main.Instance.GuiManager.DisconnectDisplay.SetDisconnectionState(
                    DisconnectionDisplayType.ServerConnector, true);
            }

            Logger.Warning("Network error : " + error);

            var isResendScheduled = _resendInfo.TryResend();
            if (!isResendScheduled)
            {
                bool badNetworkReported = ErrorHandler.CheckAndReportBadNetworkState();
                if (badNetworkReported)
                {
                    // we have no network or configuration has changed - reset all
                    Logger.Log("...no network or configuration changed");
                    Reset();
                }
                else
                {
                    if ((requestType == BaseRequest.Types.Type.GET_CLIENT_VERSION_INFO || requestType == BaseRequest.Types.Type.AUTHORIZE) &&
                        GameSettings.GameUrls.CanSelectNextServerUrl())
                    {
                        GameSettings.GameUrls.SelectNextServerUrl();

                        _resendInfo.Reset();
                        _resendInfo.TryResend();
                    }
                    else
                    {
                        UnrecoverableError(error, errorType);
                    }
                }
            }
        }

        bool HasImportantToDisconnectDisplayCommands()
        {
            return 
                _queue.Any(request => request.ShouldDisplayDisconnectIcon()) || 
                _waitingForResponse.Any(request => request.ShouldDisplayDisconnectIcon());
        }

        void OnHttpGetFail(string error, IGetRequest request)
        {
            Logger.Error(error);
            request.ProcessError(error);
        }

        /// <summary>
        /// Each inner message is built with the session id and current attempt number. Packing
        /// stops after an AUTHORIZE: for [A, AUTHORIZE, B], commandsPacked is 2 and B stays queued
        /// for a later flush.
        /// </summary>
        IGameRequest CreateCommandsPack(IList<IGameRequest> commands, out int commandsPacked, out ICommandLogBuilder logBuilder)
        {
            var logBuilderInternal = new CommandPackLogBuilder();

            IList<BaseRequest> list = new List<BaseRequest>();
            foreach (var gameRequest in commands)
            {
                BaseRequest request = gameRequest.CreateFullMessage(_sessionId, _resendInfo.SendAttemptNumber);
                logBuilderInternal.AppendRequest(request, gameRequest.IsLogDisabled);
                list.Add(request);

                if (gameRequest.GetRequestType() == BaseRequest.Types.Type.AUTHORIZE)
                {
                    Logger.Warning("ServerConnector.CreateCommandsPack authorize request found");
                    break;
                }
            }
            logBuilder = logBuilderInternal;
            commandsPacked = list.Count;

            return new ExtendedGameRequest<CommandsPackRequest>(BaseRequest.Types.Type.COMMANDS_PACK, CommandsPackRequest.Cmd,
                new CommandsPackRequest(list));
        }

        void ProcessParseException(Exception exception, BaseRequest.Types.Type requestType)
        {
            OnHttpPostError(
                "Parse exception: " + exception,
                requestType,
                ErrorType.ParseException);
        }

        /// <summary>
        /// The state and send time are set synchronously, so flushing is blocked and the ping timer
        /// restarts before the HTTP post actually begins.
        /// </summary>
        void Load(BaseRequest fullMessage, ICommandLogBuilder logBuilder)
        {
            _state = State.WaitingForResponse;
            _lastSentCommandTimestamp = GameTime.SecondsFromStart;

            _loadRoutine = StartCoroutine(LoadRoutined(fullMessage, logBuilder));
        }

        /// <summary>
        /// Waits for any earlier worker, then builds the log string, bytes and compression off the
        /// main thread. If the thread was aborted, nothing is posted. If it threw, this raises a
        /// critical error. _loadRoutine is cleared on every exit so Reset knows nothing is running.
        /// </summary>
        IEnumerator LoadRoutined(BaseRequest fullMessage, ICommandLogBuilder logBuilder)
        {
            if (_threadIsRunning)
            {
                Logger.Warning("LoadRoutined thread is already running");
                while (_threadIsRunning)
                {
                    yield return null;
                }
            }

            var commandLogString = string.Empty;

            byte[] originalBytes = null;
            byte[] bytesToSend = null;
            bool useCompression = false;

            // The captured locals are written by the thread and read only after _threadIsRunning
            // turns false.
            _thread = new Thread(() =>
            {
                try
                {
                    commandLogString = logBuilder.BuildLogString();

                    originalBytes = fullMessage.ToByteArray();
                    bytesToSend = originalBytes;

                    // Messages over 1000 bytes are gzipped and marked with Content-Encoding. For
                    // example, 1500 bytes are compressed and 800 bytes go raw.
                    useCompression = originalBytes.Length > 1000;
                    if (useCompression)
                    {
                        bytesToSend = GZipStream.CompressBuffer(originalBytes);
                    }
                }
                catch (ThreadAbortException)
                {
                    _exceptionInThread = null;
                    _threadAborted = true;
                }
                catch (Exception exception)
                {
                    _exceptionInThread = exception;
                }
                finally
                {
                    _threadIsRunning = false;
                }
            });

            // The flags are set before Start so the wait loop below cannot see a stale false and
            // go on before the thread has run.
            _exceptionInThread = null;
            _threadIsRunning = true;
            _thread.Start();

            while (_threadIsRunning)
            {
                yield return null;
            }

            if (_threadAborted)
            {
                _loadRoutine = null;
                yield break;
            }

            if (_exceptionInThread != null)
            {
                Logger.Warning("Exception in thread while sending commands: " + commandLogString);
                Logger.Warning("Exception:\n" + _exceptionInThread);
                ErrorHandler.CriticalError(ErrorType.Unhandled, "Could not create server message data: " + _exceptionInThread.Message);
                _loadRoutine = null;
                yield break;
            }

            Logger.Log("Client Command: " + ServerUrl);
            Logger.Log(commandLogString);

            var requestType = fullMessage.Type;
            if (useCompression)
            {
                Logger.LogFormat("ServerConnector.Load: {0} compressed {1} to {2}", requestType, originalBytes.Length, bytesToSend.Length);
            }

            // One HTTP attempt only; retries for posts are driven by ResendInfo through
            // OnHttpPostError.
            _loader = new HttpCommand(ServerUrl,
                                      (bytes) => OnHttpPostComplete(bytes, requestType),
                                      null,
                                      (error) => OnHttpPostError(error, requestType, ErrorType.ServerConnectorNetworkError),
                                      1,
                                      bytesToSend,
                                      HttpCommandTimeoutType.NotCompletedInLongTime);

            if (useCompression)
            {
                _loader.SetHeader("Content-Encoding", "gzip");
            }

            _loader.SetAcceptGzippedResponses(GameSettings.AcceptGzippedResponses);

            _loader.Start();

            _loadRoutine = null;
        }

        /// <summary>
        /// Copies are taken first, so the completions go through snapshots regardless of later
        /// changes to the lists. Waiting requests are completed before queued ones, each with a
        /// null response and the error text. Then the server URL is reset and the connector is
        /// reset.
        /// </summary>
        public void UnrecoverableError(string error, ErrorType errorType)
        {
            Logger.Warning("process unrecoverable error: " + error);
            List<IGameRequest> waiting = new List<IGameRequest>(_waitingForResponse);
            List<IGameRequest> requests = new List<IGameRequest>(_queue);
            ErrorHandler.CriticalError(errorType, error);

            foreach (IGameRequest request in waiting)
            {
                request.Complete(null, error);
            }
            foreach (IGameRequest request in requests)
            {
                request.Complete(null, error);
            }

            GameSettings.GameUrls.ResetServerUrlOnError();

            Reset();
        }

        /// <summary>
        /// Reset nulls the session id, so the connector stays offline until SetSessionId is called.
        /// </summary>
        public bool IsOnline()
        {
            return _sessionId != null && !IsSessionExpired();
        }

        /// <summary>
        /// The coroutine is stopped before the thread is aborted and joined, so the message being
        /// built is never posted. The session id, both lists, resend state and timestamps are
        /// cleared, but the command counter is kept.
        /// </summary>
        public void Reset()
        {
            Logger.Log("ServerConnector.Reset");

            if (_loadRoutine != null)
            {
                StopCoroutine(_loadRoutine);
                _loadRoutine = null;
            }
            if (_threadIsRunning && _thread != null)
            {
                _thread.Abort();
                _thread.Join();
            }
            _threadAborted = false;
            _threadIsRunning = false;
            _thread = null;

            _resendInfo.Reset();
            _responsesQueue.Reset(_lastSentCommandNumber);
            _state = State.Standby;
            _queue.Clear();
            _waitingForResponse.Clear();
            _sessionId = null;
            if (_loader != null)
            {
                _loader.Dispose();
                _loader = null;
            }
            _lastSentCommandTimestamp = 0;
            _lastReceivedCommandTimestamp = 0;

            Main.Instance.GuiManager.DisconnectDisplay.SetDisconnectionState(
                DisconnectionDisplayType.ServerConnector, false);
        }

        /// <summary>
        /// With a 1-second interval, an idle online connector pings about every second until
        /// StandardPing is called.
        /// </summary>
        public void FastPing()
        {
            _currentPingInterval = FastPingInterval;
        }

        public void StandardPing()
        {
            _currentPingInterval = StandardPingInterval;
        }

        /// <summary>
        /// Resets everything, including the session id, once no reply has arrived for the session
        /// length.
        /// </summary>
        public void CheckForAuthorizationLost()
        {
            if (IsSessionExpired())
            {
                Logger.Log("ServerConnector.CheckForAuthorizationLost session is expired. Performing reset.");
                Reset();
            }
        }

        /// <summary>
        /// Log text is built on the worker thread. Packs only get their outer request through
        /// SetRequest after the inner commands have been appended.
        /// </summary>
        interface ICommandLogBuilder
        {
            string BuildLogString();
            void SetRequest(BaseRequest request);
        }

        abstract class CommandLogBuilderBase : ICommandLogBuilder
        {
            protected BaseRequest _request;

            public abstract string BuildLogString();

            public void SetRequest(BaseRequest request)
            {
                _request = request;
            }

            /// <summary>
            /// The session id is shown as *** when present and as empty otherwise.
            /// </summary>
            protected string CreateCommonDataString()
            {
                return string.Format(
                    " type: {0} number: {1} sessionId: \"{2}\" operationTime: {3} resendTryNumber: {4}",
                    _request.Type, _request.Number, string.IsNullOrEmpty(_request.SessionId) ? string.Empty : "***", _request.OperationTime, _request.ResendTryNumber);
            }
        }

        /// <summary>
        /// With logging disabled, only the common fields appear, followed by the [LOG DISABLED]
        /// marker; otherwise the whole proto is printed in compact form.
        /// </summary>
        class SingleCommandLogBuilder : CommandLogBuilderBase
        {
            const string LogDisabledMessageFormat = "{0} [LOG DISABLED]";
            readonly bool _logDisabled;

            public SingleCommandLogBuilder(BaseRequest request, bool logDisabled)
            {
                _logDisabled = logDisabled;
                SetRequest(request);
            }

            public override string BuildLogString()
            {
                return _logDisabled
                    ? string.Format(LogDisabledMessageFormat, CreateCommonDataString())
                    : ProtoUtils.ProtoToCompactString(_request);
            }
        }

        class CommandPackLogBuilder : CommandLogBuilderBase
        {
            readonly IList<SingleCommandLogBuilder> _internalBuilders = new List<SingleCommandLogBuilder>();

            /// <summary>
            /// Prints the outer pack's common fields, then each inner command wrapped in " commands
            /// { ... }", in packing order.
            /// </summary>
            public override string BuildLogString()
            {
                var builder = new StringBuilder(CreateCommonDataString());
                builder.Append(" [CommandsPackRequest] {");
                foreach (var logBuilder in _internalBuilders)
                {
                    builder.AppendFormat(" commands {{{0} }}", logBuilder.BuildLogString());
                }
                builder.Append(" }");
                return builder.ToString();
            }

            public void AppendRequest(BaseRequest request, bool logDisabled)
            {
                _internalBuilders.Add(new SingleCommandLogBuilder(request, logDisabled));
            }
        }

        /// <summary>
        /// _resend is true from a successful TryResend until ResendStarted. During that time Update
        /// only waits for the delay and then calls Resend.
        /// </summary>
        class ResendInfo
        {
            bool _resend;
            float _startResendTime;

            public int SendAttemptNumber { get; private set;}

            public bool IsActive()
            {
                return _resend;
            }

            public void ResetSendNumber()
            {
                SendAttemptNumber = 1;
            }

            public bool TryResend()
            {
                SendAttemptNumber++;
                if (SendAttemptNumber > ResendCount)
                {
                    Logger.Warning("ResendInfo resend count limit is reached");
                    return false;
                }

                Logger.LogFormat(@"ResendInfo prepare resend ({0})", SendAttemptNumber);
                _resend = true;
                _startResendTime = GameTime.SecondsFromStartFloat;
                return true;
            }

            /// <summary>
            /// For example, a resend scheduled at 10.0 with a reconnect delay of 2 becomes ready at
            /// 12.0.
            /// </summary>
            public bool IsReadyToResend()
            {
                return GameTime.SecondsFromStartFloat - (_startResendTime + GameSettings.HttpReconnectDelay) >= 0;
            }

            /// <summary>
            /// Sets the attempt to 0, unlike ResetSendNumber's 1, so the TryResend that follows the
            /// URL switch yields attempt 1.
            /// </summary>
            public void Reset()
            {
                _resend = false;
                SendAttemptNumber = 0;
                _startResendTime = 0;
            }

            public void ResendStarted()
            {
                Logger.Log("ResendInfo.ResendStarted");
                _resend = false;
            }
        }
    }
}
