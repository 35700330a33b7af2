/*
 * Static holder with a Descriptor field that its static constructor sets to null, plus a
 * RegisterAllExtensions method whose empty body adds nothing to the registry.
 */
using pb = global::Google.ProtocolBuffers;
#region Designer generated code
namespace Sh.Settings.Proto {
  #region Messages
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class AdvertisingSettings {
    internal static readonly object Descriptor;
    static AdvertisingSettings() {
      Descriptor = null;
    }
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
  #endregion Messages
}

#endregion Designer generated code
