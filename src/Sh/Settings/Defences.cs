/*
 * Holds a null Descriptor and an empty RegisterAllExtensions, so registering this holder adds
 * nothing to a registry.
 */
using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Defences {
    internal static readonly object Descriptor;
    static Defences() {
      Descriptor = null;
    }

    #region Extensions

    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
}
