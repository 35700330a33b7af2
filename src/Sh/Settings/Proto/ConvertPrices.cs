/*
 * Exposes an extension-registration hook that adds nothing to the registry, and a descriptor field
 * that the static constructor sets to null.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings.Proto {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ConvertPrices {
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Descriptor
    internal static readonly object Descriptor;

    static ConvertPrices() {
      Descriptor = null;
    }
    #endregion
  }
}
