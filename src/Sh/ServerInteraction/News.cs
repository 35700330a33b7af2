/*
 * Holds a Descriptor field that the static constructor sets to null, plus an extension
 * registration method that adds nothing to the registry.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class News {
    #region Static variables
    internal static readonly object Descriptor;
    #endregion
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    static News() {
      Descriptor = null;
    }
    #endregion
    
  }
}
