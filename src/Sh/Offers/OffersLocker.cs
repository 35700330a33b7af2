/*
 * Runs a supplied callback at most once. The first Unlock invokes it and then clears it, and later
 * calls only log a warning.
 */
using System;
using Sh.Utils;
using Log = Sh.Utils.Log;

namespace Sh.Offers
{
    public class OffersLocker
    {
        private Action _onUnlock;
        
        public OffersLocker(Action onUnlock)
        {
            _onUnlock = onUnlock;
        }

        public void Unlock()
        {
            if (_onUnlock == null)
            {
                Log.Logger.Warning("OffersLocker.Unlock already unlocked");
                return;
            }
            _onUnlock();
            // Clearing happens after the call, so if the callback throws, it stays set and Unlock
            // can run it again.
            _onUnlock = null;
        }
    }
}
