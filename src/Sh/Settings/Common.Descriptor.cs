/*
 * Exposes a Descriptor field that the static constructor always sets to null, and a
 * RegisterAllExtensions method that registers nothing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Common {
    internal static readonly object Descriptor;
    static Common() {
      Descriptor = null;
    }
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
  
}

#endregion Designer generated code
