/*
 * Defines four protobuf-lite extensions in a static constructor and adds them to an extension
 * registry on request. Three extend ConstellationEffect under field numbers 100, 101 and 102, and
 * one extends ConstellationItem under 100. Sharing number 100 works because the extended message
 * types differ. Calling RegisterAllExtensions first runs the static constructor, so every Ext
 * field is set before it is added.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Hero {
    #region Extensions
    /// <summary>
    /// Set to null; reading it still triggers the static constructor that assigns the Ext fields.
    /// </summary>
    internal static readonly object Descriptor;
    static Hero() {
      Descriptor = null;
      global::Sh.Settings.BattleResourceBonusEffect.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.ConstellationEffect, global::Sh.Settings.BattleResourceBonusEffect>("Sh.Settings.BattleResourceBonusEffect.ext", global::Sh.Settings.ConstellationEffect.DefaultInstance, null, global::Sh.Settings.BattleResourceBonusEffect.DefaultInstance, null, 100, pbd::FieldType.Message);
      global::Sh.Settings.BattleModifierEffect.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.ConstellationEffect, global::Sh.Settings.BattleModifierEffect>("Sh.Settings.BattleModifierEffect.ext", global::Sh.Settings.ConstellationEffect.DefaultInstance, null, global::Sh.Settings.BattleModifierEffect.DefaultInstance, null, 101, pbd::FieldType.Message);
      global::Sh.Settings.ObjectAbilityEffect.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.ConstellationEffect, global::Sh.Settings.ObjectAbilityEffect>("Sh.Settings.ObjectAbilityEffect.ext", global::Sh.Settings.ConstellationEffect.DefaultInstance, null, global::Sh.Settings.ObjectAbilityEffect.DefaultInstance, null, 102, pbd::FieldType.Message);
      global::Sh.Settings.Relic.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.ConstellationItem, global::Sh.Settings.Relic>("Sh.Settings.Relic.ext", global::Sh.Settings.ConstellationItem.DefaultInstance, null, global::Sh.Settings.Relic.DefaultInstance, null, 100, pbd::FieldType.Message);
    }
    /// <summary>
    /// A registry has to receive these before ConstellationEffect or ConstellationItem data is
    /// parsed; without them the parser cannot match these extension field numbers.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.Settings.BattleResourceBonusEffect.Ext);
      registry.Add(global::Sh.Settings.BattleModifierEffect.Ext);
      registry.Add(global::Sh.Settings.ObjectAbilityEffect.Ext);
      registry.Add(global::Sh.Settings.Relic.Ext);
    }
    #endregion
  }
}
