/*
 * Static holder for the Lottery message: its static constructor sets Descriptor to null, and
 * RegisterAllExtensions leaves the registry it receives unchanged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;

namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Lottery {

    #region Static variables
    internal static readonly object Descriptor;
    #endregion
    static Lottery() {
      Descriptor = null;
    }
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #region Nested types
    #endregion
  }
}

#endregion Designer generated code
