/*
 * Queues server responses and runs them one at a time through handlers, enforcing consecutive
 * response numbers. AddResponse flattens command packs into the shared _responses list and then
 * calls Update, which alternates TryFinishCurrentHandler and TryStartNewHandler until the queue is
 * empty or the current handler is still busy. Handlers are fetched through the Callbacks object,
 * and completion is reported both per response and when the queue drains. Reset must be called
 * with the last sent command number so that the next numbered response is expected to be that
 * number plus one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Utils.Log;

namespace Sh.ServerInteraction
{
    public class ServerCommandHandlersQueue
    {
        /// <summary>
        /// Hooks supplied by the owner; every field is invoked without a null check, so all four
        /// must be set before responses arrive.
        /// </summary>
        public class Callbacks
        {
            public Action<string, ErrorType> UnrecoverableError;
            public Action OnAllResponsesHandled;
            public Action<BaseResponse> OnSingleResponseHandled;
            public Func<BaseResponse.Types.Type, IServerCommandHandler> GetResponseHandler;
        }

        private class HandlerWithResponse
        {
            public readonly IServerCommandHandler Handler;
            public readonly BaseResponse Response;

            public HandlerWithResponse(BaseResponse response, IServerCommandHandler handler)
            {
                Handler = handler;
                Response = response;
            }
        }

        private HandlerWithResponse _currentHandler;
        private readonly List<BaseResponse> _responses = new List<BaseResponse>();
        /// <summary>
        /// Number of the last accepted numbered response; the next numbered one must equal this
        /// plus one.
        /// </summary>
        private int _lastReceivedCommandNumber;
        private readonly Callbacks _callbacks;

        public ServerCommandHandlersQueue(Callbacks callbacks)
        {
            _callbacks = callbacks;
        }

        public void AddResponse(BaseResponse response)
        {
            RecursivelyAddResponse(response);
            Update();
        }

        /// <summary>
        /// Appends a pack's sub-responses depth-first and then the pack itself, so a pack [A, B]
        /// queues A, B, pack and the pack's own number is checked last. An ERROR sub-response is
        /// still queued but stops the rest of its pack, and the returned flag carries that stop up
        /// to enclosing packs.
        /// </summary>
        private bool RecursivelyAddResponse(BaseResponse response)
        {
            if(response.Type != BaseResponse.Types.Type.COMMANDS_PACK)
            {
                _responses.Add(response);
                return false;
            }

            var commands = response.GetExtension(CommandsPackResponse.Cmd);
            ErrorHandler.LogTimeInfo();
            SetServerTimeFromCommandsPack(commands);
            Logger.LogFormat("Server Command: commandsPack ({0}) : {1}", commands.ResponsesList.Count, string.Join(", ", commands.ResponsesList.Select(r => r.Type.ToString()).ToArray()));

            bool processingStopped = false;
            for(int i = 0; i < commands.ResponsesList.Count; i++)
            {
                BaseResponse subResponse = commands.ResponsesList[i];
                processingStopped = RecursivelyAddResponse(subResponse);
                if(subResponse.Type == BaseResponse.Types.Type.ERROR)
                {
                    processingStopped = true;
                }

                if(processingStopped)
                {
                    break;
                }
            }
            _responses.Add(response);
            return processingStopped;
        }

        /// <summary>
        /// Starts the time updater from the first direct LOCATION sub-response; nested packs are
        /// searched when the recursion reaches them, and a pack without one leaves the time
        /// unchanged.
        /// </summary>
        private static void SetServerTimeFromCommandsPack(CommandsPackResponse commands)
        {
            var locationResponse = commands.ResponsesNullOrEmpty
                    ? null
                    : commands.ResponsesList.FirstOrDefault(baseResponse => baseResponse.Type == BaseResponse.Types.Type.LOCATION);

            if(locationResponse == null)
            {
                return;
            }

            var response = locationResponse.GetExtension(LocationResponse.Cmd);
            if(response == null)
            {
                return;
            }

            Main.Instance.TimeUpdater.StartWithServerTime(response.CurrentTime);
        }

        /// <summary>
        /// Aborts any running handler and drops all queued responses, so nothing received before
        /// the reset is dispatched.
        /// </summary>
        public void Reset(int lastSentCommandNumber)
        {
            _lastReceivedCommandNumber = lastSentCommandNumber;
            if(_currentHandler != null)
            {
                _currentHandler.Handler.Abort();
                _currentHandler = null;
            }
            _responses.Clear();
        }

        public void Update()
        {
            // Loops so that handlers finishing synchronously inside Handle are chained within one
            // call; it exits once the queue is empty with nothing running, or the current handler
            // is still busy.
            while((_responses.Count > 0 && _currentHandler == null) || (_currentHandler != null && _currentHandler.Handler.IsHandlingComplete()))
            {
                TryFinishCurrentHandler();
                TryStartNewHandler();
            }
        }

        /// <summary>
        /// The time spent formatting and writing the log is reported as a LogServerCommands
        /// interval.
        /// </summary>
        public static void LogServerResponse(string tag, BaseResponse response)
        {
            long logTimeStartMs = GameTime.MillisecondsFromStart;
            string logText;
            if (GameSettings.LogFullServerResponses)
            {
                Logger.Log(tag);
                logText = ProtoUtils.ProtoToCompactString(response);
            }
            else
            {
                logText = string.Format("{0} [type: {1}, number: {2}, currentTime: {3}]", tag, response.Type,
                    response.HasNumber ? response.Number.ToString() : "NA",
                    response.HasCurrentTime ? response.CurrentTime.ToString() : "NA");
            }
            Logger.Log(logText);
            Statistics.TimeIntervalStatisticsSender.AddInterval(Statistics.DurationType.LogServerCommands, GameTime
                .MillisecondsFromStart - logTimeStartMs);
        }

        private void TryStartNewHandler()
        {
            if (_currentHandler != null || _responses.Count == 0)
            {
                return;
            }

            BaseResponse response = _responses[0];
            // The response is removed before the number check, so a mismatched one is dropped with
            // no handler attached.
            _responses.RemoveAt(0);
            ErrorHandler.Instance.GetState().StartProcessingResponse(response.Type);
            // commands packs are logged when unpacking in AddResponse()
            if (response.Type != BaseResponse.Types.Type.COMMANDS_PACK)
            {
                ErrorHandler.LogTimeInfo();
                LogServerResponse("Server Command:", response);
            }
            if (response.HasNumber)
            {
                // For example, after Reset(5) only a response numbered 6 is accepted; unnumbered
                // responses skip this check and leave the counter unchanged.
                if (response.Number != _lastReceivedCommandNumber + 1)
                {
                    Logger.Error("ServerCommandHandlersQueue.TryStartNewHandler received number is wrong");
                    _callbacks.UnrecoverableError("ServerCommandHandlersQueue.TryStartNewHandler received number is wrong", ErrorType.WrongResponseNumber);
                    return;
                }
                _lastReceivedCommandNumber = response.Number;
            }

            if (response.Type == BaseResponse.Types.Type.COMMANDS_PACK)
            {
                // A pack's sub-responses were already queued ahead of it, so the pack itself only
                // needs an empty handler.
                _currentHandler = new HandlerWithResponse(response, EmptyCommandHandler.Instance);
            }
            else
            {
                _currentHandler = new HandlerWithResponse(response, _callbacks.GetResponseHandler(response.Type));
            }

            // A handler returned for this type that is still busy with earlier work is aborted
            // before it handles the new response.
            if (!_currentHandler.Handler.IsHandlingComplete())
            {
                Logger.Error("ServerCommandHandlersQueue handler for " + response.Type + " is handling something");
                _currentHandler.Handler.Abort();
            }
            // An exception in Handle is only reported; the handler stays current and is finished
            // once it reports completion.
            try
            {
                _currentHandler.Handler.Handle(_currentHandler.Response);
            }
            catch(Exception e)
            {
                ErrorHandler.SilentReportException("ServerCommandHandlersQueue.TryStartNewHandler: exception in processing command", e);
            }
        }

        private void TryFinishCurrentHandler()
        {
            if(_currentHandler == null || !_currentHandler.Handler.IsHandlingComplete())
            {
                return;
            }
            try
            {
                _callbacks.OnSingleResponseHandled(_currentHandler.Response);
            }
            catch(Exception e)
            {
                Logger.Error("ServerCommandHandlersQueue.UpdateCurrentHandler exception while calling OnSingleResponseHandled: " + e);
            }
            ErrorHandler.Instance.GetState().StopProcessingResponse();
            if(_currentHandler != null && _currentHandler.Response.Type == BaseResponse.Types.Type.TUTORIAL_STATE)
            {
                // When the main tutorial starts, every remaining queued response is reported as
                // handled without running its handler, and the counter jumps to the last numbered
                // one among them.
                if(Main.Instance.Session.Tutorial.TryStartMainTutorial())
                {
                    while(_responses.Count > 0)
                    {
                        BaseResponse skippedResponse = _responses[0];
                        _callbacks.OnSingleResponseHandled(skippedResponse);
                        _responses.RemoveAt(0);
                        if (skippedResponse.HasNumber)
                        {
                            _lastReceivedCommandNumber = skippedResponse.Number;
                        }
                    }
                }
            }
            _currentHandler = null;
            if(_responses.Count == 0)
            {
                _callbacks.OnAllResponsesHandled();
            }
        }
    }
}
