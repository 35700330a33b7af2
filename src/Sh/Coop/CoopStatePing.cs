/*
 * Counts game-time ticks and, once the current interval has passed, asks the holder to send a coop
 * state request. Only one request is outstanding at a time: after a ping it waits for HandlePong
 * before sending another. Fast, Medium and Slow choose one of the configured intervals and restart
 * the count. Disable, or an interval of zero, stops pinging.
 */
namespace Sh.Coop
{
    public struct CoopPingInterval
    {
        public readonly int Slow;
        public readonly int Medium;
        public readonly int Fast;

        public CoopPingInterval(int slow, int medium, int fast)
        {
            Slow = slow;
            Medium = medium;
            Fast = fast;
        }
    }
    
    public class CoopStatePing
    {
        /// <summary>
        /// Ticks counted since the last ping or since the last interval change.
        /// </summary>
        private int _lastPingInterval;
        private int _pingInterval;
        private readonly int _slow;
        private readonly int _medium;
        private readonly int _fast;
        private readonly ICoopStatePingHolder _holder;
        /// <summary>
        /// Starts false, so no ping is sent until the first HandlePong arrives.
        /// </summary>
        private bool _answerReceived;

        public CoopStatePing(ICoopStatePingHolder holder, CoopPingInterval settings)
        {
            _slow = settings.Slow;
            _medium = settings.Medium;
            _fast = settings.Fast;
            _holder = holder;
        }

        private void Enable(int interval)
        {
            _lastPingInterval = 0;
            _pingInterval = interval;
        }

        public void Disable()
        {
            _lastPingInterval = 0;
            _pingInterval = 0;
        }

        public void UpdateGameTime()
        {
            // A zero or negative interval means pinging is off, and the counter does not advance.
            if (_pingInterval <= 0)
            {
                return;
            }

            _lastPingInterval += 1;
            // With an interval of 3 and an answer already in, the ping is sent on the third tick.
            // Without an answer, the counter keeps rising and the ping goes out on the first tick
            // after HandlePong.
            if (_lastPingInterval >= _pingInterval && _answerReceived)
            {
                _holder.HandlePing();
                _lastPingInterval = 0;
                _answerReceived = false;
            }
        }

        public bool IsWaitingForResponse()
        {
            // Also true before any answer has ever arrived, because the flag starts false.
            return !_answerReceived;
        }
	
        public void HandlePong()
        {
            _answerReceived = true;
        }

        public void Fast()
        {
            Enable(_fast);
        }

        public void Medium()
        {
            Enable(_medium);
        }

        public void Slow()
        {
            Enable(_slow);
        }
    }
}
