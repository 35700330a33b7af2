/*
 * Declares a static holder for descriptor state: its type initializer sets Descriptor to null, and
 * RegisterAllExtensions takes an extension registry but adds nothing to it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ABTests {
    
    #region Static variables
    internal static readonly object Descriptor; 
    #endregion
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static constructor
    static ABTests() {
      Descriptor = null;
    }
    #endregion
  }
}
#endregion Designer generated code
