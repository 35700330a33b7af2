/*
 * Static holder with a Descriptor field and an extension-registration hook for a
 * Google.ProtocolBuffers ExtensionRegistry.
 */
using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class Portal {
    #region Static variables

    internal static readonly object Descriptor;
    static Portal() {
      Descriptor = null;
    }
    #endregion
    #region Extensions
    /// <summary>
    /// Adds nothing, so the registry passed in is left unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
}
