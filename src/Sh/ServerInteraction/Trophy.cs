/*
 * Holds the extension that lets a TrophyEntry carry a TourneySeasonTrophyEntry message at field
 * number 100. It also adds that extension to an ExtensionRegistry so that parsing can map the
 * field.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Static variables
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Trophy {
    #region Extensions
    internal static readonly object Descriptor;
    /// <summary>
    /// Ext is assigned only here. The message types read Descriptor in their own static
    /// constructors so that this runs before they are used.
    /// </summary>
    static Trophy() {
      Descriptor = null;
      TourneySeasonTrophyEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.TrophyEntry, global::Sh.ServerInteraction.TourneySeasonTrophyEntry>("Sh.ServerInteraction.TourneySeasonTrophyEntry.ext", global::Sh.ServerInteraction.TrophyEntry.DefaultInstance, (global::Sh.ServerInteraction.TourneySeasonTrophyEntry) null, global::Sh.ServerInteraction.TourneySeasonTrophyEntry.DefaultInstance, (pb::IEnumLiteMap) null, 100, pbd::FieldType.Message);
    }
    
    /// <summary>
    /// Call this on the registry used to parse TrophyEntry data; without the call the registry
    /// holds no entry for field 100.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.ServerInteraction.TourneySeasonTrophyEntry.Ext);
    }
    #endregion

  }

  #endregion
}

#endregion Designer generated code
