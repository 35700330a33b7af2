/*
 * Static holder with an empty RegisterAllExtensions and a Descriptor field that stays null; other
 * types can read Descriptor to run this class's static initialization.
 */
#pragma warning disable 1591, 0612, 0618, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class BreedingSettings {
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
