/*
 * Declares a static partial holder class Wish with a Descriptor field that this file never assigns
 * and an empty RegisterAllExtensions; it defines no message types.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class Wish {
    #region Static variables
    internal static readonly object Descriptor;/* Empty descriptor */

    #endregion
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
  
}
#endregion Designer generated code
