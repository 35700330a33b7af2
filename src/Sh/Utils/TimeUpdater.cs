using System;
using System.Collections.Generic;

namespace Sh.Utils
{
    /// <summary>
    /// Steps the game's time once per server second: the server clock is started from the time
    /// the server gives, and every step updates the registered collections (unless stopped or
    /// paused while a location loads) and raises TimeStepPerformed.
    /// </summary>
    public class TimeUpdater : ITimeUpdater
    {
        public event Action TimeStepPerformed;

        private readonly List<ITimeDependedObjectsCollection> _collections = new List<ITimeDependedObjectsCollection>();
        private bool _started;
        private bool _pausedWhileLoadingLocation;
        private int _lastStepTime;

        public void AddCollection(ITimeDependedObjectsCollection collection)
        {
            _collections.Add(collection);
        }

        public void RemoveCollection(ITimeDependedObjectsCollection collection)
        {
            _collections.Remove(collection);
        }

        public void StartWithServerTime(int currentTime)
        {
            GameTime.SetServerTime(currentTime);
            _lastStepTime = currentTime;
            _started = true;
        }

        public void StopUpdatingLocation()
        {
            _started = false;
        }

        public void PauseUpdateWhileLoadingLocation()
        {
            _pausedWhileLoadingLocation = true;
        }

        public void UnpauseUpdateWhileLoadingLocation()
        {
            _pausedWhileLoadingLocation = false;
        }

        /// <summary>
        /// Called every frame; makes one step for each server second passed since the last one.
        /// </summary>
        public void Update()
        {
            if (!_started || _pausedWhileLoadingLocation)
            {
                return;
            }
            while (_lastStepTime < GameTime.ServerTime)
            {
                _lastStepTime++;
                foreach (ITimeDependedObjectsCollection collection in _collections.ToArray())
                {
                    collection.Update();
                }
                if (TimeStepPerformed != null)
                {
                    TimeStepPerformed();
                }
            }
        }
    }
}
