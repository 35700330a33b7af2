using System;
using System.Diagnostics;

namespace Sh
{
    /// <summary>
    /// Clocks of the game: time from start on a stopwatch, and the server's time (seconds), which
    /// runs on from the value the server last gave.
    /// </summary>
    public static class GameTime
    {
        private static readonly Stopwatch Stopwatch = Stopwatch.StartNew();
        private static int _serverTimeAtSync;
        private static long _millisecondsAtSync;

        public static bool IsUsingStopwatch
        {
            get { return true; }
        }

        public static long MillisecondsFromStart
        {
            get { return Stopwatch.ElapsedMilliseconds; }
        }

        public static int SecondsFromStart
        {
            get { return (int) (MillisecondsFromStart / 1000); }
        }

        public static float SecondsFromStartFloat
        {
            get { return MillisecondsFromStart / 1000f; }
        }

        /// <summary>
        /// Seconds since 1970 by the device clock.
        /// </summary>
        public static int Utc
        {
            get { return (int) DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }
        }

        public static int ServerTime
        {
            get { return _serverTimeAtSync + (int) ((MillisecondsFromStart - _millisecondsAtSync) / 1000); }
        }

        public static void SetServerTime(int serverTime)
        {
            _serverTimeAtSync = serverTime;
            _millisecondsAtSync = MillisecondsFromStart;
        }
    }
}
