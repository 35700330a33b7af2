/*
 * Static holder whose Descriptor is null and whose RegisterAllExtensions adds nothing, so passing
 * any registry to it leaves that registry unchanged.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings.Proto {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Advertising {
    internal static readonly object Descriptor;
    static Advertising() {
      Descriptor = null;
    }
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
}

#endregion Designer generated code
