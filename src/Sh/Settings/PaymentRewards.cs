/*
 * Holds a Descriptor that is always null and a RegisterAllExtensions method that adds nothing to
 * the registry it is given.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  
  #region Static variables
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class PaymentRewards {
  
    internal static readonly object Descriptor = null;
    static PaymentRewards() {
    }
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
  #endregion
  
}
