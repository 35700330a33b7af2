/*
 * Declares seven message-typed extensions of Room, one for each article kind, and adds them all to
 * an extension registry in a single call. The static constructor builds each extension object and
 * stores it in the matching article class's Ext field. Calling RegisterAllExtensions first runs
 * that static constructor, so the fields are set before they are added. A registry filled this way
 * lets a parse of Room data map these field numbers to their article types.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Sh.Settings.Proto {
  #region Descriptor
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Room {
    #region Extensions
    internal static readonly object Descriptor;
    /// <summary>
    /// Each extension is keyed by its full name and its field number on Room. The numbers are 100,
    /// 101 and 102, then 106 to 109, so 103 to 105 are not assigned here. Every one is of message
    /// type, with the article's default instance as its template.
    /// </summary>
    static Room() {
      Descriptor = null;
      ProductionArticle.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Room, global::Sh.Settings.ProductionArticle>("Sh.Settings.ProductionArticle.ext", global::Sh.Settings.Room.DefaultInstance, null, ProductionArticle.DefaultInstance, null, 100, pbd::FieldType.Message);
      StorageArticle.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Room, global::Sh.Settings.StorageArticle>("Sh.Settings.StorageArticle.ext", global::Sh.Settings.Room.DefaultInstance, null, StorageArticle.DefaultInstance, null, 101, pbd::FieldType.Message);
      LivingRoomArticle.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Room, global::Sh.Settings.LivingRoomArticle>("Sh.Settings.LivingRoomArticle.ext", global::Sh.Settings.Room.DefaultInstance, null, LivingRoomArticle.DefaultInstance, null, 102, pbd::FieldType.Message);
      TrainingRoomArticle.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Room, global::Sh.Settings.TrainingRoomArticle>("Sh.Settings.TrainingRoomArticle.ext", global::Sh.Settings.Room.DefaultInstance, null, TrainingRoomArticle.DefaultInstance, null, 106, pbd::FieldType.Message);
      ThroneRoomArticle.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Room, global::Sh.Settings.ThroneRoomArticle>("Sh.Settings.ThroneRoomArticle.ext", global::Sh.Settings.Room.DefaultInstance, null, ThroneRoomArticle.DefaultInstance, null, 107, pbd::FieldType.Message);
      ArsenalRoomArticle.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Room, global::Sh.Settings.ArsenalRoomArticle>("Sh.Settings.ArsenalRoomArticle.ext", global::Sh.Settings.Room.DefaultInstance, null, ArsenalRoomArticle.DefaultInstance, null, 108, pbd::FieldType.Message);
      SpellFactoryArticle.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Room, global::Sh.Settings.SpellFactoryArticle>("Sh.Settings.SpellFactoryArticle.ext", global::Sh.Settings.Room.DefaultInstance, null, SpellFactoryArticle.DefaultInstance, null, 109, pbd::FieldType.Message);
    }
    /// <summary>
    /// Adds the seven extensions in the order they were built. Pass the registry used for parsing
    /// Room data so that fields 100 to 109 above are known. Any call into this class guarantees the
    /// static constructor has already set every Ext field.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(ProductionArticle.Ext);
      registry.Add(StorageArticle.Ext);
      registry.Add(LivingRoomArticle.Ext);
      registry.Add(TrainingRoomArticle.Ext);
      registry.Add(ThroneRoomArticle.Ext);
      registry.Add(ArsenalRoomArticle.Ext);
      registry.Add(SpellFactoryArticle.Ext);
    }
    #endregion
  }
  #endregion
}
