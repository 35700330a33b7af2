/*
 * Holds a Descriptor that the static constructor sets to null and an empty RegisterAllExtensions,
 * so calling it leaves the given registry unchanged.
 */
#region Designer generated code
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ClanWars {
    internal static readonly object Descriptor;
    static ClanWars() {
      Descriptor = null;
    }
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
  
}

#endregion Designer generated code
