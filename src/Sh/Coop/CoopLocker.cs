/*
 * Holds a locked flag and notifies listeners only when the flag actually changes.
 */
using System;

namespace Sh.Coop
{
    public class CoopLocker
    {
        public event Action OnStateChanged;

        private bool _locked;

        public CoopLocker()
        {
        }

        public bool IsLocked()
        {
            return _locked;
        }

        public void Lock()
        {
            // Repeated locks are ignored without raising the event. The controller calls Lock or
            // Unlock on every state, so the same state arriving again does not notify anyone.
            if (_locked)
            {
                return;
            }
            _locked = true;
            if (OnStateChanged != null) OnStateChanged.Invoke();
        }

        public void Unlock()
        {
            if (!_locked)
            {
                return;
            }
            _locked = false;
            if (OnStateChanged != null) OnStateChanged.Invoke();
        }
    }
}
