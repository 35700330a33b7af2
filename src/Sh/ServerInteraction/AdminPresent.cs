/*
 * Holds a Descriptor field that its static constructor sets to null, and a RegisterAllExtensions
 * hook whose empty body registers nothing with the registry.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  #region Static variables
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class AdminPresent {
    internal static readonly object Descriptor;
    static AdminPresent() {
      Descriptor = null;
    }
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
  #endregion
}
