/*
 * Declares the AdminMessage holder class, whose extension registration adds nothing and whose
 * Descriptor field stays null.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class AdminMessage {
    #region Extension registration
    /// <summary>
    /// The empty body means this call has no effect on the registry passed in.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static readonly object Descriptor;
    /// <summary>
    /// The only assignment is null, so Descriptor is null for every reader.
    /// </summary>
    static AdminMessage() {
      Descriptor = null;
    }
    #endregion
  }
  
}

#endregion Designer generated code
