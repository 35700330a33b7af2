using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  #region Static variables
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Authorization {
    internal static readonly object Descriptor;
    static Authorization() {
      Descriptor = null;
    }
    #region Extension registration
    /// <summary>
    /// Empty on purpose-free grounds: the sign-in file declares no extensions to register.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
  #endregion
}
