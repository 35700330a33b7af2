/*
 * Registers the typed payloads that can travel inside a BaseAction message as protocol buffer
 * extensions. The static constructor builds one GeneratedExtensionLite per action type and stores
 * it in that type's static Ext field, each under its own field number. RegisterAllExtensions then
 * adds every one of those objects to a caller's ExtensionRegistry. A BaseAction parsed with that
 * registry can return the payload under each number as the matching action message instead of an
 * unrecognised field. Calling RegisterAllExtensions runs the static constructor first, so the Ext
 * fields it reads are already set.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Battle {
    /// <summary>
    /// Nothing here assigns this field, so it stays null. Because the class declares a static
    /// constructor explicitly, any reference to this field is enough to run that constructor first.
    /// </summary>
    internal static readonly object Descriptor;
    #region Extensions
    /// <summary>
    /// Runs once, before the first use of any static member of Battle. Each extension is tied to
    /// BaseAction, whose default instance identifies the containing message. It is also tied to the
    /// payload's DefaultInstance, which the library uses as the prototype for building a payload
    /// when parsing. The string is the extension's full name, and the integer is the field number
    /// it occupies inside BaseAction.
    /// </summary>
    static Battle() {
      // Field 101 holds a UnitCreateAction as a length-delimited message. Its tag is (101 << 3) |
      // 2 = 810, which exceeds 127 and so is encoded as a two-byte varint.
      UnitCreateAction.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.UnitCreateAction>(
          "Sh.ServerInteraction.UnitCreateAction.ext",
          global::Sh.ServerInteraction.BaseAction.DefaultInstance,
          null,
          global::Sh.ServerInteraction.UnitCreateAction.DefaultInstance,
          null,
          101,
          pbd::FieldType.Message);
      MoveBeginAction.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.MoveBeginAction>(
          "Sh.ServerInteraction.MoveBeginAction.ext",
          global::Sh.ServerInteraction.BaseAction.DefaultInstance,
          null,
          global::Sh.ServerInteraction.MoveBeginAction.DefaultInstance,
          null,
          102,
          pbd::FieldType.Message);
      MoveDoneAction.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.MoveDoneAction>(
          "Sh.ServerInteraction.MoveDoneAction.ext",
          global::Sh.ServerInteraction.BaseAction.DefaultInstance,
          null,
          global::Sh.ServerInteraction.MoveDoneAction.DefaultInstance,
          null,
          103,
          pbd::FieldType.Message);
      UseAbilityAction.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.UseAbilityAction>(
          "Sh.ServerInteraction.UseAbilityAction.ext",
          global::Sh.ServerInteraction.BaseAction.DefaultInstance,
          null,
          global::Sh.ServerInteraction.UseAbilityAction.DefaultInstance,
          null,
          104,
          pbd::FieldType.Message);
      AbilityResultAction.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.AbilityResultAction>(
          "Sh.ServerInteraction.AbilityResultAction.ext",
          global::Sh.ServerInteraction.BaseAction.DefaultInstance,
          null,
          global::Sh.ServerInteraction.AbilityResultAction.DefaultInstance,
          null,
          105,
          pbd::FieldType.Message);
      // Declared sixth yet numbered 112. Registration and parsing match payloads by number, so the
      // order of these statements has no effect on the encoding.
      AbilityResultEndAction.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.AbilityResultEndAction>(
          "Sh.ServerInteraction.AbilityResultEndAction.ext",
          global::Sh.ServerInteraction.BaseAction.DefaultInstance,
          null,
          global::Sh.ServerInteraction.AbilityResultEndAction.DefaultInstance,
          null,
          112,
          pbd::FieldType.Message);
      BuffAbilityAction.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.BuffAbilityAction>(
          "Sh.ServerInteraction.BuffAbilityAction.ext",
          global::Sh.ServerInteraction.BaseAction.DefaultInstance,
          null,
          global::Sh.ServerInteraction.BuffAbilityAction.DefaultInstance,
          null,
          107,
          pbd::FieldType.Message);
      AbilityResultBeginAction.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.AbilityResultBeginAction>(
          "Sh.ServerInteraction.AbilityResultBeginAction.ext",
          global::Sh.ServerInteraction.BaseAction.DefaultInstance,
          null,
          global::Sh.ServerInteraction.AbilityResultBeginAction.DefaultInstance,
          null,
          108,
          pbd::FieldType.Message);
      ChangeZoneAction.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.ChangeZoneAction>(
          "Sh.ServerInteraction.ChangeZoneAction.ext",
          global::Sh.ServerInteraction.BaseAction.DefaultInstance,
          null,
          global::Sh.ServerInteraction.ChangeZoneAction.DefaultInstance,
          null,
          110,
          pbd::FieldType.Message);
      DropAbilityAction.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.DropAbilityAction>(
          "Sh.ServerInteraction.DropAbilityAction.ext",
          global::Sh.ServerInteraction.BaseAction.DefaultInstance,
          null,
          global::Sh.ServerInteraction.DropAbilityAction.DefaultInstance,
          null,
          111,
          pbd::FieldType.Message);
      SetGlobalDebuffAction.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.SetGlobalDebuffAction>(
          "Sh.ServerInteraction.SetGlobalDebuffAction.ext",
          global::Sh.ServerInteraction.BaseAction.DefaultInstance,
          null,
          global::Sh.ServerInteraction.SetGlobalDebuffAction.DefaultInstance,
          null,
          113,
          pbd::FieldType.Message);
      UnitMaxHealthChangedAction.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.UnitMaxHealthChangedAction>(
          "Sh.ServerInteraction.UnitMaxHealthChangedAction.ext",
          global::Sh.ServerInteraction.BaseAction.DefaultInstance,
          null,
          global::Sh.ServerInteraction.UnitMaxHealthChangedAction.DefaultInstance,
          null,
          114,
          pbd::FieldType.Message);
      ShowCustomEffectAction.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.ShowCustomEffectAction>(
          "Sh.ServerInteraction.ShowCustomEffectAction.ext",
          global::Sh.ServerInteraction.BaseAction.DefaultInstance,
          null,
          global::Sh.ServerInteraction.ShowCustomEffectAction.DefaultInstance,
          null,
          115,
          pbd::FieldType.Message);
      StartTimerAction.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.StartTimerAction>(
          "Sh.ServerInteraction.StartTimerAction.ext",
          global::Sh.ServerInteraction.BaseAction.DefaultInstance,
          null,
          global::Sh.ServerInteraction.StartTimerAction.DefaultInstance,
          null,
          116,
          pbd::FieldType.Message);
      SetupWavesAction.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.SetupWavesAction>(
          "Sh.ServerInteraction.SetupWavesAction.ext",
          global::Sh.ServerInteraction.BaseAction.DefaultInstance,
          null,
          global::Sh.ServerInteraction.SetupWavesAction.DefaultInstance,
          null,
          117,
          pbd::FieldType.Message);
      BattleResultAction.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.BattleResultAction>(
          "Sh.ServerInteraction.BattleResultAction.ext",
          global::Sh.ServerInteraction.BaseAction.DefaultInstance,
          null,
          global::Sh.ServerInteraction.BattleResultAction.DefaultInstance,
          null,
          118,
          pbd::FieldType.Message);
      // 119 is the highest number used here. A new action needs a number not already taken,
      // because two BaseAction extensions sharing a number would produce identical tags on the
      // wire.
      IncreaseWaveNumAction.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.IncreaseWaveNumAction>(
          "Sh.ServerInteraction.IncreaseWaveNumAction.ext",
          global::Sh.ServerInteraction.BaseAction.DefaultInstance,
          null,
          global::Sh.ServerInteraction.IncreaseWaveNumAction.DefaultInstance,
          null,
          119,
          pbd::FieldType.Message);
    }
    /// <summary>
    /// Adds each of the 17 Ext objects to the registry that a BaseAction parser will consult. An
    /// action type created above but left out of this list would not be recognised as that action
    /// when parsing with this registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      // Every Ext read here is non-null, because invoking this static method has already run
      // Battle's static constructor.
      registry.Add(global::Sh.ServerInteraction.UnitCreateAction.Ext);
      registry.Add(global::Sh.ServerInteraction.MoveBeginAction.Ext);
      registry.Add(global::Sh.ServerInteraction.MoveDoneAction.Ext);
      registry.Add(global::Sh.ServerInteraction.UseAbilityAction.Ext);
      registry.Add(global::Sh.ServerInteraction.AbilityResultAction.Ext);
      registry.Add(global::Sh.ServerInteraction.AbilityResultEndAction.Ext);
      registry.Add(global::Sh.ServerInteraction.BuffAbilityAction.Ext);
      registry.Add(global::Sh.ServerInteraction.AbilityResultBeginAction.Ext);
      registry.Add(global::Sh.ServerInteraction.ChangeZoneAction.Ext);
      registry.Add(global::Sh.ServerInteraction.DropAbilityAction.Ext);
      registry.Add(global::Sh.ServerInteraction.SetGlobalDebuffAction.Ext);
      registry.Add(global::Sh.ServerInteraction.UnitMaxHealthChangedAction.Ext);
      registry.Add(global::Sh.ServerInteraction.ShowCustomEffectAction.Ext);
      registry.Add(global::Sh.ServerInteraction.StartTimerAction.Ext);
      registry.Add(global::Sh.ServerInteraction.SetupWavesAction.Ext);
      registry.Add(global::Sh.ServerInteraction.BattleResultAction.Ext);
      registry.Add(global::Sh.ServerInteraction.IncreaseWaveNumAction.Ext);
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
