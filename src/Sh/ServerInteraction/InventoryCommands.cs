/*
 * Defines four immutable protobuf-lite messages, each typed as an extension payload of
 * BaseRequest, built from unit ids, storage and slot indices, an equipment type and counts. In
 * every class, a public constructor or the stream constructor reached through Create fills
 * readonly fields once. CalcSerializedSize mirrors WriteTo field for field, and Equals and PrintTo
 * walk the same fields in order. Non-nullable constructor arguments become fields that are always
 * written. Nullable ones set a has-flag that gates writing, sizing, equality and printing. Count
 * fields start at 1 through their initializer, so an absent count still reads as 1.
 */
namespace Sh.ServerInteraction {
  [System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class MoveEquipmentRequest : Google.ProtocolBuffers.GeneratedMessageLite<MoveEquipmentRequest> {
    /// <summary>
    /// Passing 1 for count makes the default instance report HasCount true, so it serializes field
    /// 5 with value 1 rather than omitting it.
    /// </summary>
    private static readonly MoveEquipmentRequest defaultInstance = new MoveEquipmentRequest(0, Sh.Settings.EquipmentType.UNKNOWN_EQUIPMENT, 0, 0, 1);

    private readonly int unitId_;
    private readonly Sh.Settings.EquipmentType equipmentType_;
    private readonly int unitSlotIndex_;

    private readonly int storageIndex_;

    private readonly bool hasCount;
    /// <summary>
    /// The field initializer runs for every constructor, the stream one included, so Count is 1
    /// when no count is supplied or parsed.
    /// </summary>
    private readonly int count_ = (int)1;
    private MoveEquipmentRequest() { }
    /// <summary>
    /// A null _count leaves hasCount false and count_ at 1; any non-null value, even 1, sets
    /// hasCount and is written.
    /// </summary>
    public MoveEquipmentRequest(int _unitId, Sh.Settings.EquipmentType _equipmentType, int _unitSlotIndex, int _storageIndex, int? _count) {
      this.unitId_ = _unitId;
      this.equipmentType_ = _equipmentType;
      this.unitSlotIndex_ = _unitSlotIndex;
      this.storageIndex_ = _storageIndex;
      if (_count != null) {
        this.count_ = _count.Value;
        this.hasCount = true;
      }
    }

    /// <summary>
    /// Fills the readonly fields straight from the stream; C# allows out and ref on readonly fields
    /// only inside a constructor, which is why parsing lives here.
    /// </summary>
    public MoveEquipmentRequest(
        Google.ProtocolBuffers.ICodedInputStream input,
        Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      // Tags are handled in any order; a repeated tag overwrites the earlier value.
      while (input.ReadTag(out tag)) {
      switch(tag) {
          case 0:
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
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
          // 16 = (2 << 3) | 0, the varint key for equipmentType.
          case 16: {
            input.ReadEnum<Sh.Settings.EquipmentType>(ref equipmentType_);
            break;
          }
          // 24 and 32 are the varint keys for fields 3 and 4, unitSlotIndex and storageIndex.
          case 24: {
            input.ReadInt32(out unitSlotIndex_);
            break;
          }
          case 32: {
            input.ReadInt32(out storageIndex_);
            break;
          }
          // 40 = (5 << 3) | 0; the presence flag is taken from ReadInt32's return value.
          case 40: {
            hasCount = input.ReadInt32(out count_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static MoveEquipmentRequest() {
      object.ReferenceEquals(LocationRequests.Descriptor, null);
    }

    public override Google.ProtocolBuffers.IMessageLite Create(
        Google.ProtocolBuffers.ICodedInputStream input,
        Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new MoveEquipmentRequest(input, extensionRegistry);
    }

    public static MoveEquipmentRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override MoveEquipmentRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public const int CmdFieldNumber = 209;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<Sh.ServerInteraction.BaseRequest, Sh.ServerInteraction.MoveEquipmentRequest> Cmd;
    public int UnitId {
      get { return unitId_; }
    }

    public Sh.Settings.EquipmentType EquipmentType {
      get { return equipmentType_; }
    }

    public int UnitSlotIndex {
      get { return unitSlotIndex_; }
    }

    public int StorageIndex {
      get { return storageIndex_; }
    }

    public bool HasCount {
      get { return hasCount; }
    }
    public int Count {
      get { return count_; }
    }

    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, unitId_);
      // The enum is passed both as its int value and as itself; fields 1 to 4 go out even when
      // zero.
      output.WriteEnum(2, (int) equipmentType_, equipmentType_);
      output.WriteInt32(3, unitSlotIndex_);
      output.WriteInt32(4, storageIndex_);
      // Count is emitted only when it was supplied or parsed, so a request built with a null count
      // omits field 5, and this class's parser then yields Count 1.
      if (hasCount) {
        output.WriteInt32(5, count_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, unitId_);
      // Uses the EquipmentType property, which returns the same equipmentType_ that WriteTo
      // writes, so the computed size and the output agree.
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(2, (int) EquipmentType);
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, unitSlotIndex_);
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, storageIndex_);
      // Example: unitId 7, slot 2, storage 4 and no count cost 2+2+2 bytes plus 1 tag byte and the
      // enum's varint; adding count 3 adds 2 more.
      if (hasCount) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(5, count_);
      }
      return size;
    }
    
    /// <summary>
    /// The constant 0 for all instances keeps equal messages hashing alike.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      MoveEquipmentRequest other = obj as MoveEquipmentRequest;
      if (other == null) {
        return false;
      }
      if (unitId_ != other.unitId_) { return false; }
      if (equipmentType_ != other.equipmentType_) { return false; }
      if (unitSlotIndex_ != other.unitSlotIndex_) { return false; }
      if (storageIndex_ != other.storageIndex_) { return false; }
      // Counts are compared only when both sides have one; a message with an explicit count of 1
      // and one without are unequal, even though both report Count 1.
      if (hasCount != other.hasCount || (hasCount && !count_.Equals(other.count_))) { return false; }
      return true;
    }

    public override void PrintTo(System.Text.StringBuilder writer) {
      PrintField("unitId", true, unitId_, writer);
      PrintField("equipmentType", true, equipmentType_, writer);
      PrintField("unitSlotIndex", true, unitSlotIndex_, writer);
      PrintField("storageIndex", true, storageIndex_, writer);
      // Passes the has-flag to PrintField along with the value, unlike the always-true flags
      // above.
      PrintField("count", hasCount, count_, writer);
    }
  }
  /// <summary>
  /// Carries a storage index and an optional unit id; unlike the count fields, the unit id has no
  /// initializer.
  /// </summary>
  [System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class UseEquipmentRequest : Google.ProtocolBuffers.GeneratedMessageLite<UseEquipmentRequest> {
    /// <summary>
    /// Passing 0 for unitId marks it present, so the default instance has HasUnitId true and writes
    /// field 2 as 0.
    /// </summary>
    private static readonly UseEquipmentRequest defaultInstance = new UseEquipmentRequest(0, 0);

    private readonly int storageIndex_;

    private readonly bool hasUnitId;
    /// <summary>
    /// An absent unitId reads as 0 with HasUnitId false; only HasUnitId tells that apart from an
    /// explicit 0.
    /// </summary>
    private readonly int unitId_;
    private UseEquipmentRequest() { }
    public UseEquipmentRequest(int _storageIndex, int? _unitId) {
      this.storageIndex_ = _storageIndex;
      if (_unitId != null) {
        this.unitId_ = _unitId.Value;
        this.hasUnitId = true;
      }
    }

    public UseEquipmentRequest(
        Google.ProtocolBuffers.ICodedInputStream input,
        Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
          case 0:
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out storageIndex_);
            break;
          }
          case 16: {
            // 16 = (2 << 3) | 0; presence comes from ReadInt32's return value.
            hasUnitId = input.ReadInt32(out unitId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static UseEquipmentRequest() {
      object.ReferenceEquals(LocationRequests.Descriptor, null);
    }

    public override Google.ProtocolBuffers.IMessageLite Create(
        Google.ProtocolBuffers.ICodedInputStream input,
        Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new UseEquipmentRequest(input, extensionRegistry);
    }

    public static UseEquipmentRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override UseEquipmentRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public const int CmdFieldNumber = 210;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<Sh.ServerInteraction.BaseRequest, Sh.ServerInteraction.UseEquipmentRequest> Cmd;
    public int StorageIndex {
      get { return storageIndex_; }
    }

    public bool HasUnitId {
      get { return hasUnitId; }
    }
    public int UnitId {
      get { return unitId_; }
    }

    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, storageIndex_);
      // Field 1 is always written; field 2 only when present.
      if (hasUnitId) {
        output.WriteInt32(2, unitId_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, storageIndex_);
      if (hasUnitId) {
        // Example: storageIndex 3 with unitId 200 sizes to 2 + 3 = 5 bytes; without a unitId it is
        // 2.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, unitId_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      UseEquipmentRequest other = obj as UseEquipmentRequest;
      if (other == null) {
        return false;
      }
      if (storageIndex_ != other.storageIndex_) { return false; }
      // Presence must match first; unitId values are compared only when both sides have one.
      if (hasUnitId != other.hasUnitId || (hasUnitId && !unitId_.Equals(other.unitId_))) { return false; }
      return true;
    }

    public override void PrintTo(System.Text.StringBuilder writer) {
      PrintField("storageIndex", true, storageIndex_, writer);
      PrintField("unitId", hasUnitId, unitId_, writer);
    }
  }
  [System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class SellStorageItemRequest : Google.ProtocolBuffers.GeneratedMessageLite<SellStorageItemRequest> {
    /// <summary>
    /// The 1 passed for count sets HasCount, so the default instance serializes to 4 bytes: 2 for
    /// storageIndex 0 and 2 for count 1.
    /// </summary>
    private static readonly SellStorageItemRequest defaultInstance = new SellStorageItemRequest(0, 1);

    private readonly int storageIndex_;

    private readonly bool hasCount;
    /// <summary>
    /// Starts at 1 under every constructor, so Count is 1 when the count is absent.
    /// </summary>
    private readonly int count_ = (int)1;
    private SellStorageItemRequest() { }
    public SellStorageItemRequest(int _storageIndex, int? _count) {
      this.storageIndex_ = _storageIndex;
      if (_count != null) {
        this.count_ = _count.Value;
        this.hasCount = true;
      }
    }

    public SellStorageItemRequest(
        Google.ProtocolBuffers.ICodedInputStream input,
        Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
          case 0:
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out storageIndex_);
            break;
          }
          case 16: {
            // Here 16 is the key for field 2 (count), not for an enum as in the other messages;
            // presence comes from ReadInt32's result.
            hasCount = input.ReadInt32(out count_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static SellStorageItemRequest() {
      object.ReferenceEquals(LocationRequests.Descriptor, null);
    }

    public override Google.ProtocolBuffers.IMessageLite Create(
        Google.ProtocolBuffers.ICodedInputStream input,
        Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new SellStorageItemRequest(input, extensionRegistry);
    }

    public static SellStorageItemRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override SellStorageItemRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public const int CmdFieldNumber = 211;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<Sh.ServerInteraction.BaseRequest, Sh.ServerInteraction.SellStorageItemRequest> Cmd;
    public int StorageIndex {
      get { return storageIndex_; }
    }

    public bool HasCount {
      get { return hasCount; }
    }
    public int Count {
      get { return count_; }
    }

    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, storageIndex_);
      // Count is omitted unless present; an explicit count of 1 is still written.
      if (hasCount) {
        output.WriteInt32(2, count_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, storageIndex_);
      if (hasCount) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, count_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      SellStorageItemRequest other = obj as SellStorageItemRequest;
      if (other == null) {
        return false;
      }
      if (storageIndex_ != other.storageIndex_) { return false; }
      // Presence flags must agree before the values are compared.
      if (hasCount != other.hasCount || (hasCount && !count_.Equals(other.count_))) { return false; }
      return true;
    }

    public override void PrintTo(System.Text.StringBuilder writer) {
      PrintField("storageIndex", true, storageIndex_, writer);
      PrintField("count", hasCount, count_, writer);
    }
  }
  [System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class SellUnitEquipmentRequest : Google.ProtocolBuffers.GeneratedMessageLite<SellUnitEquipmentRequest> {
    /// <summary>
    /// Both optional arguments are non-null, so the default instance has HasSlotIndex true with
    /// slot 0 and HasCount true with count 1.
    /// </summary>
    private static readonly SellUnitEquipmentRequest defaultInstance = new SellUnitEquipmentRequest(0, Sh.Settings.EquipmentType.UNKNOWN_EQUIPMENT, 0, 1);

    private readonly int unitId_;
    private readonly Sh.Settings.EquipmentType equipmentType_;

    private readonly bool hasSlotIndex;
    /// <summary>
    /// An absent slot index reads as 0 and an absent count as 1; HasSlotIndex and HasCount tell
    /// these apart from explicit values.
    /// </summary>
    private readonly int slotIndex_;

    private readonly bool hasCount;
    private readonly int count_ = (int)1;
    private SellUnitEquipmentRequest() { }
    /// <summary>
    /// Each nullable argument is checked on its own, so slot index and count can be present
    /// independently.
    /// </summary>
    public SellUnitEquipmentRequest(int _unitId, Sh.Settings.EquipmentType _equipmentType, int? _slotIndex, int? _count) {
      this.unitId_ = _unitId;
      this.equipmentType_ = _equipmentType;
      if (_slotIndex != null) {
        this.slotIndex_ = _slotIndex.Value;
        this.hasSlotIndex = true;
      }
      if (_count != null) {
        this.count_ = _count.Value;
        this.hasCount = true;
      }
    }

    public SellUnitEquipmentRequest(
        Google.ProtocolBuffers.ICodedInputStream input,
        Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
          case 0:
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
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
            input.ReadEnum<Sh.Settings.EquipmentType>(ref equipmentType_);
            break;
          }
          case 24: {
            // 24 = (3 << 3) | 0 for slotIndex and 32 = (4 << 3) | 0 for count; each presence flag
            // is ReadInt32's return value.
            hasSlotIndex = input.ReadInt32(out slotIndex_);
            break;
          }
          case 32: {
            hasCount = input.ReadInt32(out count_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static SellUnitEquipmentRequest() {
      object.ReferenceEquals(LocationRequests.Descriptor, null);
    }

    public override Google.ProtocolBuffers.IMessageLite Create(
        Google.ProtocolBuffers.ICodedInputStream input,
        Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new SellUnitEquipmentRequest(input, extensionRegistry);
    }

    public static SellUnitEquipmentRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override SellUnitEquipmentRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public const int CmdFieldNumber = 212;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<Sh.ServerInteraction.BaseRequest, Sh.ServerInteraction.SellUnitEquipmentRequest> Cmd;
    public int UnitId {
      get { return unitId_; }
    }

    public Sh.Settings.EquipmentType EquipmentType {
      get { return equipmentType_; }
    }

    public bool HasSlotIndex {
      get { return hasSlotIndex; }
    }
    public int SlotIndex {
      get { return slotIndex_; }
    }

    public bool HasCount {
      get { return hasCount; }
    }
    public int Count {
      get { return count_; }
    }

    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, unitId_);
      output.WriteEnum(2, (int) equipmentType_, equipmentType_);
      // Fields 3 and 4 are written only when present, in ascending field order after the
      // always-written fields 1 and 2.
      if (hasSlotIndex) {
        output.WriteInt32(3, slotIndex_);
      }
      if (hasCount) {
        output.WriteInt32(4, count_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, unitId_);
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(2, (int) EquipmentType);
      // Example: unitId 10 and slot 1 with no count cost 2 + 2 bytes plus the enum's tag and
      // varint; these conditions must match WriteTo's, or SerializedSize would disagree with the
      // bytes written.
      if (hasSlotIndex) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, slotIndex_);
      }
      if (hasCount) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, count_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      SellUnitEquipmentRequest other = obj as SellUnitEquipmentRequest;
      if (other == null) {
        return false;
      }
      if (unitId_ != other.unitId_) { return false; }
      if (equipmentType_ != other.equipmentType_) { return false; }
      // For each optional field, presence must match, and values are compared only if both are
      // present.
      if (hasSlotIndex != other.hasSlotIndex || (hasSlotIndex && !slotIndex_.Equals(other.slotIndex_))) { return false; }
      if (hasCount != other.hasCount || (hasCount && !count_.Equals(other.count_))) { return false; }
      return true;
    }

    public override void PrintTo(System.Text.StringBuilder writer) {
      PrintField("unitId", true, unitId_, writer);
      PrintField("equipmentType", true, equipmentType_, writer);
      PrintField("slotIndex", hasSlotIndex, slotIndex_, writer);
      PrintField("count", hasCount, count_, writer);
    }
  }
}
