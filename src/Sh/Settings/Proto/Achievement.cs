/*
 * Declares a static holder in Sh.Settings.Proto whose type initializer sets Descriptor to null and
 * whose RegisterAllExtensions takes a registry but adds nothing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Achievement {
    #region Static variables
    internal static readonly object Descriptor;
    #endregion
    #region Static constructor
    static Achievement() {
      Descriptor = null;
    }
    #endregion
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
  
}

#endregion Designer generated code
