/*
 * Holds a static Descriptor that its static constructor sets to null, and a RegisterAllExtensions
 * method that leaves the given registry unchanged, so no extensions are registered through this
 * class.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction.Proto {
  
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class StoredItem {
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static readonly object Descriptor;
    
    #endregion
    static StoredItem() {
      Descriptor = null;
    }
  }
  #endregion
  
}
