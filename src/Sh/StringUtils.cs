using System.Globalization;

namespace Sh
{
    /// <summary>
    /// Number formatting for the interface: thousands are split by a thin space.
    /// </summary>
    public static class StringUtils
    {
        private static readonly NumberFormatInfo IntFormat = new NumberFormatInfo { NumberGroupSeparator = "\u2009", NumberGroupSizes = new[] { 3 } };

        public static string FormatInt(this int value)
        {
            return FormatInt((long) value);
        }

        public static string FormatInt(long value)
        {
            return value.ToString("#,0", IntFormat);
        }

        public static string FormatInt(float value)
        {
            return FormatInt((long) value);
        }

        /// <summary>
        /// The localized text of a lid.
        /// </summary>
        public static string Localize(this string lid, params object[] args)
        {
            return Localization.Get(lid, args);
        }

        public static string FormatRange(int min, int max)
        {
            return min == max ? FormatInt(min) : FormatInt(min) + "-" + FormatInt(max);
        }
    }
}
