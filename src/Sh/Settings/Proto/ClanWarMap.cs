/*
 * Holds a static Descriptor that its static constructor sets to null, and an extension
 * registration method that adds nothing.
 */
namespace Sh.Settings.Proto
{
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class ClanWarMap {
        internal static readonly object Descriptor;

        static ClanWarMap() {
            Descriptor = null;
        }

        public static void RegisterAllExtensions(Google.ProtocolBuffers.ExtensionRegistry registry) {
        }
    }
}
