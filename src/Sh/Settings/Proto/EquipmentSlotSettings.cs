/*
 * Declares an empty extension set: the static constructor only sets Descriptor to null, and
 * RegisterAllExtensions adds no entries, so calling it leaves the passed registry unchanged.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings.Proto {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class EquipmentSlotSettings {
    #region Static variables
    internal static readonly object Descriptor;
    #endregion

    static EquipmentSlotSettings() {
      Descriptor = null;
    }

    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
  #endregion
}
