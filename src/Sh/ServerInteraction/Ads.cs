/*
 * Descriptor stays null. AdsEntry, AdsState and WatchPeriod read it in their static constructors,
 * which makes this class initialize first. RegisterAllExtensions adds nothing.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  #region Static variables
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Ads {
    internal static readonly object Descriptor;
    static Ads() {
      Descriptor = null;
    }
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
  #endregion
}
