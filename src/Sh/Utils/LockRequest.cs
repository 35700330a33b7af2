using System;
using Sh.Utils.Log;

namespace Sh.Utils
{
    /// <summary>
    /// Request that can be Unlocked by releasing a reference to it. Call Unlock when it no longer needs to be locked.
    /// </summary>
    public class LockRequest
    {
        private Action _onRelease;

        public LockRequest(Action onRelease)
        {
            _onRelease = onRelease;
        }

        /// <summary>
        /// The release callback runs at most once; a second call only logs a warning.
        /// </summary>
        private void Unlock()
        {
            if (_onRelease == null)
            {
                Logger.Warning("LockRequest.Unlock already released");
                return;
            }

            _onRelease();
            _onRelease = null;
        }

        /// <summary>
        /// Nulls the caller's variable so a repeated call on it does nothing; a null request is
        /// ignored.
        /// </summary>
        public static void UnlockReference(ref LockRequest request)
        {
            if (request == null)
            {
                return;
            }

            request.Unlock();
            request = null;
        }
    }
}
