/*
 * Declares the TravelMap holder class, whose internal Descriptor field its static constructor sets
 * to null and whose RegisterAllExtensions method has an empty body.
 */
#pragma warning disable 1591, 0612

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {

  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class TravelMap {
    internal static readonly object Descriptor;
    
    static TravelMap() {
      Descriptor = null;
    }
    
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
  #endregion

}
