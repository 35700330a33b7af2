/*
 * Holds a static Descriptor field that the static constructor sets to null; the Sh.Settings
 * Caravan message reads it to force this class's initialization. RegisterAllExtensions leaves the
 * registry unchanged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using System.Diagnostics;

namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class Caravan {
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static readonly object Descriptor;
    static Caravan() {
      Descriptor = null;
    }
    #endregion
  }
}

#endregion Designer generated code
