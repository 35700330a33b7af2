/*
 * Holds a static Descriptor slot for the co-op settings messages, which the static constructor
 * sets to null, and an extension registration hook that adds nothing to the registry.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Coop {
    #region Static variables
    internal static readonly object Descriptor;
    #endregion
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static constructor
    static Coop() {
      Descriptor = null;
    }
    #endregion
  }
}

#endregion Designer generated code
