/*
 * Holds a Descriptor that is left null and an extension registration method with an empty body; it
 * declares no messages of its own.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Resource {
    #region Static variables
    internal static readonly object Descriptor;
    #endregion
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    static Resource() {
      Descriptor = null;
    }
  }
}
#endregion Designer generated code
