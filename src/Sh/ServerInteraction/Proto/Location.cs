/*
 * Declares the eight message extensions that attach to RoomEntry, one per room kind, and offers a
 * way to register them for parsing. The static constructor builds each Ext object with its own
 * field number, from 100 to 107. RoomEntry's static constructor reads Descriptor, so this
 * constructor has run before any RoomEntry is used. Callers fill an ExtensionRegistry through
 * RegisterAllExtensions and pass that registry to the RoomEntry parsing constructor, which hands
 * it on when it meets fields it does not declare itself.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Location {

    #region Extension registration
    /// <summary>
    /// Adds all eight extensions in field-number order. A registry that lacks one of them gives the
    /// parser no message type to read that field number as, so the registry must be filled before
    /// any RoomEntry is parsed with it.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.ServerInteraction.LivingRoomEntry.Ext);
      registry.Add(global::Sh.ServerInteraction.ProductionRoomEntry.Ext);
      registry.Add(global::Sh.ServerInteraction.TrainingRoomEntry.Ext);
      registry.Add(global::Sh.ServerInteraction.ArsenalRoomEntry.Ext);
      registry.Add(global::Sh.ServerInteraction.WorkshopRoomEntry.Ext);
      registry.Add(global::Sh.ServerInteraction.SpellFactoryRoomEntry.Ext);
      registry.Add(global::Sh.ServerInteraction.SpellUpgradeFactoryRoomEntry.Ext);
      registry.Add(global::Sh.ServerInteraction.GemstoneRoomEntry.Ext);
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Left null. RoomEntry and BuildState read it only to force the static constructor below to
    /// run, so its value carries no meaning.
    /// </summary>
    internal static readonly object Descriptor;
    /// <summary>
    /// Runs once, on the first access to Descriptor. Each extension pairs RoomEntry, as the
    /// containing type, with one message type and one field number. The numbers must stay distinct,
    /// because two extensions sharing a number could not be told apart on the wire. A new room kind
    /// needs both an Ext here and a matching registry.Add above.
    /// </summary>
    static Location() {
      Descriptor = null;
      LivingRoomEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.RoomEntry,global::Sh.ServerInteraction.LivingRoomEntry>("Sh.ServerInteraction.LivingRoomEntry.ext", global::Sh.ServerInteraction.RoomEntry.DefaultInstance, null, global::Sh.ServerInteraction.LivingRoomEntry.DefaultInstance, null, 100, pbd::FieldType.Message);
      ProductionRoomEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.RoomEntry,global::Sh.ServerInteraction.ProductionRoomEntry>("Sh.ServerInteraction.ProductionRoomEntry.ext", global::Sh.ServerInteraction.RoomEntry.DefaultInstance, null, global::Sh.ServerInteraction.ProductionRoomEntry.DefaultInstance, null, 101, pbd::FieldType.Message);
      TrainingRoomEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.RoomEntry,global::Sh.ServerInteraction.TrainingRoomEntry>("Sh.ServerInteraction.TrainingRoomEntry.ext", global::Sh.ServerInteraction.RoomEntry.DefaultInstance, null, global::Sh.ServerInteraction.TrainingRoomEntry.DefaultInstance, null, 102, pbd::FieldType.Message);
      ArsenalRoomEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.RoomEntry,global::Sh.ServerInteraction.ArsenalRoomEntry>("Sh.ServerInteraction.ArsenalRoomEntry.ext", global::Sh.ServerInteraction.RoomEntry.DefaultInstance, null, global::Sh.ServerInteraction.ArsenalRoomEntry.DefaultInstance, null, 103, pbd::FieldType.Message);
      WorkshopRoomEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.RoomEntry,global::Sh.ServerInteraction.WorkshopRoomEntry>("Sh.ServerInteraction.WorkshopRoomEntry.ext", global::Sh.ServerInteraction.RoomEntry.DefaultInstance, null, global::Sh.ServerInteraction.WorkshopRoomEntry.DefaultInstance, null, 104, pbd::FieldType.Message);
      SpellFactoryRoomEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.RoomEntry,global::Sh.ServerInteraction.SpellFactoryRoomEntry>("Sh.ServerInteraction.SpellFactoryRoomEntry.ext", global::Sh.ServerInteraction.RoomEntry.DefaultInstance, null, global::Sh.ServerInteraction.SpellFactoryRoomEntry.DefaultInstance, null, 105, pbd::FieldType.Message);
      SpellUpgradeFactoryRoomEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.RoomEntry,global::Sh.ServerInteraction.SpellUpgradeFactoryRoomEntry>("Sh.ServerInteraction.SpellUpgradeFactoryRoomEntry.ext", global::Sh.ServerInteraction.RoomEntry.DefaultInstance, null, global::Sh.ServerInteraction.SpellUpgradeFactoryRoomEntry.DefaultInstance, null, 106, pbd::FieldType.Message);
      GemstoneRoomEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.RoomEntry,global::Sh.ServerInteraction.GemstoneRoomEntry>("Sh.ServerInteraction.GemstoneRoomEntry.ext", global::Sh.ServerInteraction.RoomEntry.DefaultInstance, null, global::Sh.ServerInteraction.GemstoneRoomEntry.DefaultInstance, null, 107, pbd::FieldType.Message);
    }
    #endregion
    
  }
}
