using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Sh.Settings.Proto;

namespace Sh.Settings.Proto
{
    /// <summary>
    /// Placeholder descriptor holder with no extensions to register.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Merchant
    {
        #region Static variables
        internal static readonly object Descriptor;
        #endregion

        static Merchant()
        {
            // Descriptor is deliberately left null here.
            Descriptor = null;
        }

        #region Extensions
        public static void RegisterAllExtensions(ExtensionRegistry registry) {}
        #endregion
    }
}
