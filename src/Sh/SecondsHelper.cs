/*
 * Holds shared time constants; a day is 24 × 60 × 60 = 86400 seconds.
 */
namespace Sh
{
    public static class SecondsHelper
    {
        public const int SECONDS_IN_DAY = 24 * 60 * 60;
    }
}
