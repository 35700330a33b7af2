/*
 * Static forwarder that passes log, warning and error messages unchanged to Sh.Utils.Log.Logger.
 */
namespace BattleEmulation
{
    public static class PortableLog
    {
        public static void Log(string message)
        {
            Sh.Utils.Log.Logger.Log(message);
        }

        public static void Warning(string message)
        {
            Sh.Utils.Log.Logger.Warning(message);
        }

        public static void Error(string message)
        {
            Sh.Utils.Log.Logger.Error(message);
        }
    }
}
