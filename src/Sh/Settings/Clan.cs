/*
 * Static holder for the Clan proto file, with an extension-registration hook that registers
 * nothing.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings {

  #region Static variables
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Clan {
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Left null, so nothing here describes the file's messages.
    /// </summary>
    internal static readonly object Descriptor = null;
    #endregion
  }
  #endregion
}

#endregion Designer generated code
