/*
 * Holds a Descriptor that its static constructor sets to null, and an extension registration
 * method that adds nothing.
 */
namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Reward {
    internal static readonly object Descriptor;
    static Reward() {
      Descriptor = null;
    }
    public static void RegisterAllExtensions(global::Google.ProtocolBuffers.ExtensionRegistry registry) {
    }
  }
}
