/*
 * Represents one immutable equipment slot of a unit and converts it to and from the protocol
 * buffer wire format. A slot holds a nested EquipmentEntry message, an integer index and an
 * optional count that defaults to 1. The stream constructor fills the readonly fields tag by tag.
 * WriteTo, CalcSerializedSize and Equals then treat equipment as present when non-null and count
 * as present when hasCount is set.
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
  public sealed class UnitEquipmentSlot : pb::GeneratedMessageLite<UnitEquipmentSlot> {
    /// <summary>
    /// The default slot has no equipment, index 0 and count 1 marked present, so HasCount is true
    /// here, unlike a slot built with a null count.
    /// </summary>
    private static readonly UnitEquipmentSlot defaultInstance = new UnitEquipmentSlot(null, 0, 1);

    // Required fields
    private readonly global::Sh.Settings.EquipmentEntry equipment_;
    private readonly int index_;

    // Optional fields
    private readonly bool hasCount;
    /// <summary>
    /// Initialised to 1 so Count reads 1 even when hasCount is false.
    /// </summary>
    private readonly int count_ = 1;

    private UnitEquipmentSlot() {
      
    }

    /// <summary>
    /// A null _count keeps the value 1 and leaves hasCount false; for example UnitEquipmentSlot(e,
    /// 4, null) writes only fields 1 and 2.
    /// </summary>
    public UnitEquipmentSlot(global::Sh.Settings.EquipmentEntry _equipment, int _index, int? _count) {
      this.equipment_ = _equipment;
      this.index_ = _index;
      if (_count.HasValue) {
        this.count_ = _count.Value;
        this.hasCount = true;
      }}

    public UnitEquipmentSlot(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Tag 10 is field 1 as a length-delimited message; 16 and 24 are fields 2 and 3 as
        // varints.
        switch(tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              
              return;
            }
            // Fields this type does not know are passed to the base class instead of aborting the
            // parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            equipment_ = input.ReadMessage<global::Sh.Settings.EquipmentEntry>(global::Sh.Settings.EquipmentEntry.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            input.ReadInt32(out index_);
            break;
          }
          case 24: {
            // hasCount follows ReadInt32's result, so it is set only on a successful read.
            hasCount = input.ReadInt32(out count_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Touching the Unit descriptor makes that class run its static setup first; the result is
    /// unused.
    /// </summary>
    static UnitEquipmentSlot() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Unit.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new UnitEquipmentSlot(input, extensionRegistry);
    }

    public static UnitEquipmentSlot DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override UnitEquipmentSlot DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }

    public global::Sh.Settings.EquipmentEntry Equipment {
      get { return equipment_; }
    }

    public int Index {
      get { return index_; }
    }

    public bool HasCount {
      get { return hasCount; }
    }
    public int Count {
      get { return count_; }
    }

    /// <summary>
    /// Equipment is written only when non-null, index always, and count only when flagged.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (equipment_ != null) {
        output.WriteMessage(1, equipment_);
      }
      output.WriteInt32(2, index_);
      if (hasCount) {
        output.WriteInt32(3, count_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// With no equipment, index 2 and count unset, the size is 2 bytes; setting a count of 1 adds a
    /// tag byte and a value byte, giving 4.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (equipment_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, equipment_);
      }
      size += pb::CodedOutputStream.ComputeInt32Size(2, index_);
      if (hasCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, count_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Equipment compares by null-ness, then by EquipmentEntry.Equals; count values matter only
    /// when both sides have the flag set.
    /// </summary>
    public override bool Equals(object obj) {
      UnitEquipmentSlot other = obj as UnitEquipmentSlot;
      if (other == null) return false;
      if (equipment_ == null && other.equipment_ != null || equipment_ != null && !equipment_.Equals(other.equipment_)) return false;
      if (index_ != other.index_) return false;
      if (hasCount != other.hasCount || (hasCount && !count_.Equals(other.count_))) return false;
      return true;
    }

    /// <summary>
    /// Equipment and index are passed to PrintField as always present, while count uses its flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("equipment", true, equipment_, writer);
      PrintField("index", true, index_, writer);
      PrintField("count", hasCount, count_, writer);
    }
  }
  
  #endregion
  
}
#endregion Designer generated code
