/*
 * Models where a piece of equipment sits: an optional storage slot index and an optional nested
 * EquippedItem made of a unit id and an equipment type. Presence is tracked two ways, with a flag
 * for the slot index and a null check for the item. WriteTo, CalcSerializedSize, Equals and
 * PrintTo each apply that same test, so absent fields are skipped on the wire and in comparison.
 * The stream constructor reads field 1 as a varint and field 2 as a nested message parsed from
 * EquippedItem's default instance.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EquipmentPlacement : Google.ProtocolBuffers.GeneratedMessageLite<EquipmentPlacement> {
    /// <summary>
    /// The (int?) cast selects the value constructor; a bare (null, null) would also match the
    /// stream constructor and fail to compile as ambiguous.
    /// </summary>
    private static readonly EquipmentPlacement defaultInstance = new EquipmentPlacement((int?) null, null);
    
    private readonly bool hasStorageSlotIndex;
    private readonly int storageSlotIndex_;
    private readonly global::Sh.ServerInteraction.EquipmentPlacement.Types.EquippedItem equippedItem_;
    /// <summary>
    /// A null slot leaves hasStorageSlotIndex false and storageSlotIndex_ at 0, and a null item
    /// makes HasEquippedItem false.
    /// </summary>
    public EquipmentPlacement(int? _storageSlotIndex, global::Sh.ServerInteraction.EquipmentPlacement.Types.EquippedItem _equippedItem) {
      if (_storageSlotIndex != null) {storageSlotIndex_ = (int) _storageSlotIndex;
        hasStorageSlotIndex = true;
      }
      equippedItem_ = _equippedItem;
    }
    
    public EquipmentPlacement(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        switch(tag) {
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // Presence comes from the read's result, so slot 0 on the wire still counts as set and
            // is written back.
            hasStorageSlotIndex = input.ReadInt32(out storageSlotIndex_);
            break;
          }
          case 18: {
            // Tag 18 is field 2 length-delimited (2×8+2), and the item is parsed through
            // EquippedItem's default instance.
            equippedItem_ = input.ReadMessage(global::Sh.ServerInteraction.EquipmentPlacement.Types.EquippedItem.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    static EquipmentPlacement() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new EquipmentPlacement(input, extensionRegistry);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class EquippedItem : Google.ProtocolBuffers.GeneratedMessageLite<EquippedItem> {
        /// <summary>
        /// The default item has unit 0 and UNKNOWN_EQUIPMENT as its type.
        /// </summary>
        private static readonly EquippedItem defaultInstance = new EquippedItem(0, global::Sh.Settings.EquipmentType.UNKNOWN_EQUIPMENT);
        private readonly int unitId_;
        private readonly global::Sh.Settings.EquipmentType equipmentType_;
        private EquippedItem() { }
        
        public EquippedItem(int _unitId, global::Sh.Settings.EquipmentType _equipmentType) { unitId_ = _unitId;
          equipmentType_ = _equipmentType;
        }
        
        public EquippedItem(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            if (tag == 0) {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            switch(tag) {
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              // 8 and 16 are fields 1 and 2, both varints; the enum also travels as a varint.
              case 8: {
                input.ReadInt32(out unitId_);
                break;
              }
              case 16: {
                input.ReadEnum(ref equipmentType_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        static EquippedItem() {
          object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new EquippedItem(input, extensionRegistry);
        }
        
        public static EquippedItem DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override EquippedItem DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int UnitId {
          get { return unitId_; }
        }
        
        public global::Sh.Settings.EquipmentType EquipmentType {
          get { return equipmentType_; }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, unitId_);
          // Both fields are written even when unit is 0, so a default item still has content on
          // the wire.
          output.WriteEnum(2, (int) equipmentType_, equipmentType_);
        }
        
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        
        private int CalcSerializedSize() {
          int _size = 0;
          _size += pb::CodedOutputStream.ComputeInt32Size(1, unitId_);
          // Reads the EquipmentType property, which returns the same field WriteTo writes, so the
          // computed size and the output agree.
          _size += pb::CodedOutputStream.ComputeEnumSize(2, (int) EquipmentType);
          return _size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        public override bool Equals(object obj) {
          EquippedItem other = obj as EquippedItem;
          if (other == null) {
            return false;
          }
          if (unitId_ != other.unitId_) return false;
          if (equipmentType_ != other.equipmentType_) return false;
          
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("unitId", true, unitId_, writer);
          PrintField("equipmentType", true, equipmentType_, writer);
        }
      }
      
    }
    
    public static EquipmentPlacement DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EquipmentPlacement DefaultInstanceForType { get { return DefaultInstance; } }
    public bool HasStorageSlotIndex {
      get { return hasStorageSlotIndex; }
    }
    public int StorageSlotIndex {
      get { return storageSlotIndex_; }
    }
    
    public bool HasEquippedItem {
      get { return equippedItem_ != null; }
    }
    public global::Sh.ServerInteraction.EquipmentPlacement.Types.EquippedItem EquippedItem {
      get { return equippedItem_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The slot is written only when present and the item only when non-null, so a placement with
      // neither serializes to 0 bytes.
      if (hasStorageSlotIndex) {
        output.WriteInt32(1, storageSlotIndex_);
      }
      if (equippedItem_ != null) {
        output.WriteMessage(2, equippedItem_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int _size = 0;
      if (hasStorageSlotIndex) {
        // Slot 4 costs 2 bytes; an item whose unit and type each fit one varint byte has a 4-byte
        // body and adds 1 + 1 + 4 = 6, for 8 bytes in total.
        _size += pb::CodedOutputStream.ComputeInt32Size(1, storageSlotIndex_);
      }
      if (equippedItem_ != null) {
        _size += pb::CodedOutputStream.ComputeMessageSize(2, equippedItem_);
      }
      return _size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      EquipmentPlacement other = obj as EquipmentPlacement;
      if (other == null) {
        return false;
      }
      // Slot values are compared only when both messages have one, so two placements without slots
      // match whatever numbers they hold.
      if (hasStorageSlotIndex != other.hasStorageSlotIndex || (hasStorageSlotIndex && !storageSlotIndex_.Equals(other.storageSlotIndex_))) return false;
      // A null item equals only a null item; otherwise EquippedItem.Equals compares the unit id
      // and the type.
      if (equippedItem_ == null) {
        if (other.equippedItem_ != null) return false;
      } else {
        if (!equippedItem_.Equals(other.equippedItem_)) return false;
      }
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("storageSlotIndex", hasStorageSlotIndex, storageSlotIndex_, writer);
      PrintField("equippedItem", equippedItem_ != null, equippedItem_, writer);
    }
  }
  
}
