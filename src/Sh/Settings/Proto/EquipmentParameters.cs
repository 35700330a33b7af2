/*
 * Defines four protocol buffer lite extensions that attach stat, ability, damage and
 * time-reduction entries to ParameterEntry as message-typed fields 101 to 104, and adds them to an
 * extension registry. The static constructor fills each entry type's Ext field.
 * RegisterAllExtensions then hands those same objects to the registry it is given.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings.Proto {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class EquipmentParameters {
    #region Static variables
    /// <summary>
    /// Assigned null in the static constructor and not read in this file.
    /// </summary>
    internal static readonly object Descriptor;
    #endregion
    /// <summary>
    /// Runs before the first call to RegisterAllExtensions, so all four Ext fields are set before
    /// they are added to a registry.
    /// </summary>
    static EquipmentParameters() {
      Descriptor = null;
      // Field number 101 on ParameterEntry carries a StatParameterEntry message; the four numbers
      // 101–104 must stay distinct on ParameterEntry.
      StatParameterEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.ParameterEntry,global::Sh.Settings.StatParameterEntry>(
          "Sh.Settings.StatParameterEntry.ext",
          global::Sh.Settings.ParameterEntry.DefaultInstance,
          null,
          global::Sh.Settings.StatParameterEntry.DefaultInstance,
          null,
          101,
          pbd::FieldType.Message);
      // Same pattern, field 102, AbilityParameterEntry payload.
      AbilityParameterEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.ParameterEntry,global::Sh.Settings.AbilityParameterEntry>(
          "Sh.Settings.AbilityParameterEntry.ext",
          global::Sh.Settings.ParameterEntry.DefaultInstance,
          null,
          global::Sh.Settings.AbilityParameterEntry.DefaultInstance,
          null,
          102,
          pbd::FieldType.Message);
      // Field 103, DamageParameterEntry payload.
      DamageParameterEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.ParameterEntry,global::Sh.Settings.DamageParameterEntry>(
          "Sh.Settings.DamageParameterEntry.ext",
          global::Sh.Settings.ParameterEntry.DefaultInstance,
          null,
          global::Sh.Settings.DamageParameterEntry.DefaultInstance,
          null,
          103,
          pbd::FieldType.Message);
      // Field 104, TimeReductionParameterEntry payload.
      TimeReductionParameterEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.ParameterEntry,global::Sh.Settings.TimeReductionParameterEntry>(
          "Sh.Settings.TimeReductionParameterEntry.ext",
          global::Sh.Settings.ParameterEntry.DefaultInstance,
          null,
          global::Sh.Settings.TimeReductionParameterEntry.DefaultInstance,
          null,
          104,
          pbd::FieldType.Message);
    }
    /// <summary>
    /// A registry given to parsing lets fields 101–104 be read as typed extensions; unregistered
    /// ones stay unknown fields.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.Settings.StatParameterEntry.Ext);
      registry.Add(global::Sh.Settings.AbilityParameterEntry.Ext);
      registry.Add(global::Sh.Settings.DamageParameterEntry.Ext);
      registry.Add(global::Sh.Settings.TimeReductionParameterEntry.Ext);
    }
  }
}

#endregion Designer generated code
