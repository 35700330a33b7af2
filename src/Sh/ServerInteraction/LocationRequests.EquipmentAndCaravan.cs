/*
 * Defines two protocol-buffer-lite request messages that travel inside a BaseRequest as
 * extensions. One moves a count of equipment of a given type between two slot indexes for a unit
 * id; the other pairs a zone id with a slot index. Each message is produced either by its nested
 * Builder or by the static ParseFrom methods. Those methods create a Builder, merge the input into
 * it and finish with BuildParsed. A Builder shares a read-only instance until its first write and
 * then copies it, so a built message is not changed afterwards. Serialization writes set fields in
 * field-number order and caches the byte size on the message.
 */
namespace Sh.ServerInteraction {
  using pb = global::Google.ProtocolBuffers;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SwitchEquipmentRequest : Google.ProtocolBuffers.GeneratedMessageLite<SwitchEquipmentRequest, SwitchEquipmentRequest.Builder> {
    /// <summary>
    /// Shared empty message returned by DefaultInstance; builders start from it, and MergeFrom
    /// compares against it by reference to skip merging.
    /// </summary>
    private static readonly SwitchEquipmentRequest defaultInstance = new SwitchEquipmentRequest().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order so the name-based parse path can BinarySearch them, and
    /// the tag array below is parallel to it: "sourceSlotIndex" at index 2 maps to tag 24.
    /// Reordering either array breaks that lookup and the field_names indexes used in WriteTo.
    /// </summary>
    private static readonly string[] _switchEquipmentRequestFieldNames = new string[] { "count", "equipmentType", "sourceSlotIndex", "targetSlotIndex", "unitId" };
    /// <summary>
    /// Each tag is the field number shifted left by three with wire type 0 (varint): field 5 gives
    /// 5*8 = 40, and field 1 gives 8.
    /// </summary>
    private static readonly uint[] _switchEquipmentRequestFieldTags = new uint[] { 40, 16, 24, 32, 8 };

    #region Extensions
    public const int CmdFieldNumber = 213;
    /// <summary>
    /// Assigned once in the static constructor; used to put this request into, or read it from, a
    /// BaseRequest under field number 213.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SwitchEquipmentRequest> Cmd;
    #endregion

    public const int UnitIdFieldNumber = 1;
    /// <summary>
    /// Each field pairs a value with a has-flag, and the flag alone decides whether the field is
    /// written, hashed, compared or merged, so an explicit 0 differs from an absent field.
    /// </summary>
    private bool hasUnitId;
    private int unitId_;
    public const int EquipmentTypeFieldNumber = 2;
    private bool hasEquipmentType;
    private global::Sh.Settings.EquipmentType equipmentType_;
    public const int SourceSlotIndexFieldNumber = 3;
    private bool hasSourceSlotIndex;
    private int sourceSlotIndex_;
    public const int TargetSlotIndexFieldNumber = 4;
    private bool hasTargetSlotIndex;
    private int targetSlotIndex_;
    public const int CountFieldNumber = 5;
    private bool hasCount;
    /// <summary>
    /// Count starts at 1, so a message that never set it reads Count 1 while HasCount stays false
    /// and nothing is written for it.
    /// </summary>
    private int count_ = 1;

    /// <summary>
    /// Private, so instances come only from DefaultInstance or from a Builder.
    /// </summary>
    private SwitchEquipmentRequest() { }

    static SwitchEquipmentRequest() {
      // Touching LocationRequests.Descriptor forces that class's static initialization to run
      // before the extension below is created; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
      // Registers the extension with BaseRequest as the containing type, this class's
      // DefaultInstance as the message default, field number 213 and the message field type.
      Cmd = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SwitchEquipmentRequest>("Sh.ServerInteraction.SwitchEquipmentRequest.cmd", global::Sh.ServerInteraction.BaseRequest.DefaultInstance, null, global::Sh.ServerInteraction.SwitchEquipmentRequest.DefaultInstance, null, CmdFieldNumber, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }
    
    public static SwitchEquipmentRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SwitchEquipmentRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SwitchEquipmentRequest ThisMessage {
      get { return this; }
    }

    public bool HasUnitId {
      get { return hasUnitId; }
    }
    public int UnitId {
      get { return unitId_; }
    }
    
    public bool HasEquipmentType {
      get { return hasEquipmentType; }
    }
    public global::Sh.Settings.EquipmentType EquipmentType {
      get { return equipmentType_; }
    }
    
    public bool HasSourceSlotIndex {
      get { return hasSourceSlotIndex; }
    }
    public int SourceSlotIndex {
      get { return sourceSlotIndex_; }
    }
    
    public bool HasTargetSlotIndex {
      get { return hasTargetSlotIndex; }
    }
    public int TargetSlotIndex {
      get { return targetSlotIndex_; }
    }
    
    public bool HasCount {
      get { return hasCount; }
    }
    public int Count {
      get { return count_; }
    }
    
    /// <summary>
    /// Unit id, equipment type, source slot and target slot are required, and Count is optional.
    /// BuildParsed consults this, so bytes lacking targetSlotIndex fail to parse instead of
    /// yielding a message.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUnitId) return false;
        if (!hasEquipmentType) return false;
        if (!hasSourceSlotIndex) return false;
        if (!hasTargetSlotIndex) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes set fields in field-number order. field_names is indexed by sorted position, so
    /// unitId is [4] and count is [0]; the name matters only to output streams that emit named
    /// fields. Reading SerializedSize first fills the size cache.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _switchEquipmentRequestFieldNames;
      if (hasUnitId) {
        output.WriteInt32(1, field_names[4], UnitId);
      }
      if (hasEquipmentType) {
        output.WriteEnum(2, field_names[1], (int) EquipmentType, EquipmentType);
      }
      if (hasSourceSlotIndex) {
        output.WriteInt32(3, field_names[2], SourceSlotIndex);
      }
      if (hasTargetSlotIndex) {
        output.WriteInt32(4, field_names[3], TargetSlotIndex);
      }
      if (hasCount) {
        output.WriteInt32(5, field_names[0], Count);
      }
    }
    
    /// <summary>
    /// -1 means not yet computed, since a real size is never negative. The cached value is reused
    /// afterwards, which holds because builders copy a message before writing to it.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Sums the tag size plus the varint value size of each set field. For example, UnitId 300 in
    /// field 1 costs 1 tag byte plus 2 value bytes, giving 3. A negative int32 is sign-extended and
    /// takes 10 value bytes. A message with no fields set sizes to 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasUnitId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, UnitId);
      }
      if (hasEquipmentType) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) EquipmentType);
      }
      if (hasSourceSlotIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, SourceSlotIndex);
      }
      if (hasTargetSlotIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, TargetSlotIndex);
      }
      if (hasCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, Count);
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Starts from the type's hash and XORs in each set field's value hash, so absent fields add
    /// nothing. Because XOR cancels, SourceSlotIndex 2 with TargetSlotIndex 2 leaves the same hash
    /// as neither being set. Equal messages still hash equal.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasUnitId) hash ^= UnitId.GetHashCode();
      if (hasEquipmentType) hash ^= EquipmentType.GetHashCode();
      if (hasSourceSlotIndex) hash ^= SourceSlotIndex.GetHashCode();
      if (hasTargetSlotIndex) hash ^= TargetSlotIndex.GetHashCode();
      if (hasCount) hash ^= Count.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Equal only when every field has the same presence and, where present, the same value. Two
    /// unset Counts are equal even though both read as 1, but an unset Count differs from a set
    /// Count of 1.
    /// </summary>
    public override bool Equals(object obj) {
      SwitchEquipmentRequest other = obj as SwitchEquipmentRequest;
      if (other == null) return false;
      if (hasUnitId != other.hasUnitId || (hasUnitId && !unitId_.Equals(other.unitId_))) return false;
      if (hasEquipmentType != other.hasEquipmentType || (hasEquipmentType && !equipmentType_.Equals(other.equipmentType_))) return false;
      if (hasSourceSlotIndex != other.hasSourceSlotIndex || (hasSourceSlotIndex && !sourceSlotIndex_.Equals(other.sourceSlotIndex_))) return false;
      if (hasTargetSlotIndex != other.hasTargetSlotIndex || (hasTargetSlotIndex && !targetSlotIndex_.Equals(other.targetSlotIndex_))) return false;
      if (hasCount != other.hasCount || (hasCount && !count_.Equals(other.count_))) return false;
      return true;
    }
    
    /// <summary>
    /// Passes each field with its has-flag to the base PrintField, which decides how an absent
    /// field is shown.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("unitId", hasUnitId, unitId_, writer);
      PrintField("equipmentType", hasEquipmentType, equipmentType_, writer);
      PrintField("sourceSlotIndex", hasSourceSlotIndex, sourceSlotIndex_, writer);
      PrintField("targetSlotIndex", hasTargetSlotIndex, targetSlotIndex_, writer);
      PrintField("count", hasCount, count_, writer);
    }
    
    /// <summary>
    /// Every ParseFrom overload takes the same path: a fresh Builder, MergeFrom over the input,
    /// then BuildParsed. Overloads taking an ExtensionRegistry pass it on to unknown-field
    /// handling.
    /// </summary>
    public static SwitchEquipmentRequest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static SwitchEquipmentRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SwitchEquipmentRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static SwitchEquipmentRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SwitchEquipmentRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static SwitchEquipmentRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix and then that many bytes, so several messages can be read back to back
    /// from one stream.
    /// </summary>
    public static SwitchEquipmentRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SwitchEquipmentRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SwitchEquipmentRequest ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static SwitchEquipmentRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged; read-only status is tracked by the Builder's
    /// resultIsReadOnly flag, not by the message.
    /// </summary>
    private SwitchEquipmentRequest MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new Builder shares this message until its first change, so ToBuilder copies nothing by
    /// itself.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SwitchEquipmentRequest prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : Google.ProtocolBuffers.GeneratedBuilderLite<SwitchEquipmentRequest, Builder> {
      /// <summary>
      /// True while result may be shared (the default instance, a prototype, or an already built
      /// message); any write must go through PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;
      private SwitchEquipmentRequest result;
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SwitchEquipmentRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Copy-on-write step: when result is shared, it swaps in a new empty message, marks it
      /// writable and merges the old fields in. Setters therefore never alter a message held
      /// elsewhere. The flag must be cleared before MergeFrom, because the setters MergeFrom calls
      /// run PrepareBuilder again and would otherwise recurse without end.
      /// </summary>
      private SwitchEquipmentRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          SwitchEquipmentRequest original = result;
          result = new SwitchEquipmentRequest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Gives the base class the writable instance, making a private copy first if needed.
      /// </summary>
      protected override SwitchEquipmentRequest MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops every set field by pointing back at the shared default; no copy is made until the
      /// next write.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A builder still sharing its result lets the clone share it too. A builder with private
      /// changes gives the clone its own copy by merging, so neither builder sees the other's later
      /// writes.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override SwitchEquipmentRequest DefaultInstanceForType {
        get { return global::Sh.ServerInteraction.SwitchEquipmentRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// Returns result and marks it shared, so the next setter on this builder copies instead of
      /// changing the returned message. Required fields are not checked here.
      /// </summary>
      public override SwitchEquipmentRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of any other type fall back to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is SwitchEquipmentRequest) {
          return MergeFrom((SwitchEquipmentRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Copies only the fields set on other, overwriting this builder's values for those fields
      /// and keeping the rest. Merging the default instance returns at once, since it has nothing
      /// set.
      /// </summary>
      public override Builder MergeFrom(SwitchEquipmentRequest other) {
        if (other == global::Sh.ServerInteraction.SwitchEquipmentRequest.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasUnitId) {
          UnitId = other.UnitId;
        }
        if (other.HasEquipmentType) {
          EquipmentType = other.EquipmentType;
        }
        if (other.HasSourceSlotIndex) {
          SourceSlotIndex = other.SourceSlotIndex;
        }
        if (other.HasTargetSlotIndex) {
          TargetSlotIndex = other.TargetSlotIndex;
        }
        if (other.HasCount) {
          Count = other.Count;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the stream reports no more and hands unknown tags to ParseUnknownField. A
      /// tag of 0 throws as invalid, and an end-group tag ends the merge early when this message
      /// sits inside a group. A field seen twice is overwritten, so the last value wins.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Some input streams report a field by name with tag 0. The name is looked up in the
          // sorted table and replaced by its tag, so "count" becomes 40; a name not in the table
          // goes to ParseUnknownField.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_switchEquipmentRequestFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _switchEquipmentRequestFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadInt32 reports whether a value was read, and that result becomes the has-flag.
              result.hasUnitId = input.ReadInt32(ref result.unitId_);
              break;
            }
            case 16: {
              // ReadEnum succeeds only for a number the enum defines. For any other number,
              // hasEquipmentType is not set by this read and the number is not kept.
              object unknown;
              if(input.ReadEnum(ref result.equipmentType_, out unknown)) {
                result.hasEquipmentType = true;
              } else if(unknown is int) {
              }
              break;
            }
            case 24: {
              result.hasSourceSlotIndex = input.ReadInt32(ref result.sourceSlotIndex_);
              break;
            }
            case 32: {
              result.hasTargetSlotIndex = input.ReadInt32(ref result.targetSlotIndex_);
              break;
            }
            case 40: {
              result.hasCount = input.ReadInt32(ref result.count_);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      /// <summary>
      /// Builder getters read result directly without PrepareBuilder, so reading never triggers a
      /// copy.
      /// </summary>
      public bool HasUnitId {
        get { return result.hasUnitId; }
      }
      public int UnitId {
        get { return result.UnitId; }
        set { SetUnitId(value); }
      }
      /// <summary>
      /// Like every setter here, it copies a shared message first, then sets the value and its
      /// flag, and returns the builder for chaining.
      /// </summary>
      public Builder SetUnitId(int value) {
        PrepareBuilder();
        result.hasUnitId = true;
        result.unitId_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0 and clears the flag, so the field is no longer written and the
      /// builder fails IsInitialized until it is set again.
      /// </summary>
      public Builder ClearUnitId() {
        PrepareBuilder();
        result.hasUnitId = false;
        result.unitId_ = 0;
        return this;
      }
      
      public bool HasEquipmentType {
        get { return result.hasEquipmentType; }
      }
      public global::Sh.Settings.EquipmentType EquipmentType {
        get { return result.EquipmentType; }
        set { SetEquipmentType(value); }
      }
      public Builder SetEquipmentType(global::Sh.Settings.EquipmentType value) {
        PrepareBuilder();
        result.hasEquipmentType = true;
        result.equipmentType_ = value;
        return this;
      }
      public Builder ClearEquipmentType() {
        PrepareBuilder();
        result.hasEquipmentType = false;
        // Resets to UNKNOWN_EQUIPMENT with the flag cleared; the field is still required, so
        // IsInitialized reports false afterwards.
        result.equipmentType_ = global::Sh.Settings.EquipmentType.UNKNOWN_EQUIPMENT;
        return this;
      }
      
      public bool HasSourceSlotIndex {
        get { return result.hasSourceSlotIndex; }
      }
      public int SourceSlotIndex {
        get { return result.SourceSlotIndex; }
        set { SetSourceSlotIndex(value); }
      }
      public Builder SetSourceSlotIndex(int value) {
        PrepareBuilder();
        result.hasSourceSlotIndex = true;
        result.sourceSlotIndex_ = value;
        return this;
      }
      public Builder ClearSourceSlotIndex() {
        PrepareBuilder();
        result.hasSourceSlotIndex = false;
        result.sourceSlotIndex_ = 0;
        return this;
      }
      
      public bool HasTargetSlotIndex {
        get { return result.hasTargetSlotIndex; }
      }
      public int TargetSlotIndex {
        get { return result.TargetSlotIndex; }
        set { SetTargetSlotIndex(value); }
      }
      public Builder SetTargetSlotIndex(int value) {
        PrepareBuilder();
        result.hasTargetSlotIndex = true;
        result.targetSlotIndex_ = value;
        return this;
      }
      public Builder ClearTargetSlotIndex() {
        PrepareBuilder();
        result.hasTargetSlotIndex = false;
        result.targetSlotIndex_ = 0;
        return this;
      }
      
      public bool HasCount {
        get { return result.hasCount; }
      }
      public int Count {
        get { return result.Count; }
        set { SetCount(value); }
      }
      public Builder SetCount(int value) {
        PrepareBuilder();
        result.hasCount = true;
        result.count_ = value;
        return this;
      }
      public Builder ClearCount() {
        PrepareBuilder();
        result.hasCount = false;
        // Resets to 1, matching the field's initial value, not to 0.
        result.count_ = 1;
        return this;
      }
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SendCaravanRequest : Google.ProtocolBuffers.GeneratedMessageLite<SendCaravanRequest, SendCaravanRequest.Builder> {
    private static readonly SendCaravanRequest defaultInstance = new SendCaravanRequest().MakeReadOnly();
    /// <summary>
    /// Sorted order puts "slotIndex" first, mapped to tag 16, and "zoneId" second, mapped to tag 8;
    /// WriteTo relies on the same positions.
    /// </summary>
    private static readonly string[] _sendCaravanRequestFieldNames = new string[] { "slotIndex", "zoneId" };
    private static readonly uint[] _sendCaravanRequestFieldTags = new uint[] { 16, 8 };

    #region Extensions
    /// <summary>
    /// Extension field number on BaseRequest, distinct from the 213 used by SwitchEquipmentRequest.
    /// </summary>
    public const int CmdFieldNumber = 235;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SendCaravanRequest> Cmd;
    #endregion

    public const int ZoneIdFieldNumber = 1;
    private bool hasZoneId;
    private int zoneId_;
    public const int SlotIndexFieldNumber = 2;
    private bool hasSlotIndex;
    private int slotIndex_;

    private SendCaravanRequest() { }

    static SendCaravanRequest() {
      // Same order as in SwitchEquipmentRequest: the descriptor class is touched first, then the
      // extension is created.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
      Cmd = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SendCaravanRequest>("Sh.ServerInteraction.SendCaravanRequest.cmd", global::Sh.ServerInteraction.BaseRequest.DefaultInstance, null, global::Sh.ServerInteraction.SendCaravanRequest.DefaultInstance, null, CmdFieldNumber, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }
    
    public static SendCaravanRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SendCaravanRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SendCaravanRequest ThisMessage {
      get { return this; }
    }

    public bool HasZoneId {
      get { return hasZoneId; }
    }
    public int ZoneId {
      get { return zoneId_; }
    }
    
    public bool HasSlotIndex {
      get { return hasSlotIndex; }
    }
    public int SlotIndex {
      get { return slotIndex_; }
    }
    
    /// <summary>
    /// Both fields are required and there is no optional one, so BuildParsed accepts only input
    /// that carries both.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasZoneId) return false;
        if (!hasSlotIndex) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes zoneId (field 1) before slotIndex (field 2). Their field_names indexes are the
    /// reverse of their field numbers because the names are sorted.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _sendCaravanRequestFieldNames;
      if (hasZoneId) {
        output.WriteInt32(1, field_names[1], ZoneId);
      }
      if (hasSlotIndex) {
        output.WriteInt32(2, field_names[0], SlotIndex);
      }
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// For example, ZoneId 7 with SlotIndex 0 set gives 2 + 2 = 4 bytes, since a set zero still
    /// costs a tag byte and one value byte.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasZoneId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, ZoneId);
      }
      if (hasSlotIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, SlotIndex);
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// With ZoneId and SlotIndex both 5, the two XORs cancel and the hash equals the type's hash
    /// alone.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasZoneId) hash ^= ZoneId.GetHashCode();
      if (hasSlotIndex) hash ^= SlotIndex.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Presence counts: SlotIndex set to 0 is not equal to SlotIndex unset, even though both read
    /// as 0.
    /// </summary>
    public override bool Equals(object obj) {
      SendCaravanRequest other = obj as SendCaravanRequest;
      if (other == null) return false;
      if (hasZoneId != other.hasZoneId || (hasZoneId && !zoneId_.Equals(other.zoneId_))) return false;
      if (hasSlotIndex != other.hasSlotIndex || (hasSlotIndex && !slotIndex_.Equals(other.slotIndex_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("zoneId", hasZoneId, zoneId_, writer);
      PrintField("slotIndex", hasSlotIndex, slotIndex_, writer);
    }
    
    public static SendCaravanRequest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static SendCaravanRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SendCaravanRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static SendCaravanRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SendCaravanRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static SendCaravanRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Length-prefixed read, so consecutive SendCaravanRequest messages can share one stream.
    /// </summary>
    public static SendCaravanRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SendCaravanRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SendCaravanRequest ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static SendCaravanRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    private SendCaravanRequest MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SendCaravanRequest prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : Google.ProtocolBuffers.GeneratedBuilderLite<SendCaravanRequest, Builder> {
      private bool resultIsReadOnly;
      private SendCaravanRequest result;
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SendCaravanRequest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Same copy-on-write step as in SwitchEquipmentRequest.Builder. The flag is cleared before
      /// merging so the setters' own PrepareBuilder calls return at once.
      /// </summary>
      private SendCaravanRequest PrepareBuilder() {
        if (resultIsReadOnly) {
          SendCaravanRequest original = result;
          result = new SendCaravanRequest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override SendCaravanRequest MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override SendCaravanRequest DefaultInstanceForType {
        get { return global::Sh.ServerInteraction.SendCaravanRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks result shared on hand-out, so a later SetZoneId or SetSlotIndex on this builder
      /// works on a copy.
      /// </summary>
      public override SendCaravanRequest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is SendCaravanRequest) {
          return MergeFrom((SendCaravanRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Overwrites only the fields that other has set; the default instance is skipped by
      /// reference.
      /// </summary>
      public override Builder MergeFrom(SendCaravanRequest other) {
        if (other == global::Sh.ServerInteraction.SendCaravanRequest.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasZoneId) {
          ZoneId = other.ZoneId;
        }
        if (other.HasSlotIndex) {
          SlotIndex = other.SlotIndex;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Same read loop as for SwitchEquipmentRequest, with two known tags; every other tag,
      /// including 24, 32 and 40, goes to ParseUnknownField.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_sendCaravanRequestFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _sendCaravanRequestFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The has-flag records whether ReadInt32 read a value.
              result.hasZoneId = input.ReadInt32(ref result.zoneId_);
              break;
            }
            case 16: {
              result.hasSlotIndex = input.ReadInt32(ref result.slotIndex_);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public bool HasZoneId {
        get { return result.hasZoneId; }
      }
      public int ZoneId {
        get { return result.ZoneId; }
        set { SetZoneId(value); }
      }
      public Builder SetZoneId(int value) {
        PrepareBuilder();
        result.hasZoneId = true;
        result.zoneId_ = value;
        return this;
      }
      /// <summary>
      /// Clearing either field makes the builder fail IsInitialized until it is set again, since
      /// both fields are required.
      /// </summary>
      public Builder ClearZoneId() {
        PrepareBuilder();
        result.hasZoneId = false;
        result.zoneId_ = 0;
        return this;
      }
      
      public bool HasSlotIndex {
        get { return result.hasSlotIndex; }
      }
      public int SlotIndex {
        get { return result.SlotIndex; }
        set { SetSlotIndex(value); }
      }
      public Builder SetSlotIndex(int value) {
        PrepareBuilder();
        result.hasSlotIndex = true;
        result.slotIndex_ = value;
        return this;
      }
      public Builder ClearSlotIndex() {
        PrepareBuilder();
        result.hasSlotIndex = false;
        result.slotIndex_ = 0;
        return this;
      }
    }
  }
}
