using System;
using System.Collections.Generic;

namespace Sh
{
    /// <summary>
    /// Time spans and dates for the interface. Times are unix seconds (UTC, shown in local time).
    /// </summary>
    public static class DateUtils
    {
        public enum Units
        {
            Full = 4
        }

        private static readonly int[] UnitSeconds = { 86400, 3600, 60, 1 };
        private static readonly string[] UnitNames = { "d", "h", "m", "s" };
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// "1d 2h": the largest units, at most maxUnits of them; zero units inside are left out.
        /// </summary>
        public static string FormatSeconds(int seconds, int maxUnits = 2)
        {
            if (seconds < 0)
            {
                seconds = 0;
            }
            List<string> parts = new List<string>();
            for (int i = 0; i < UnitSeconds.Length && parts.Count < maxUnits; i++)
            {
                int count = seconds / UnitSeconds[i];
                seconds %= UnitSeconds[i];
                if (count > 0)
                {
                    parts.Add(count + UnitNames[i]);
                }
                else if (parts.Count > 0)
                {
                    // A gap ends the string: "1d 0h 5m" is shown as "1d".
                    break;
                }
            }
            return parts.Count > 0 ? string.Join(" ", parts) : "0" + UnitNames[UnitNames.Length - 1];
        }

        public static string FormatSeconds(int seconds, Units units)
        {
            return FormatSeconds(seconds, (int) units);
        }

        public static string FormatSeconds(float seconds, int maxUnits = 2)
        {
            return FormatSeconds((int) Math.Ceiling(seconds), maxUnits);
        }

        /// <summary>
        /// "hh:mm:ss", or "mm:ss" under an hour.
        /// </summary>
        public static string FormatTimer(int seconds)
        {
            if (seconds < 0)
            {
                seconds = 0;
            }
            TimeSpan span = TimeSpan.FromSeconds(seconds);
            return seconds >= 3600
                ? string.Format("{0:00}:{1:00}:{2:00}", (int) span.TotalHours, span.Minutes, span.Seconds)
                : string.Format("{0:00}:{1:00}", span.Minutes, span.Seconds);
        }

        /// <summary>
        /// How long ago a chat message was written, in its largest unit.
        /// </summary>
        public static string FormatChatSeconds(int seconds)
        {
            return FormatSeconds(seconds, 1);
        }

        public static int GetDaysFromSeconds(int seconds)
        {
            return seconds / UnitSeconds[0];
        }

        public static int NowToUnixTime()
        {
            return (int) (DateTime.UtcNow - Epoch).TotalSeconds;
        }

        public static string GetDate(int unixTime, bool withTime = false, bool withSeconds = false)
        {
            DateTime time = Epoch.AddSeconds(unixTime).ToLocalTime();
            string format = withTime ? (withSeconds ? "dd.MM.yyyy HH:mm:ss" : "dd.MM.yyyy HH:mm") : "dd.MM.yyyy";
            return time.ToString(format);
        }

        public static string GetTimeOfDay(int unixTime)
        {
            return Epoch.AddSeconds(unixTime).ToLocalTime().ToString("HH:mm");
        }
    }
}
