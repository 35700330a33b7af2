/*
 * A descriptor holder with no descriptor: Descriptor is always null and RegisterAllExtensions adds
 * nothing, so reading Descriptor only triggers this static constructor.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class TravelMap {
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Descriptor
    internal static readonly object Descriptor;
    
    static TravelMap() {
      Descriptor = null;
    }
    #endregion
  }
}
