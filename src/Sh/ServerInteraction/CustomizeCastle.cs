/*
 * Holds a Descriptor object that the static constructor sets to null, and an extension
 * registration method that adds nothing to the registry.
 */
using System.Diagnostics;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CustomizeCastle {
    #region Extensions
    #region Static variables
    internal static readonly object Descriptor;
    #endregion

    static CustomizeCastle() {
      Descriptor = null;
    }

    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion

  }
} 
