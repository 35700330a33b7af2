/*
 * Tracks the current game phase, the server response type being processed, the active loading
 * tasks and the last server error ticket, and turns them into the short strings attached to error
 * reports. Phases are fixed State instances, each pairing a number with a loading flag, and
 * IsInLoading reads that flag. The phase setters can be called in any order. StartReloading also
 * clears the tasks and the active response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Utils.Log;

namespace Sh.ErrorHandling
{
    public class ErrorHandlerState
    {
        /// <summary>
        /// Each phase pairs the number used in report strings with whether it counts as loading;
        /// Location and Battle are the only phases that do not.
        /// </summary>
        private class State
        {
            public readonly int Value;
            public readonly bool IsLoading;

            private State(int value, bool isLoading)
            {
                Value = value;
                IsLoading = isLoading;
            }

            public static readonly State BeforeInit = new State(0, true);
            public static readonly State Reload = new State(1, true);
            public static readonly State InitingLocation = new State(2, true);
            public static readonly State Location = new State(3, false);
            public static readonly State LoadingBattle = new State(4, true);
            public static readonly State Battle = new State(5, false);
        }
        
        private State _currentState = State.BeforeInit;
        /// <summary>
        /// Numeric value of the response type being handled, or 0 when none is.
        /// </summary>
        private int _currentlyProcessingServerResponse;
        
        /// <summary>
        /// Set of active tasks; adding one twice logs a warning and changes nothing.
        /// </summary>
        private readonly HashSet<LoadingBaseTask> _currentLoadingTasks
            = new HashSet<LoadingBaseTask>();
        
        /// <summary>
        /// Starts as "0", so reports carry a ticket even before any server error.
        /// </summary>
        private string _lastServerErrorTicket = "0";

        public void EnterLoadingTask(LoadingBaseTask task)
        {
            if (_currentLoadingTasks.Contains(task))
            {
                Logger.Warning("ErrorHandlerState.EnterLoadingTask already contains this task: " + task.GetType().Name);
                return;
            }
            
            _currentLoadingTasks.Add(task);
        }

        public void StartReloading()
        {
            _currentLoadingTasks.Clear();
            _currentState = State.Reload;
            _currentlyProcessingServerResponse = 0;
        }

        public void StartInitLocation()
        {
            _currentState = State.InitingLocation;
        }

        public void FinishInitLocation()
        {
            _currentState = State.Location;
        }

        public void StartLoadingBattle()
        {
            _currentState = State.LoadingBattle;
        }

        public void BattleControllerInited()
        {
            _currentState = State.Battle;
        }

        public void ExitLoadingTask(LoadingBaseTask task)
        {
            // Removing a task that is absent does nothing.
            if (_currentLoadingTasks.Contains(task))
            {
                _currentLoadingTasks.Remove(task);
            }
        }

        public void StartProcessingResponse(BaseResponse.Types.Type type)
        {
            _currentlyProcessingServerResponse = (int) type;
        }

        public void StopProcessingResponse()
        {
            _currentlyProcessingServerResponse = 0;
        }

        public void SetLastServerErrorTicket(string ticket)
        {
            _lastServerErrorTicket = ticket;
        }
        
        public string GenerateErrorId(ErrorType errorType)
        {
            return
                ((int) errorType.GetUniqueId()) + "." +
                GetStateAsString() +
                (errorType.GetOption(ErrorType.Option.ShowServerTicket) ? "." + _lastServerErrorTicket : string.Empty);
        }

        public string GetStateAsString()
        {
            // Format is phase number, dot, response number; e.g. Location while handling a
            // response whose type value is 4 gives "3.4".
            return _currentState.Value + "." + _currentlyProcessingServerResponse;
        }

        public bool IsInLoading()
        {
            return _currentState.IsLoading;
        }

        /// <summary>
        /// Lists the class names of the active tasks. An exception is returned as text instead of
        /// thrown, so callers get a string either way.
        /// </summary>
        public string GetCurrentTasksAsString()
        {
            try
            {
                return string.Join(", ", _currentLoadingTasks.Select(task => task.GetType().Name).ToArray());
            }
            catch (Exception exception)
            {
                return "Error: " + exception.Message;
            }
        }
    }
}
