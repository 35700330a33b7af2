/*
 * Declares the Achievement holder class, whose extension registration does nothing and whose
 * Descriptor is always null.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  namespace Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class Achievement {
    #region Extension registration
    /// <summary>
    /// The body is empty, so registering with any registry leaves it unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static readonly object Descriptor;
    /// <summary>
    /// The static constructor assigns null, so any reader of Descriptor gets null.
    /// </summary>
    static Achievement() {
      Descriptor = null;
    }
    #endregion
  }
  }
  
}

#endregion Designer generated code
