/*
 * Declares an Invasion holder whose Descriptor is null and whose extension registration hook has
 * an empty body, so calling it leaves the registry unchanged.
 */
using Google.ProtocolBuffers;
using Sh.Settings;
using Sh.Settings.Proto;
using System.Diagnostics;
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings.Proto
{
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class Invasion {
    #region Static variables
    internal static readonly object Descriptor = null;
    #endregion
    
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
}
