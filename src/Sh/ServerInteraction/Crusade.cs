/*
 * A static holder whose Descriptor is always null and whose RegisterAllExtensions adds nothing to
 * the given registry.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Crusade {

    #region Extensions
    internal static readonly object Descriptor;
    static Crusade() {
      Descriptor = null;
    }
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
}

#endregion Designer generated code
