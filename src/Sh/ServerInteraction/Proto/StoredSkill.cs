/*
 * Static holder for a protocol-buffer descriptor, which its static constructor sets to null, plus
 * an extension-registration hook that registers nothing.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class StoredSkill {
    #region Static variables
    internal static readonly object Descriptor;

    static StoredSkill() {
      Descriptor = null;
    }
    #endregion
		
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
}
