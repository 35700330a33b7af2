/*
 * Defines the item entry message, which carries one Type value plus extension fields, and the Item
 * class that attaches six entry message types to it as extensions 101 to 106. Item's static
 * constructor builds each extension object and stores it in that type's Ext field. ItemEntry's
 * static constructor reads Item.Descriptor so this setup runs before ItemEntry is used. Writing
 * emits field 1 and then the extensions, and both size and equality include the extension data the
 * base class holds.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Item {
    #region Static variables

    /// <summary>
    /// Always null. Reading it serves only to trigger this class's static constructor.
    /// </summary>
    internal static readonly object Descriptor;

    /// <summary>
    /// Pairs each entry type with a message-typed field number on ItemEntry: EquipmentEntry 101,
    /// ChestEntry 102, CraftPieceEntry 103, EquipmentViewEntry 104, GemstoneItemEntry 105,
    /// RuneEntry 106.
    /// </summary>
    static Item() {
      Descriptor = null;
      global::Sh.Settings.EquipmentEntry.Ext =
        new pb::GeneratedExtensionLite<global::Sh.Settings.ItemEntry, global::Sh.Settings.EquipmentEntry>("Sh.Settings.EquipmentEntry.ext", global::Sh.Settings.ItemEntry.DefaultInstance, null, global::Sh.Settings.EquipmentEntry.DefaultInstance, null, 101, pbd::FieldType.Message);
      global::Sh.Settings.ChestEntry.Ext =
        new pb::GeneratedExtensionLite<global::Sh.Settings.ItemEntry, global::Sh.Settings.ChestEntry>("Sh.Settings.ChestEntry.ext", global::Sh.Settings.ItemEntry.DefaultInstance, null, global::Sh.Settings.ChestEntry.DefaultInstance, null, 102, pbd::FieldType.Message);
      global::Sh.Settings.CraftPieceEntry.Ext =
        new pb::GeneratedExtensionLite<global::Sh.Settings.ItemEntry, global::Sh.Settings.CraftPieceEntry>("Sh.Settings.CraftPieceEntry.ext", global::Sh.Settings.ItemEntry.DefaultInstance, null, global::Sh.Settings.CraftPieceEntry.DefaultInstance, null, 103, pbd::FieldType.Message);
      global::Sh.Settings.EquipmentViewEntry.Ext =
        new pb::GeneratedExtensionLite<global::Sh.Settings.ItemEntry, global::Sh.Settings.EquipmentViewEntry>("Sh.Settings.EquipmentViewEntry.ext", global::Sh.Settings.ItemEntry.DefaultInstance, null, global::Sh.Settings.EquipmentViewEntry.DefaultInstance, null, 104, pbd::FieldType.Message);
      global::Sh.Settings.GemstoneItemEntry.Ext =
        new pb::GeneratedExtensionLite<global::Sh.Settings.ItemEntry, global::Sh.Settings.GemstoneItemEntry>("Sh.Settings.GemstoneItemEntry.ext", global::Sh.Settings.ItemEntry.DefaultInstance, null, global::Sh.Settings.GemstoneItemEntry.DefaultInstance, null, 105, pbd::FieldType.Message);
      global::Sh.Settings.RuneEntry.Ext =
        new pb::GeneratedExtensionLite<global::Sh.Settings.ItemEntry, global::Sh.Settings.RuneEntry>("Sh.Settings.RuneEntry.ext", global::Sh.Settings.ItemEntry.DefaultInstance, null, global::Sh.Settings.RuneEntry.DefaultInstance, null, 106, pbd::FieldType.Message);
    }
    #endregion
    
    #region Extensions
    /// <summary>
    /// Calling this static method first runs Item's static constructor, so all six Ext fields are
    /// assigned before they are added to the registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.Settings.EquipmentEntry.Ext);
      registry.Add(global::Sh.Settings.ChestEntry.Ext);
      registry.Add(global::Sh.Settings.CraftPieceEntry.Ext);
      registry.Add(global::Sh.Settings.EquipmentViewEntry.Ext);
      registry.Add(global::Sh.Settings.GemstoneItemEntry.Ext);
      registry.Add(global::Sh.Settings.RuneEntry.Ext);
    }
    #endregion
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ItemEntry : pb::ExtendableMessageLite<ItemEntry> {
    /// <summary>
    /// Default instance: Type UNKNOWN_ITEM (value 0) and no extensions.
    /// </summary>
    private static readonly ItemEntry defaultInstance = new ItemEntry(Types.Type.UNKNOWN_ITEM);
    private ItemEntry() { }
    
    public ItemEntry(ItemEntry.Types.Type _type) {
      type_ = _type;
      
    }
    /// <summary>
    /// Reads field 1 (tag 8, varint) into type_. Every other non-zero tag, extension fields
    /// included, goes to ParseUnknownField with the given registry.
    /// </summary>
    public ItemEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // Unlike the enum fields in EquipmentTier, the result of ReadEnum is not kept here and
            // there is no has-flag.
            input.ReadEnum(ref type_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static ItemEntry() {
      object.ReferenceEquals(global::Sh.Settings.Item.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ItemEntry(input, extensionRegistry);
    }
    public static ItemEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ItemEntry DefaultInstanceForType {
      get { return defaultInstance; }
    }

    private readonly ItemEntry.Types.Type type_;
    public ItemEntry.Types.Type Type {
      get { return type_; }
    }
    

    /// <summary>
    /// Creates the extension writer, then writes field 1. WriteUntil with 536870912, which is 2^29
    /// and one past the largest allowed field number, then writes every extension, so all
    /// extensions follow field 1 on the wire.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        pb::ExtendableMessageLite<ItemEntry>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteEnum(1, (int) type_, type_);
      extensionWriter.WriteUntil(536870912, output);
    }
    public override int SerializedSize {
      get {
              return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Field 1 is counted even when Type is UNKNOWN_ITEM, matching WriteTo, which writes it
    /// unconditionally. The base class supplies the size of the extension bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      size += ExtensionsSerializedSize;
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      public enum Type {
        UNKNOWN_ITEM = 0,
        EQUIPMENT_ITEM = 1,
        CHEST_ITEM = 2,
        CRAFT_PIECE_ITEM = 3,
        FAKE_TOURNEY_TICKET = 4,
        EQUIPMENT_VIEW_ITEM = 5,
        GEM_STONE_ITEM = 6,
        FAKE_GEM_SCROLL = 7,
        FAKE_GEM_DUST = 8,
        RUNE_ITEM = 9,
        FAKE_PRESENT_ITEM = 10,
        FAKE_RELIC_CARD = 11,
        FAKE_HERO_TOKEN = 12,
      }
    }

    public override int GetHashCode() {
        return 0;
    }
    /// <summary>
    /// Compares type_, then defers to the base class to compare the extension fields.
    /// </summary>
    public override bool Equals(object obj) {
      ItemEntry other = obj as ItemEntry;
      if (other == null)
        return false;
      bool ret = true;
      ret &= type_.Equals(other.type_);
      ret &= base.Equals(other);
      return ret;
    }
    
    /// <summary>
    /// Prints type first, then lets the base class print the extensions.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      base.PrintTo(writer);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
