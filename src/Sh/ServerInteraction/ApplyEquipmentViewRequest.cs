/*
 * Holds one request of four values: a unit id, an equipment type, a slot index on the unit and an
 * equipment view index. It moves that request to and from the protocol buffer wire format.
 * Instances are immutable. Values come either from the four-argument constructor or from the
 * stream constructor, which reads tagged varints until the input ends. WriteTo and
 * CalcSerializedSize walk the same four fields in the same order. The type is declared as
 * extension number 320 of BaseRequest through the Cmd field.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ApplyEquipmentViewRequest : pb::GeneratedMessageLite<ApplyEquipmentViewRequest> {
    /// <summary>
    /// Shared empty message returned by DefaultInstance, with every integer set to 0 and the type
    /// set to UNKNOWN_EQUIPMENT.
    /// </summary>
    private static readonly ApplyEquipmentViewRequest defaultInstance = new ApplyEquipmentViewRequest(0, Sh.Settings.EquipmentType.UNKNOWN_EQUIPMENT, 0, 0);

    private ApplyEquipmentViewRequest() {
    }

    public ApplyEquipmentViewRequest(int _unitId,Sh.Settings.EquipmentType _equipmentType,int _unitSlotIndex,int _equipmentViewIndex) {
    this.unitId_=_unitId;
    this.equipmentType_=_equipmentType;
    this.unitSlotIndex_=_unitSlotIndex;
    this.equipmentViewIndex_=_equipmentViewIndex;

    }

    /// <summary>
    /// Each tag is the field number shifted left three bits plus wire type 0 (varint), so 8, 16, 24
    /// and 32 are fields 1 to 4. A field missing from the stream keeps its zero value, and a field
    /// that appears twice keeps the last value read. The position of default among the cases has no
    /// effect, because it only takes tags with no matching label.
    /// </summary>
    public ApplyEquipmentViewRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) : this() {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes this message early. Any other unrecognised tag is handed to
            // ParseUnknownField and reading goes on.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out unitId_);
            break;
          }
          case 16: {
            input.ReadEnum(ref equipmentType_);
            break;
          }
          case 24: {
            input.ReadInt32(out unitSlotIndex_);
            break;
          }
          case 32: {
            input.ReadInt32(out equipmentViewIndex_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading LocationRequests.Descriptor forces that class's static initialization to run before
    /// this type is used. The comparison result is discarded.
    /// </summary>
    static ApplyEquipmentViewRequest() {
      object.ReferenceEquals(LocationRequests.Descriptor, null);
    }

    #region Lite runtime methods

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ApplyEquipmentViewRequest(input, extensionRegistry);
    }

    public static ApplyEquipmentViewRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override ApplyEquipmentViewRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int CmdFieldNumber = 320;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, ApplyEquipmentViewRequest> Cmd;
    
    private readonly int unitId_;
    public int UnitId {
      get { return unitId_; }
    }
    private readonly Sh.Settings.EquipmentType equipmentType_;

    public Sh.Settings.EquipmentType EquipmentType {
      get { return equipmentType_; }
    }

    private readonly int unitSlotIndex_;
    public int UnitSlotIndex {
      get { return unitSlotIndex_; }
    }
    private readonly int equipmentViewIndex_;
    public int EquipmentViewIndex {
      get { return equipmentViewIndex_; }
    }

    /// <summary>
    /// Every field is written, even when it is 0, in field-number order.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, unitId_);
      output.WriteEnum(2, (int) equipmentType_,equipmentType_);
      output.WriteInt32(3, unitSlotIndex_);
      output.WriteInt32(4, equipmentViewIndex_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Example: unitId 5, an enum whose numeric value is 1 and both indexes 0 give four fields of 2
    /// bytes each (one tag byte plus one varint byte), 8 bytes in total. A negative int32 is
    /// sign-extended to a ten-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, unitId_);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) EquipmentType);
      size += pb::CodedOutputStream.ComputeInt32Size(3, unitSlotIndex_);
      size += pb::CodedOutputStream.ComputeInt32Size(4, equipmentViewIndex_);
      return size;
    }

    /// <summary>
    /// Returns 0 for every instance, so equal messages always share a hash, as Equals requires.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Compares all four fields by value. Null or an object of another type gives false.
    /// </summary>
    public override bool Equals(object obj) {
      ApplyEquipmentViewRequest other = obj as ApplyEquipmentViewRequest;
      if (other == null)
        return false;
      if (unitId_ != other.unitId_) return false;
      if (equipmentType_ != other.equipmentType_) return false;
      if (unitSlotIndex_ != other.unitSlotIndex_) return false;
      if (equipmentViewIndex_ != other.equipmentViewIndex_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("unitId", true, unitId_, writer);
      PrintField("equipmentType", true, equipmentType_, writer);
      PrintField("unitSlotIndex", true, unitSlotIndex_, writer);
      PrintField("equipmentViewIndex", true, equipmentViewIndex_, writer);
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
