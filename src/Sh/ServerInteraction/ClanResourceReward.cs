/*
 * Holds the Descriptor field, set to null, and an empty RegisterAllExtensions, so calling it adds
 * nothing to the given registry.
 */
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ClanResourceReward {
    #region Static variables
    internal static readonly object Descriptor;
    #endregion

    static ClanResourceReward() {
      Descriptor = null;
    }

    #region Extensions
    public static void RegisterAllExtensions(Google.ProtocolBuffers.ExtensionRegistry registry) {
    }
    #endregion
  }
}
