/*
 * Static holder with no messages of its own: RegisterAllExtensions has an empty body, and the
 * internal Descriptor field is set to null once.
 */
#pragma warning disable 1591, 0612, 0618, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ChestRewardInfo {
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static readonly object Descriptor = null;
    #endregion
  }

  #endregion Designer generated code
}
