/*
 * Holds a static descriptor slot and an extension-registration hook for the settings messages; the
 * descriptor is set to null and registration adds no extensions.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using Sh.Settings;
namespace Sh.Settings.Proto {
  
  #region Extensions
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Rune {
    internal static readonly object Descriptor;
    static Rune() {
      Descriptor = null;
    }
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
  #endregion
  
}

#endregion Designer generated code
