/*
 * Declares a static holder whose Descriptor stays null and whose RegisterAllExtensions adds
 * nothing to the registry, so referencing it only runs its static constructor.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings.Proto {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class PremiumAccount {
    #region Static variables
    internal static readonly object Descriptor;
    #endregion
    static PremiumAccount() {
      Descriptor = null;
    }
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
  #endregion
}
