/*
 * Declares a static protocol buffers settings holder whose descriptor is always null and whose
 * extension registration adds nothing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings.Proto {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class GlobalSettings {
    #region Static variables
    internal static readonly object Descriptor;
    #endregion
    static GlobalSettings() {
      // The field is readonly, so it stays null for the program's lifetime.
      Descriptor = null;
    }
    #region Extensions
    /// <summary>
    /// Leaves the registry unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
}

#pragma warning restore 1591, 0612, 3021
#endregion Designer generated code
