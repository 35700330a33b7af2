/*
 * Keeps a Descriptor that its static constructor sets to null, and a RegisterAllExtensions method
 * that leaves the given registry unchanged.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  namespace Proto {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Gemstone {
      internal static readonly object Descriptor;
      static Gemstone() {
        Descriptor = null;
      }
      public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      }
    }
  }
}
