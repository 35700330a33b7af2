/*
 * Defines four small request messages that each carry only ints or an enum, and each is tied to
 * BaseRequest as an extension through its Cmd handle and CmdFieldNumber, 248 to 251. Every class
 * has a value constructor, a stream constructor that reads varint tags until the stream ends or an
 * end-group tag appears, and a WriteTo that writes every field with no presence check.
 * CalcSerializedSize counts the same fields WriteTo writes, in the same order. Fields missing from
 * the stream keep their zero values.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  #region GetLivingRoomPairsRequest  (F_=248)
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GetLivingRoomPairsRequest : GeneratedMessageLite<GetLivingRoomPairsRequest> {
    /// <summary>
    /// Default instance with room id 0. Because WriteTo never skips a field, even this instance
    /// serializes to two bytes: the tag and a one-byte varint.
    /// </summary>
    private static readonly GetLivingRoomPairsRequest defaultInstance = new GetLivingRoomPairsRequest(0);
    /// <summary>
    /// Touching LocationRequests.Descriptor makes its static initializer run first; every class in
    /// this file does the same.
    /// </summary>
    static GetLivingRoomPairsRequest() {
      object.ReferenceEquals(LocationRequests.Descriptor, null);
    }
    private GetLivingRoomPairsRequest() {}
    
    /// <summary>
    /// Readonly, yet the stream constructor still sets it through out, which C# allows inside a
    /// constructor. It stays 0 when tag 8 is missing.
    /// </summary>
    private readonly int livingRoomId_;
    public GetLivingRoomPairsRequest(int _livingRoomId) {
      livingRoomId_ = _livingRoomId;
    }

    /// <summary>
    /// Tag 8 is field 1 with varint wire type (1 &lt;&lt; 3 | 0). Tag 0 is never valid and throws.
    /// An end-group tag stops reading after CheckLastTagZero. Any other tag is handed to
    /// ParseUnknownField rather than failing here.
    /// </summary>
    public GetLivingRoomPairsRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
            input.ReadInt32(out livingRoomId_);
            break;
          }
        }
      }
      // Reached when ReadTag reports no more tags. CheckLastTagZero runs on this path just as on
      // the end-group path.
      input.CheckLastTagZero();
    }

		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new GetLivingRoomPairsRequest(input, extensionRegistry); }
    public static GetLivingRoomPairsRequest DefaultInstance {
	     get { return defaultInstance; }
	   }
	   public override GetLivingRoomPairsRequest DefaultInstanceForType {
	     get { return DefaultInstance; }
	   }

    /// <summary>
    /// Extension field number 248 for this message inside BaseRequest; Cmd is the matching typed
    /// handle.
    /// </summary>
    public const int CmdFieldNumber = 248;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetLivingRoomPairsRequest> Cmd;
    public int LivingRoomId {
      get { return livingRoomId_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      // Written even when the id is 0, so the field is always present on the wire.
      output.WriteInt32(1, livingRoomId_);
    }

    public override int SerializedSize { get { return CalcSerializedSize(); } }
    /// <summary>
    /// One tag byte plus the varint of the value: id 5 costs 2 bytes and id 300 costs 3. A negative
    /// id costs 11 bytes, because int32 varints sign-extend to 10 bytes.
    /// </summary>
    private int CalcSerializedSize() { int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, livingRoomId_);
      return size;
    }
    /// <summary>
    /// Constant 0 for all instances, which agrees with Equals comparing only livingRoomId_.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    public override bool Equals(object obj) {
      GetLivingRoomPairsRequest other = obj as GetLivingRoomPairsRequest;
      if (other == null) return false;
      if (livingRoomId_ != other.livingRoomId_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("livingRoomId", true, livingRoomId_, writer);
    }
  }
  #endregion

  #region BuyWorkerRequest (F_=249)
  /// <summary>
  /// Request holding a single int, currentWorkersCount, laid out on the wire exactly like
  /// GetLivingRoomPairsRequest's id as field 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BuyWorkerRequest : GeneratedMessageLite<BuyWorkerRequest> {
    /// <summary>
    /// Default instance carries a count of 0.
    /// </summary>
    private static readonly BuyWorkerRequest defaultInstance = new BuyWorkerRequest(0);
    static BuyWorkerRequest() {
      object.ReferenceEquals(LocationRequests.Descriptor, null);
    }
    private BuyWorkerRequest() {}
    
    private readonly int currentWorkersCount_;
    public BuyWorkerRequest(int _currentWorkersCount) {
      currentWorkersCount_ = _currentWorkersCount;
    }

    public BuyWorkerRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
            // A missing tag leaves the count at 0. After parsing, that looks the same as an
            // explicit 0, because WriteTo always writes the field.
            input.ReadInt32(out currentWorkersCount_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new BuyWorkerRequest(input, extensionRegistry); }
    public static BuyWorkerRequest DefaultInstance {
	     get { return defaultInstance; }
	   }
	   public override BuyWorkerRequest DefaultInstanceForType {
	     get { return DefaultInstance; }
	   }

    /// <summary>
    /// Extension field number 249 on BaseRequest, paired with the Cmd handle below.
    /// </summary>
    public const int CmdFieldNumber = 249;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.BuyWorkerRequest> Cmd;
    public int CurrentWorkersCount {
      get { return currentWorkersCount_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteInt32(1, currentWorkersCount_);
    }

    public override int SerializedSize { get { return CalcSerializedSize(); } }
    /// <summary>
    /// Example: a count of 3 needs tag 8 plus one varint byte, 2 bytes in all; a count of 128 needs
    /// two varint bytes, 3 bytes in all.
    /// </summary>
    private int CalcSerializedSize() { int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, currentWorkersCount_);
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Equality depends only on the count, so two requests with the same count compare equal.
    /// </summary>
    public override bool Equals(object obj) {
      BuyWorkerRequest other = obj as BuyWorkerRequest;
      if (other == null) return false;
      if (currentWorkersCount_ != other.currentWorkersCount_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("currentWorkersCount", true, currentWorkersCount_, writer);
    }
  }
  #endregion

  #region AcceptEquipmentSlotRequest (F_=250)
  /// <summary>
  /// Request naming a unit, an equipment type and a slot index as fields 1, 2 and 3, all varints.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AcceptEquipmentSlotRequest : GeneratedMessageLite<AcceptEquipmentSlotRequest> {
    /// <summary>
    /// The default names UNKNOWN_EQUIPMENT explicitly. A parsed message without tag 16 instead
    /// keeps whatever EquipmentType value is numerically zero.
    /// </summary>
    private static readonly AcceptEquipmentSlotRequest defaultInstance = new AcceptEquipmentSlotRequest(0, Sh.Settings.EquipmentType.UNKNOWN_EQUIPMENT, 0);
    static AcceptEquipmentSlotRequest() {
      object.ReferenceEquals(LocationRequests.Descriptor, null);
    }
    private AcceptEquipmentSlotRequest() {}
    
    private readonly int unitId_;
    private readonly global::Sh.Settings.EquipmentType equipmentType_;
    private readonly int slotIndex_;
    public AcceptEquipmentSlotRequest(int _unitId, global::Sh.Settings.EquipmentType _equipmentType, int _slotIndex) {
      unitId_ = _unitId;
      equipmentType_ = _equipmentType;
      slotIndex_ = _slotIndex;
    }

    /// <summary>
    /// Tags 8, 16 and 24 are fields 1, 2 and 3, each with varint wire type (field &lt;&lt; 3).
    /// Fields may arrive in any order, and a repeated tag overwrites the earlier value.
    /// </summary>
    public AcceptEquipmentSlotRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
            input.ReadInt32(out unitId_);
            break;
          }
          case 16: {
            // Passed by ref rather than out, so ReadEnum receives the field's current value.
            input.ReadEnum(ref equipmentType_);
            break;
          }
          case 24: {
            input.ReadInt32(out slotIndex_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new AcceptEquipmentSlotRequest(input, extensionRegistry); }
    public static AcceptEquipmentSlotRequest DefaultInstance {
	     get { return defaultInstance; }
	   }
	   public override AcceptEquipmentSlotRequest DefaultInstanceForType {
	     get { return DefaultInstance; }
	   }

    public const int CmdFieldNumber = 250;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.AcceptEquipmentSlotRequest> Cmd;
    public int UnitId {
      get { return unitId_; }
    }
    public global::Sh.Settings.EquipmentType EquipmentType {
      get { return equipmentType_; }
    }
    public int SlotIndex {
      get { return slotIndex_; }
    }

    /// <summary>
    /// Fields are written in ascending field number, the same order CalcSerializedSize counts them.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteInt32(1, unitId_);
      output.WriteEnum(2, (int) equipmentType_, equipmentType_);
      output.WriteInt32(3, slotIndex_);
    }

    public override int SerializedSize { get { return CalcSerializedSize(); } }
    /// <summary>
    /// Example: unitId 7, enum value 1 and slotIndex 2 cost 2 + 2 + 2 = 6 bytes. Any of the three
    /// holding a value from 128 to 16383 adds one more varint byte.
    /// </summary>
    private int CalcSerializedSize() { int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, unitId_);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) EquipmentType);
      size += pb::CodedOutputStream.ComputeInt32Size(3, slotIndex_);
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// All three fields must match, while GetHashCode ignores them and returns 0.
    /// </summary>
    public override bool Equals(object obj) {
      AcceptEquipmentSlotRequest other = obj as AcceptEquipmentSlotRequest;
      if (other == null) return false;
      if (unitId_ != other.unitId_) return false;
      if (equipmentType_ != other.equipmentType_) return false;
      if (slotIndex_ != other.slotIndex_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("unitId", true, unitId_, writer);
      PrintField("equipmentType", true, equipmentType_, writer);
      PrintField("slotIndex", true, slotIndex_, writer);
    }
  }
  #endregion

  #region AcceptRandomEventRequest (F_=251)
  /// <summary>
  /// Request carrying one int id as field 1, with the same layout as the other single-int requests
  /// in this file.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AcceptRandomEventRequest : GeneratedMessageLite<AcceptRandomEventRequest> {
    private static readonly AcceptRandomEventRequest defaultInstance = new AcceptRandomEventRequest(0);
    static AcceptRandomEventRequest() {
      object.ReferenceEquals(LocationRequests.Descriptor, null);
    }
    private AcceptRandomEventRequest() {}
    
    private readonly int id_;
    public AcceptRandomEventRequest(int _id) {
      id_ = _id;
    }

    /// <summary>
    /// Only tag 8 is recognised. A length-delimited field 1 (tag 10) would go to ParseUnknownField
    /// and leave id_ at 0.
    /// </summary>
    public AcceptRandomEventRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
            input.ReadInt32(out id_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new AcceptRandomEventRequest(input, extensionRegistry); }
    public static AcceptRandomEventRequest DefaultInstance {
	     get { return defaultInstance; }
	   }
	   public override AcceptRandomEventRequest DefaultInstanceForType {
	     get { return DefaultInstance; }
	   }

    /// <summary>
    /// Extension field number 251 on BaseRequest, paired with the Cmd handle below.
    /// </summary>
    public const int CmdFieldNumber = 251;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.AcceptRandomEventRequest> Cmd;
    public int Id {
      get { return id_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteInt32(1, id_);
    }

    public override int SerializedSize { get { return CalcSerializedSize(); } }
    /// <summary>
    /// A negative id such as -1 costs 11 bytes: the tag plus a 10-byte sign-extended varint.
    /// </summary>
    private int CalcSerializedSize() { int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    public override bool Equals(object obj) {
      AcceptRandomEventRequest other = obj as AcceptRandomEventRequest;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
    }
  }
  #endregion
}
