/*
 * Static holder whose Descriptor is set to null in its static constructor and whose
 * RegisterAllExtensions adds nothing; the Sh.Settings.LongNews static constructor reads Descriptor
 * to trigger it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;

namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class LongNews {

    #region Static variables
    internal static readonly object Descriptor;
    #endregion
    static LongNews() {
      Descriptor = null;
    }
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #region Nested types
    #endregion
  }
}

#endregion Designer generated code
