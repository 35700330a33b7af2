/*
 * Static holder whose Descriptor is set to null by its static constructor and whose
 * RegisterAllExtensions adds nothing to the registry it is given.
 */
#region Designer generated code
#pragma warning disable 1591, 0612, 612, 3021
using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Animal {
    #region Static variables
    internal static readonly object Descriptor;
    #endregion
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static constructor
    static Animal() {
      Descriptor = null;
    }
    #endregion
  }
}

#pragma warning restore 1591, 0612, 612, 3021
#endregion Designer generated code
