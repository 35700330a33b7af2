/*
 * Declares the Proto.Present holder that PresentGroup and PresentSettings touch in their static
 * constructors; its Descriptor is null and RegisterAllExtensions registers nothing.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings.Proto {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Present {
    #region Static variables
    internal static readonly object Descriptor;
    #endregion
    static Present() {
      Descriptor = null;
    }
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
  #endregion
}
