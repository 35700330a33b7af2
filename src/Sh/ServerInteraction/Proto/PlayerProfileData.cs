/*
 * Static holder whose Descriptor is set to null by its static constructor, with an
 * extension-registration hook that registers nothing.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction.Proto {
  #region Static variables
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class PlayerProfileData {
    internal static readonly object Descriptor;
    static PlayerProfileData() {
      Descriptor = null;
    }
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
  #endregion
}
