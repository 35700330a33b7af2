/*
 * Provides a static holder for the Quest protobuf file: its static constructor sets Descriptor to
 * null, and RegisterAllExtensions registers no extensions.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Quest {
    /// <summary>
    /// Readonly and assigned null by the static constructor, so it stays null for the life of the
    /// type.
    /// </summary>
    internal static readonly object Descriptor;
    static Quest() {
      Descriptor = null;
    }
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
  #region Messages
  #endregion
  
}

#endregion Designer generated code
