/*
 * Tracks an auto-clicker's contract as a start time and a duration in server-time seconds. The
 * contract is active from the start up to, but not including, the start plus the duration.
 * Renewing an expired contract restarts it at the current server time; renewing an active one adds
 * to the duration.
 */
namespace Sh.Location.AutoClicker
{
    public class AutoClickerContract
    {
        private static readonly int MaxDuration = 2592000;

        private readonly int _autoClickerId;
        private int _startTime;
        private int _durationSeconds;

        public AutoClickerContract(int autoClickerId, int startTime, int duration)
        {
            _autoClickerId = autoClickerId;
            _startTime = startTime;
            _durationSeconds = duration;
        }

        public int GetAutoClickerId()
        {
            return _autoClickerId;
        }

        public void Renew(int duration)
        {
            if (IsActive() == false)
            {
                _startTime = GameTime.ServerTime;
                _durationSeconds = duration;
            }
            else
            {
                _durationSeconds += duration;
            }
        }

        public int GetSecondsLeft()
        {
            // Negative after expiry: start 100, duration 50 and a current time of 170 give -20.
            return _startTime + _durationSeconds - GameTime.ServerTime;
        }

        public int GetMaxContractDuration()
        {
            return MaxDuration;
        }

        public bool CanRenew()
        {
            // Renewal is allowed only while active and while the time left is below the maximum.
            return IsActive() && GetSecondsLeft() < GetMaxContractDuration();
        }

        public bool IsActive()
        {
            var gameTime = GameTime.ServerTime;
            return gameTime >= _startTime && gameTime < _startTime + _durationSeconds;
        }

        public bool IsBeggingEnded(int beggingSeconds)
        {
            var gameTime = GameTime.ServerTime;
            var endTime = _startTime + _durationSeconds;
            // The comparison is strict: with an end of 150 and 60 begging seconds, time 210 is
            // still inside the grace period and 211 ends it.
            return gameTime - endTime > beggingSeconds;
        }
    }
}
