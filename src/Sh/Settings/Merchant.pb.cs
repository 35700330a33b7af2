/*
 * Declares a static holder with an extension-registration hook and a Descriptor field, but no
 * message types, so neither member has anything to act on.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Merchant {
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion

    #region Static variables
    internal static readonly object Descriptor;
    static Merchant() {
      // Descriptor only ever holds null, so reading it serves only to run this static constructor.
      Descriptor = null;
    }
    #endregion

  }
  #region Messages
  #endregion
}

#endregion
#pragma warning restore 1591
