/*
 * Exposes a Descriptor that is set to null and a RegisterAllExtensions method that adds nothing to
 * the registry.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class FriendsGifts {
    internal static readonly object Descriptor;
    static FriendsGifts() {
      Descriptor = null;
    }
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
}
