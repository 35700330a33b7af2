/*
 * An immutable protobuf message that pairs an integer slot id (field 1) with an optional nested
 * gemstone entry (field 2). Instances are built either directly from the two values or by reading
 * a coded input stream tag by tag. Writing and size calculation emit the same two fields in
 * field-number order. Equality compares the slot id and then the gemstone.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  namespace Proto {
  }
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EquipmentGemstoneSlot : pb::GeneratedMessageLite<EquipmentGemstoneSlot> {
    private EquipmentGemstoneSlot() {}
    /// <summary>
    /// The shared default has slot id 0 and no gemstone, so a parsed message that lacks both fields
    /// equals it.
    /// </summary>
    private static readonly EquipmentGemstoneSlot defaultInstance = new EquipmentGemstoneSlot(0, null);

    static EquipmentGemstoneSlot() { 
      // The comparison result is discarded; reading Item.Descriptor only forces that class's
      // static initialization to run first.
      object.ReferenceEquals(global::Sh.Settings.Item.Descriptor, null);
    }
    public EquipmentGemstoneSlot(int _slotId, global::Sh.Settings.GemstoneEntry _gemstone) {
      slotId_ = _slotId;
      gemstone_ = _gemstone;
    }
    public EquipmentGemstoneSlot(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Each tag is (field number << 3) | wire type, so 8 is field 1 as a varint (1<<3|0) and 18
      // is field 2 length-delimited (2<<3|2).
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message early, so it can be parsed when embedded as a
            // group.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            } else {
              ParseUnknownField(input, extensionRegistry, tag);
            }
            break;
          }
          case 8: {
            input.ReadInt32(out slotId_);
            
            break;
          }
          case 18: {
            // If field 2 appears twice, the later entry replaces the earlier one rather than
            // merging into it.
            gemstone_ = input.ReadMessage(global::Sh.Settings.GemstoneEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new EquipmentGemstoneSlot(input, extensionRegistry);
    }

    public static EquipmentGemstoneSlot DefaultInstance {
      get { return defaultInstance; }
    }

    public override EquipmentGemstoneSlot DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int SlotIdFieldNumber = 1;
    private readonly int slotId_;
    public int SlotId {
      get { return slotId_; }
    }
    
    public const int GemstoneFieldNumber = 2;
    private readonly global::Sh.Settings.GemstoneEntry gemstone_;
    public global::Sh.Settings.GemstoneEntry Gemstone {
      get { return gemstone_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The slot id is written even when it is 0, while a null gemstone writes nothing.
      output.WriteInt32(1, slotId_);
      if (gemstone_ != null) output.WriteMessage(2, gemstone_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, slotId_);
      if (gemstone_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, gemstone_);
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      EquipmentGemstoneSlot other = obj as EquipmentGemstoneSlot;
      if (other == null) return false;
      if (slotId_ != other.slotId_) return false;
      // Two null gemstones count as equal; a null gemstone never equals a set one.
      if ((gemstone_ == null && other.gemstone_ != null) ||
          (gemstone_ != null && !gemstone_.Equals(other.gemstone_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("slotId", true, slotId_, writer);
      PrintField("gemstone", true, gemstone_, writer);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
