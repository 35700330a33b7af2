using System.Globalization;

namespace Sh
{
    /// <summary>
    /// Number formatting for the interface: thousands are split by a thin space.
    /// </summary>
    public static class StringUtils
    {
        private static readonly NumberFormatInfo IntFormat = new NumberFormatInfo { NumberGroupSeparator = "\u2009", NumberGroupSizes = new[] { 3 } };

        public static string FormatInt(long value)
        {
            return value.ToString("#,0", IntFormat);
        }

        public static string FormatInt(float value)
        {
            return FormatInt((long) value);
        }

        public static string FormatRange(int min, int max)
        {
            return min == max ? FormatInt(min) : FormatInt(min) + "-" + FormatInt(max);
        }
    }
}
