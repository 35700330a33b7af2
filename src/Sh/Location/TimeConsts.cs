/*
 * Holds shared time constants, here the number of seconds in one day.
 */
namespace Sh
{
    public static class TimeConsts
    {
        public const int SecondsInADay = 24 * 60 * 60;
    }
}
