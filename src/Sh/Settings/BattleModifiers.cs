/*
 * Registers eight battle-modifier messages as extensions of BattleModifier, so a BattleModifier
 * parsed with a suitable registry can carry any of them. The static constructor builds one
 * GeneratedExtensionLite per modifier, each on its own field number from 100 to 107 and typed as a
 * message, and stores it in that modifier class's static Ext field. RegisterAllExtensions then
 * adds all eight Ext values to a caller's ExtensionRegistry, the kind of registry that the stream
 * constructors take when parsing.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class BattleModifiers {
    /// <summary>
    /// Set to null in the static constructor. Reading it still triggers that constructor, which
    /// fills in the Ext fields.
    /// </summary>
    internal static readonly object Descriptor;
    /// <summary>
    /// Runs once, before the first use of any static member, so every Ext field below is assigned
    /// before RegisterAllExtensions reads it.
    /// </summary>
    static BattleModifiers() {
      Descriptor = null;
      
      // Field number 100 with a message type gives wire tag 100<<3|2 = 802 for this extension
      // inside BattleModifier. Each later modifier takes the next number, up to 107 (tag 858).
      ConsecutiveWinsDebuffModifier.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.BattleModifier, global::Sh.Settings.ConsecutiveWinsDebuffModifier>(
          "Sh.Settings.ConsecutiveWinsDebuffModifier.ext",
          global::Sh.Settings.BattleModifier.DefaultInstance,
          null, /* No default value for a message. */
          global::Sh.Settings.ConsecutiveWinsDebuffModifier.DefaultInstance,
          null,
          100,
          pbd::FieldType.Message);
      OverrideBattleTimeModifier.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.BattleModifier, global::Sh.Settings.OverrideBattleTimeModifier>(
          "Sh.Settings.OverrideBattleTimeModifier.ext",
          global::Sh.Settings.BattleModifier.DefaultInstance,
          null, /* No default value for a message. */
          global::Sh.Settings.OverrideBattleTimeModifier.DefaultInstance,
          null,
          101,
          pbd::FieldType.Message);
      DamageMultiplierModifier.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.BattleModifier, global::Sh.Settings.DamageMultiplierModifier>(
          "Sh.Settings.DamageMultiplierModifier.ext",
          global::Sh.Settings.BattleModifier.DefaultInstance,
          null, /* No default value for a message. */
          global::Sh.Settings.DamageMultiplierModifier.DefaultInstance,
          null,
          102,
          pbd::FieldType.Message);
      DisableAbilitiesModifier.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.BattleModifier, global::Sh.Settings.DisableAbilitiesModifier>(
          "Sh.Settings.DisableAbilitiesModifier.ext",
          global::Sh.Settings.BattleModifier.DefaultInstance,
          null, /* No default value for a message. */
          global::Sh.Settings.DisableAbilitiesModifier.DefaultInstance,
          null,
          103,
          pbd::FieldType.Message);
      MaxHealthMultiplierModifier.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.BattleModifier, global::Sh.Settings.MaxHealthMultiplierModifier>(
          "Sh.Settings.MaxHealthMultiplierModifier.ext",
          global::Sh.Settings.BattleModifier.DefaultInstance,
          null, /* No default value for a message. */
          global::Sh.Settings.MaxHealthMultiplierModifier.DefaultInstance,
          null,
          104,
          pbd::FieldType.Message);
      ValueMultiplierModifier.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.BattleModifier, global::Sh.Settings.ValueMultiplierModifier>(
          "Sh.Settings.ValueMultiplierModifier.ext",
          global::Sh.Settings.BattleModifier.DefaultInstance,
          null, /* No default value for a message. */
          global::Sh.Settings.ValueMultiplierModifier.DefaultInstance,
          null,
          105,
          pbd::FieldType.Message);
      UnitStatBattleModifier.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.BattleModifier, global::Sh.Settings.UnitStatBattleModifier>(
          "Sh.Settings.UnitStatBattleModifier.ext",
          global::Sh.Settings.BattleModifier.DefaultInstance,
          null, /* No default value for a message. */
          global::Sh.Settings.UnitStatBattleModifier.DefaultInstance,
          null,
          106,
          pbd::FieldType.Message);
      UnitDamageBattleModifier.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.BattleModifier, global::Sh.Settings.UnitDamageBattleModifier>(
          "Sh.Settings.UnitDamageBattleModifier.ext",
          global::Sh.Settings.BattleModifier.DefaultInstance,
          null, /* No default value for a message. */
          global::Sh.Settings.UnitDamageBattleModifier.DefaultInstance,
          null,
          107,
          pbd::FieldType.Message);
    }

    #region Extensions
    /// <summary>
    /// Call this on the registry before parsing a BattleModifier. A registry without these entries
    /// has no mapping from fields 100 to 107 to the modifier types.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.Settings.ConsecutiveWinsDebuffModifier.Ext);
      registry.Add(global::Sh.Settings.OverrideBattleTimeModifier.Ext);
      registry.Add(global::Sh.Settings.DamageMultiplierModifier.Ext);
      registry.Add(global::Sh.Settings.DisableAbilitiesModifier.Ext);
      registry.Add(global::Sh.Settings.MaxHealthMultiplierModifier.Ext);
      registry.Add(global::Sh.Settings.ValueMultiplierModifier.Ext);
      registry.Add(global::Sh.Settings.UnitStatBattleModifier.Ext);
      registry.Add(global::Sh.Settings.UnitDamageBattleModifier.Ext);
    }
    #endregion
  }
}

#endregion Designer generated code
