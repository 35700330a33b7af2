/*
 * Declares the static CollectorPass holder: its Descriptor is always null and
 * RegisterAllExtensions adds nothing to the given registry.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {
  #region Extensions
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CollectorPass {
    #region Static variables
    internal static readonly object Descriptor;
    #endregion
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    static CollectorPass() {
      Descriptor = null;
    }
  }
  #endregion
  
}

#endregion Designer generated code
