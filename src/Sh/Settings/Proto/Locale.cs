/*
 * Holds a protocol buffer definition with no messages or services, leaving only an empty
 * extension-registration method and a descriptor field.
 */
#pragma warning disable 1591, 0679, 1573, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings.Proto {
  #region Messages
  
  #endregion
  
  #region Services
  #endregion
  
  #region Descriptor
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Locale {
    
    #region Extension registration
    /// <summary>
    /// Adds nothing to the given registry, so calling it has no effect.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Nothing in this class assigns it, so it stays null.
    /// </summary>
    internal static readonly object Descriptor;
    #endregion
  }
  #endregion
  
}

#endregion Designer generated code
