/*
 * Declares a static holder whose Descriptor is set to null by its static constructor and whose
 * extension registration adds nothing to the registry.
 */
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ClanWarMap {
    #region Static variables
    internal static readonly object Descriptor;
    #endregion
    #region Extension registration
    public static void RegisterAllExtensions(global::Google.ProtocolBuffers.ExtensionRegistry registry) {
    }
    #endregion
    #region Static constructor
    static ClanWarMap() {
      Descriptor = null;
    }
    #endregion
  }
}
