/*
 * Static holder whose Descriptor is set to null at type initialization and whose
 * RegisterAllExtensions adds nothing; Sh.Settings.LossRecoverySettings reads Descriptor from its
 * static constructor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;

namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class LossRecoverySettings {

    #region Static variables
    internal static readonly object Descriptor;
    #endregion
    static LossRecoverySettings() {
      Descriptor = null;
    }
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #region Nested types
    #endregion
  }
}

#endregion Designer generated code
