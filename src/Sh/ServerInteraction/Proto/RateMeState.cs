/*
 * Static class with a Descriptor field and an extension-registration method that adds nothing to
 * the registry it is given.
 */
using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class RateMeState {
    #region Static variables
    internal static readonly object Descriptor;
    /// <summary>
    /// Runs once before first use and leaves Descriptor null, so any reader of it gets null.
    /// </summary>
    static RateMeState() {
      Descriptor = null;
    }
    #endregion
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
}
