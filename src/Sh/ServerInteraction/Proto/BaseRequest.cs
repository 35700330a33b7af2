/*
 * Holds an extension-registration hook and a Descriptor field. RegisterAllExtensions adds nothing,
 * so calling it leaves the registry unchanged, and the static constructor sets Descriptor to null.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class BaseRequest {
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static readonly object Descriptor;
    #endregion
    #region Descriptor
    static BaseRequest() {
      Descriptor = null;
    }
    #endregion
  }
  
  #endregion Designer generated code
}
