/*
 * Builds the extension objects that let a Trigger message carry one of several event-specific
 * payload messages, and makes them available for registration. The static constructor creates one
 * GeneratedExtensionLite per payload type. It stores each one in that type's static Ext field,
 * keyed by an extension field number on Trigger. The message classes read Descriptor from their
 * own static constructors, which forces this constructor to run before any Ext field is needed.
 * RegisterAllExtensions then adds the Ext fields to an ExtensionRegistry, and a caller passes that
 * registry to the parsing constructors so extension fields are read as typed messages.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using st = global::System.Text;
using sys = global::System;
namespace Sh.Settings.Proto {
  #region Extensions
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Trigger {
    /// <summary>
    /// Always null; it exists only so that reading it runs the static constructor below, which the
    /// message classes rely on to get their Ext fields assigned.
    /// </summary>
    internal static readonly object Descriptor;

    /// <summary>
    /// Runs once, on first use of this class. Each extension takes Trigger.DefaultInstance as its
    /// containing type and the payload's DefaultInstance as its message. Those defaults come from
    /// static field initializers, which C# runs before a type's static constructor body. So they
    /// are already set even when a payload's static constructor is what started this one.
    /// </summary>
    static Trigger() {
      Descriptor = null;
      // The number passed here (102) must stay equal to TriggerBattleEnd.ExtFieldNumber. Likewise
      // 103 and 104 below must match TriggerConstructionComplete and TriggerInvasionEvent, so that
      // writing and reading use the same field.
      global::Sh.Settings.TriggerBattleEnd.Ext =
          new pb::GeneratedExtensionLite<global::Sh.Settings.Trigger, global::Sh.Settings.TriggerBattleEnd>(
            "Sh.Settings.TriggerBattleEnd.ext",
            global::Sh.Settings.Trigger.DefaultInstance,
            null,
            global::Sh.Settings.TriggerBattleEnd.DefaultInstance,
            null,
            102,
            pbd::FieldType.Message);
      global::Sh.Settings.TriggerConstructionComplete.Ext =
          new pb::GeneratedExtensionLite<global::Sh.Settings.Trigger, global::Sh.Settings.TriggerConstructionComplete>(
            "Sh.Settings.TriggerConstructionComplete.ext",
            global::Sh.Settings.Trigger.DefaultInstance,
            null,
            global::Sh.Settings.TriggerConstructionComplete.DefaultInstance,
            null,
            103,
            pbd::FieldType.Message);
      global::Sh.Settings.TriggerInvasionEvent.Ext =
          new pb::GeneratedExtensionLite<global::Sh.Settings.Trigger, global::Sh.Settings.TriggerInvasionEvent>(
            "Sh.Settings.TriggerInvasionEvent.ext",
            global::Sh.Settings.Trigger.DefaultInstance,
            null,
            global::Sh.Settings.TriggerInvasionEvent.DefaultInstance,
            null,
            104,
            pbd::FieldType.Message);
      global::Sh.Settings.TriggerAnyAvailablePve.Ext =
          new pb::GeneratedExtensionLite<global::Sh.Settings.Trigger, global::Sh.Settings.TriggerAnyAvailablePve>(
            "Sh.Settings.TriggerAnyAvailablePve.ext",
            global::Sh.Settings.Trigger.DefaultInstance,
            null,
            global::Sh.Settings.TriggerAnyAvailablePve.DefaultInstance,
            null,
            106,
            pbd::FieldType.Message);
      global::Sh.Settings.TriggerStartFestival.Ext =
          new pb::GeneratedExtensionLite<global::Sh.Settings.Trigger, global::Sh.Settings.TriggerStartFestival>(
            "Sh.Settings.TriggerStartFestival.ext",
            global::Sh.Settings.Trigger.DefaultInstance,
            null,
            global::Sh.Settings.TriggerStartFestival.DefaultInstance,
            null,
            107,
            pbd::FieldType.Message);
      global::Sh.Settings.TriggerFestivalZoneEventStarted.Ext =
          new pb::GeneratedExtensionLite<global::Sh.Settings.Trigger, global::Sh.Settings.TriggerFestivalZoneEventStarted>(
            "Sh.Settings.TriggerFestivalZoneEventStarted.ext",
            global::Sh.Settings.Trigger.DefaultInstance,
            null,
            global::Sh.Settings.TriggerFestivalZoneEventStarted.DefaultInstance,
            null,
            108,
            pbd::FieldType.Message);
      global::Sh.Settings.TriggerGlobalProgressCompleted.Ext =
          new pb::GeneratedExtensionLite<global::Sh.Settings.Trigger, global::Sh.Settings.TriggerGlobalProgressCompleted>(
            "Sh.Settings.TriggerGlobalProgressCompleted.ext",
            global::Sh.Settings.Trigger.DefaultInstance,
            null,
            global::Sh.Settings.TriggerGlobalProgressCompleted.DefaultInstance,
            null,
            109,
            pbd::FieldType.Message);
      global::Sh.Settings.TriggerCastleCustomizeApplied.Ext =
          new pb::GeneratedExtensionLite<global::Sh.Settings.Trigger, global::Sh.Settings.TriggerCastleCustomizeApplied>(
            "Sh.Settings.TriggerCastleCustomizeApplied.ext",
            global::Sh.Settings.Trigger.DefaultInstance,
            null,
            global::Sh.Settings.TriggerCastleCustomizeApplied.DefaultInstance,
            null,
            110,
            pbd::FieldType.Message);
    }

    #region Extension registration
    /// <summary>
    /// Calling this method first runs the static constructor, so the Ext fields assigned there are
    /// set before they are added; the registry must then be handed to parsing for the extensions to
    /// be recognised.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.Settings.TriggerSeasonEventStarted.Ext);
      registry.Add(global::Sh.Settings.TriggerBattleEnd.Ext);
      registry.Add(global::Sh.Settings.TriggerConstructionComplete.Ext);
      registry.Add(global::Sh.Settings.TriggerInvasionEvent.Ext);
      registry.Add(global::Sh.Settings.TriggerAnyAvailablePve.Ext);
      registry.Add(global::Sh.Settings.TriggerStartFestival.Ext);
      registry.Add(global::Sh.Settings.TriggerFestivalZoneEventStarted.Ext);
      registry.Add(global::Sh.Settings.TriggerGlobalProgressCompleted.Ext);
      registry.Add(global::Sh.Settings.TriggerCastleCustomizeApplied.Ext);
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
