using System.Collections.Generic;

namespace Sh
{
    /// <summary>
    /// A list of listeners without arguments. While locked (Lock and Unlock nest), Call does
    /// nothing: the owner makes its changes under the lock and calls once after unlocking.
    /// Listeners may add or remove listeners while they are called.
    /// </summary>
    public class LockableVoidEvent
    {
        public delegate void EventDelegate();

        private readonly List<EventDelegate> _listeners = new List<EventDelegate>();
        private int _locks;

        public bool IsLocked
        {
            get { return _locks > 0; }
        }

        public void Add(EventDelegate listener)
        {
            _listeners.Add(listener);
        }

        public void Remove(EventDelegate listener)
        {
            _listeners.Remove(listener);
        }

        public void Lock()
        {
            _locks++;
        }

        public void Unlock()
        {
            if (_locks > 0)
            {
                _locks--;
            }
        }

        public void Call()
        {
            if (IsLocked)
            {
                return;
            }
            foreach (EventDelegate listener in _listeners.ToArray())
            {
                listener();
            }
        }
    }
}
