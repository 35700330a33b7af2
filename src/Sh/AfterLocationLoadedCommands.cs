/*
 * Holds actions until a location is loaded, through a singleton created on first access. Do runs
 * an action at once when the game, the connection and the location are all ready, and queues it
 * otherwise. PerformAndClear requests friends, initializes Facebook on its first call only, runs
 * and clears the queue, and then raises AfterOurLocationLoaded. The other events are raised only
 * by their own Call methods.
 */
using System;
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Utils.Log;

namespace Sh
{
    public class AfterLocationLoadedCommands
    {
        private static AfterLocationLoadedCommands _instance;
        private bool _firstPerformAndClear = true;
        private readonly List<Action> _commands = new List<Action>();
        public static AfterLocationLoadedCommands Instance { get { return _instance ?? (_instance = new AfterLocationLoadedCommands()); } }


        public static void Do(Action action)
        {
            // An action is queued if there is no game, the client is offline or there is no
            // location; it then waits for the next PerformAndClear.
            if (Game.Instance == null || !ServerConnector.Instance.IsOnline() || Game.Instance.Location == null)
                Instance.Add(action);
            else
                action();
        }
        
        public void Add(Action command)
        {
            _commands.Add(command);
        }

        public void PerformAndClear()
        {
            Main.Instance.Session.FriendsManager.RequestFriends(null);
            // Facebook is initialized on the first pass only, while friends are requested on every
            // pass.
            if (_firstPerformAndClear)
            {
                FacebookManager.Initialize();
                _firstPerformAndClear = false;
            }
            for (int i = 0; i < _commands.Count; i++)
            {
                Action command = _commands[i];
                // A failing command is reported and skipped, so the commands after it still run.
                try
                {
                    command();
                }
                catch (Exception exception)
                {
                    ErrorHandler.SilentReportException("Exception in AfterLocationLoadedCommands", exception);
                }
            }
            // Cleared after the loop. A command that adds to the queue while running has the added
            // action run in the same pass.
            _commands.Clear();
            // Subscribers are notified only after every queued command has run and the queue is
            // empty.
            if (AfterOurLocationLoaded != null)
                AfterOurLocationLoaded();
        }

        public event Action AfterOurLocationLoaded;

        public void CallAnyLocationLoadedEvent()
        {
            if (AfterAnyLocationLoaded != null)
                AfterAnyLocationLoaded();
        }

        public event Action AfterAnyLocationLoaded;

        public event Action AfterLocationLoadedAndCommandPackParsed;

        public void CallCommandPackProcessedAfterLocationLoaded()
        {
            // The event is not raised when no location exists, even if handlers are subscribed.
            if (AfterLocationLoadedAndCommandPackParsed != null && Game.LocationExists())
                AfterLocationLoadedAndCommandPackParsed();
        }

        public event Action BeforeLocationDestruction;

        public void CallBeforeLocationDestroy()
        {
            if (BeforeLocationDestruction != null)
                BeforeLocationDestruction();
        }
    }
}
