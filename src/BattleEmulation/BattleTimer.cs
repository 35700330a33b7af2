/*
 * Tells whether battle time has reached an expiry time, reading the current time from the provider
 * on every call. Reset moves the deadline.
 */
using Sh;

namespace BattleEmulation
{
    internal class BattleTimer
    {
        private readonly IBattleTimeProvider _timeProvider;
        double _expireTime;


        public BattleTimer(IBattleTimeProvider timeProvider, double expiresAt)
        {
            _timeProvider = timeProvider;

            Reset(expiresAt);
        }
        
        public void Reset(double expiresAt)
        {
            _expireTime = expiresAt;
        }

        public bool IsExpired()
        {
            // Counts as expired once the remaining time is no more than MathUtils.TimeTolerance,
            // so a deadline reached within that tolerance already returns true.
            if (_expireTime - _timeProvider.BattleTime > MathUtils.TimeTolerance)
                return false;

            return true;
        }
    }
}
