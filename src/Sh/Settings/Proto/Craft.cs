// Generated-style descriptor holder written from its callers: message static constructors touch Descriptor.
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Craft {
    /// <summary>
    /// Always null; reading it runs this class's static initialization first.
    /// </summary>
    internal static readonly object Descriptor;

    static Craft() {
      Descriptor = null;
    }

    /// <summary>
    /// No extensions are declared here, so the registry is left unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
}
