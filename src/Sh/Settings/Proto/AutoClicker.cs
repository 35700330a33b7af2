/*
 * Provides an empty descriptor holder: Descriptor stays null, RegisterAllExtensions adds nothing
 * to the registry, and the static constructor does no work.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings.Proto {
  
  #region Static variables
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class AutoClicker {
    internal static readonly object Descriptor = null;
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    static AutoClicker() {
    }
  }
  #endregion

}

#endregion Designer generated code
