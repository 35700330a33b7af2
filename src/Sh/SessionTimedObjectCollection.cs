/*
 * Keeps the time-dependent behaviours registered with a session. Each Update calls UpdateGameTime
 * on them in the order they were added, and a behaviour is stored at most once.
 */
using System.Collections.Generic;

namespace Sh
{
    /// <summary>
    /// The session's time-dependent objects (offers, shops, tourney, premium, ...), stepped by the
    /// time updater.
    /// </summary>
    public class SessionTimedObjectCollection : ITimeDependedObjectsCollection
    {
        private readonly List<ITimeDependentBehaviour> _behaviours = new List<ITimeDependentBehaviour>();

        public void Update()
        {
            // The loop runs over a copy of the list. A behaviour can therefore add or remove
            // behaviours during its own update without breaking the loop, and such changes take
            // effect on the next Update.
            foreach (ITimeDependentBehaviour behaviour in _behaviours.ToArray())
            {
                behaviour.UpdateGameTime();
            }
        }

        public void Reset()
        {
            _behaviours.Clear();
        }

        public void AddBehaviour(ITimeDependentBehaviour behaviour)
        {
            if (behaviour != null && !_behaviours.Contains(behaviour))
            {
                _behaviours.Add(behaviour);
            }
        }

        public void RemoveBehaviour(ITimeDependentBehaviour behaviour)
        {
            _behaviours.Remove(behaviour);
        }
    }
}
