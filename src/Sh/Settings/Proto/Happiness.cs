/*
 * Holds a static descriptor that the static constructor sets to null, and an extension
 * registration method that adds nothing to the registry it is given.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class Happiness {
    internal static readonly object Descriptor;

    static Happiness() {
      Descriptor = null;
    }

    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
}
#endregion Designer generated code
