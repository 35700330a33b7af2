/*
 * Holds a unit id, an equipment type and a slot index on that unit, and converts them to and from
 * the protocol buffer wire format. The type is declared as extension 321 of BaseRequest through
 * the Cmd field. Values are set once, by the three-argument constructor or by the stream
 * constructor. WriteTo and CalcSerializedSize then visit the three fields in the same order, so
 * the size they report matches the bytes written.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RevertEquipmentViewFromUnitRequest : pb::GeneratedMessageLite<RevertEquipmentViewFromUnitRequest> {
    /// <summary>
    /// Shared default message, with unitId and unitSlotIndex 0 and equipment type
    /// UNKNOWN_EQUIPMENT.
    /// </summary>
    private static readonly RevertEquipmentViewFromUnitRequest defaultInstance = new RevertEquipmentViewFromUnitRequest(0, Sh.Settings.EquipmentType.UNKNOWN_EQUIPMENT, 0);

    private RevertEquipmentViewFromUnitRequest() {
    }

    public RevertEquipmentViewFromUnitRequest(int _unitId,Sh.Settings.EquipmentType _equipmentType,int _unitSlotIndex) {
    this.unitId_=_unitId;
    this.equipmentType_=_equipmentType;
    this.unitSlotIndex_=_unitSlotIndex;

    }

    /// <summary>
    /// Tags 8, 16 and 24 are fields 1 to 3, each a varint, and a repeated tag keeps its last value.
    /// A missing field keeps its zero value. For the equipment type that is default(EquipmentType),
    /// which only equals the default instance's UNKNOWN_EQUIPMENT if that member is 0.
    /// </summary>
    public RevertEquipmentViewFromUnitRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) : this() {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message early. Other unrecognised tags go to
            // ParseUnknownField.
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
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading LocationRequests.Descriptor forces that class's static initialization first. The
    /// comparison result is discarded.
    /// </summary>
    static RevertEquipmentViewFromUnitRequest() {
      object.ReferenceEquals(LocationRequests.Descriptor, null);
    }

    #region Lite runtime methods

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RevertEquipmentViewFromUnitRequest(input, extensionRegistry);
    }

    public static RevertEquipmentViewFromUnitRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override RevertEquipmentViewFromUnitRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int CmdFieldNumber = 321;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, RevertEquipmentViewFromUnitRequest> Cmd;
    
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

    /// <summary>
    /// Every field is written, including zeros, so even the default message produces bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, unitId_);
      output.WriteEnum(2, (int) equipmentType_,equipmentType_);
      output.WriteInt32(3, unitSlotIndex_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Example: unitId 1000, an enum with numeric value 3 and slot 2 give 3 + 2 + 2 = 7 bytes. The
    /// 3 comes from a tag byte plus the two-byte varint of 1000.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, unitId_);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) EquipmentType);
      size += pb::CodedOutputStream.ComputeInt32Size(3, unitSlotIndex_);
      return size;
    }

    /// <summary>
    /// Returns 0 for every instance, so equal messages always share a hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Compares all three fields by value. Null or an object of another type gives false.
    /// </summary>
    public override bool Equals(object obj) {
      RevertEquipmentViewFromUnitRequest other = obj as RevertEquipmentViewFromUnitRequest;
      if (other == null)
        return false;
      if (unitId_ != other.unitId_) return false;
      if (equipmentType_ != other.equipmentType_) return false;
      if (unitSlotIndex_ != other.unitSlotIndex_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("unitId", true, unitId_, writer);
      PrintField("equipmentType", true, equipmentType_, writer);
      PrintField("unitSlotIndex", true, unitSlotIndex_, writer);
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
