/*
 * Defines three message extensions of AssistantRestriction, with field numbers 101, 102 and 103,
 * whose values are the TriggeredTime, ShownTime and ShownCount messages. The static constructor
 * fills each Ext field before any member of this class can run, so RegisterAllExtensions always
 * adds fully built entries. A parse that is given the resulting registry can match these field
 * numbers to their message types.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class TutorialAssistant {
    
    #region Extension registration
    internal static readonly object Descriptor;
    static TutorialAssistant() {
      Descriptor = null;
      // Each extension is singular, is typed as FieldType.Message, and uses its value type's
      // default instance as its default.
      AssistantRestrictionTriggeredTime.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.AssistantRestriction,global::Sh.Settings.AssistantRestrictionTriggeredTime>("Sh.Settings.AssistantRestrictionTriggeredTime.ext", global::Sh.Settings.AssistantRestriction.DefaultInstance, null /* singular */, global::Sh.Settings.AssistantRestrictionTriggeredTime.DefaultInstance, null, 101, pbd::FieldType.Message);
      AssistantRestrictionShownTime.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.AssistantRestriction,global::Sh.Settings.AssistantRestrictionShownTime>("Sh.Settings.AssistantRestrictionShownTime.ext", global::Sh.Settings.AssistantRestriction.DefaultInstance, null /* singular */, global::Sh.Settings.AssistantRestrictionShownTime.DefaultInstance, null, 102, pbd::FieldType.Message);
      AssistantRestrictionShownCount.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.AssistantRestriction,global::Sh.Settings.AssistantRestrictionShownCount>("Sh.Settings.AssistantRestrictionShownCount.ext", global::Sh.Settings.AssistantRestriction.DefaultInstance, null /* singular */, global::Sh.Settings.AssistantRestrictionShownCount.DefaultInstance, null, 103, pbd::FieldType.Message);
    }
    /// <summary>
    /// Adds all three extensions to the caller's registry, so that registry must be passed in when
    /// parsing AssistantRestriction for these fields to be recognised.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(AssistantRestrictionTriggeredTime.Ext);
      registry.Add(AssistantRestrictionShownTime.Ext);
      registry.Add(AssistantRestrictionShownCount.Ext);
    }
    #endregion
  }
}
