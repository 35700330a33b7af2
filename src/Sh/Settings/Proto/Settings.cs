/*
 * Exposes a Descriptor that is always null and an extension registration that adds nothing;
 * reading either only triggers this type's static initialization.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Settings {
    #region Static variables
    internal static readonly object Descriptor;
    #endregion
    static Settings() {
      Descriptor = null;
    }
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
}

#endregion Designer generated code
