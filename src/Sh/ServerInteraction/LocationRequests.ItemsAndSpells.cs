/*
 * Holds immutable request messages in protocol-buffer wire format: disenchanting from a storage
 * slot, adding an item, setting a unit stat, and starting or forcing a spell upgrade in a room.
 * Each top-level class pairs a CmdFieldNumber (258 to 262) with a static Cmd extension slot typed
 * against BaseRequest, which lets the message travel as an extension of a BaseRequest. A message
 * is built either from constructor arguments or by a constructor that reads wire tags until
 * ReadTag reports no more or an end-group tag appears. WriteTo emits fields in ascending field
 * order under the same conditions CalcSerializedSize uses, so the reported size matches the bytes
 * written. Every message class keeps its state in readonly fields and touches
 * LocationRequests.Descriptor in its static constructor, so the shared DefaultInstance objects
 * never change after construction.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  /// <summary>
  /// Request keyed by a storage index, with an optional count and three optional nested messages
  /// (equipment, gemstone, equipment view). Nested messages are present when non-null; the count
  /// needs the separate hasCount flag because an int cannot be null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DisenchantRequest : pb::GeneratedMessageLite<DisenchantRequest> {
    /// <summary>
    /// Default has index 0, no count and all nested messages null, so HasCount and every Has*
    /// property report false on it.
    /// </summary>
    private static readonly DisenchantRequest defaultInstance = new DisenchantRequest(0, 0, null, null, null);

    /// <summary>
    /// No initializer in this class, so as a static reference field it holds null until something
    /// assigns it.
    /// </summary>
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.DisenchantRequest> Cmd;

    private readonly int storageIndex_;
    /// <summary>
    /// Kept apart from count_ so that an explicit count of 0, which is written on the wire, differs
    /// from no count, where field 2 is omitted.
    /// </summary>
    private readonly bool hasCount;
    private readonly int count_;
    /// <summary>
    /// For the three nested messages, null means absent; it suppresses the field in WriteTo and
    /// CalcSerializedSize and makes the matching Has* property false.
    /// </summary>
    private readonly Types.EquipmentWrapper equipment_;
    private readonly global::Sh.Settings.GemstoneEntry gemstone_;
    private readonly Types.EquipmentViewWrapper equipmentView_;

    private DisenchantRequest() {
    }
    /// <summary>
    /// Field number paired with the Cmd extension; each request class here has its own, running 258
    /// through 262.
    /// </summary>
    public const int CmdFieldNumber = 258;

    /// <summary>
    /// The nullable count drives the presence flag. For example, (5, null, e) leaves hasCount false
    /// and count_ 0, while (5, 0, e) sets hasCount true so that WriteTo emits field 2 with value 0.
    /// Gemstone and view default to null and are then left out of the encoding.
    /// </summary>
    public DisenchantRequest(int _storageIndex, int? _count, Types.EquipmentWrapper _equipment, global::Sh.Settings.GemstoneEntry _gemstone = null, Types.EquipmentViewWrapper _equipmentView = null) {
      storageIndex_ = _storageIndex;
      if (_count != null) {count_ = _count.Value; hasCount = true;}
      equipment_ = _equipment;
      gemstone_ = _gemstone;
      equipmentView_ = _equipmentView;
    }

    /// <summary>
    /// Each tag packs (field &lt;&lt; 3) | wireType. So 8 and 16 are fields 1 and 2 as varints, and
    /// 26, 34 and 42 are fields 3, 4 and 5 as length-delimited messages (3 &lt;&lt; 3 | 2 = 26).
    /// Fields absent from the stream keep 0, false or null. A field number seen twice overwrites
    /// the earlier value.
    /// </summary>
    public DisenchantRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Tag 0 is never a valid tag in the wire format, so the stream is rejected at once.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // The default case sits before the numbered cases, but a C# switch matches by value, so
          // the order has no effect.
          default: {
            // An end-group tag closes this message when it is being read as a group; any other
            // unrecognised tag goes to ParseUnknownField instead of raising an error.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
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
            // ReadInt32 returns whether a value was read, and that result becomes the presence
            // flag for Count.
            hasCount = input.ReadInt32(out count_);
            break;
          }
          case 26: {
            // The nested message is read with its type's DefaultInstance as the prototype and the
            // same extension registry as the outer message.
            equipment_ = input.ReadMessage<global::Sh.ServerInteraction.DisenchantRequest.Types.EquipmentWrapper>(global::Sh.ServerInteraction.DisenchantRequest.Types.EquipmentWrapper.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            gemstone_ = input.ReadMessage<global::Sh.Settings.GemstoneEntry>(global::Sh.Settings.GemstoneEntry.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            equipmentView_ = input.ReadMessage<global::Sh.ServerInteraction.DisenchantRequest.Types.EquipmentViewWrapper>(global::Sh.ServerInteraction.DisenchantRequest.Types.EquipmentViewWrapper.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Reached only when ReadTag returns false; CheckLastTagZero then checks that reading stopped
      // on a zero last tag and not partway through a group.
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Nested message types used by DisenchantRequest for fields 3 and 5.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Pairs an equipment id with a tier id, both always written; carried as field 3 of
      /// DisenchantRequest.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class EquipmentWrapper : pb::GeneratedMessageLite<EquipmentWrapper> {
        private static readonly EquipmentWrapper defaultInstance = new EquipmentWrapper(0, 0);

        private readonly int equipmentId_;
        private readonly int tierId_;

        private EquipmentWrapper() {
        }

        public EquipmentWrapper(int _equipmentId, int _tierId) {
          equipmentId_ = _equipmentId;
          tierId_ = _tierId;
        }

        /// <summary>
        /// Same tag loop as the outer request. Tag 8 is field 1 (equipmentId) and tag 16 is field 2
        /// (tierId); a field missing from the stream stays 0.
        /// </summary>
        public EquipmentWrapper(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out equipmentId_);
                break;
              }
              case 16: {
                input.ReadInt32(out tierId_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        /// <summary>
        /// Reads LocationRequests.Descriptor so that type's static initialisation runs before this
        /// class is first used; the comparison result is thrown away.
        /// </summary>
        static EquipmentWrapper() {
          object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
        }

        /// <summary>
        /// Lets an existing instance, such as DefaultInstance, produce a newly parsed one from a
        /// stream.
        /// </summary>
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new EquipmentWrapper(input, extensionRegistry);
        }

        public static EquipmentWrapper DefaultInstance {
          get { return defaultInstance; }
        }

        public override EquipmentWrapper DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public int EquipmentId {
          get { return equipmentId_; }
        }

        public int TierId {
          get { return tierId_; }
        }

        /// <summary>
        /// Both fields are written unconditionally in field order, even when 0, which matches what
        /// CalcSerializedSize counts.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, equipmentId_);
          output.WriteInt32(2, tierId_);
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// Each int32 costs one tag byte (field numbers below 16) plus its varint. For example,
        /// EquipmentWrapper(7, 2) is 2 + 2 = 4 bytes, and an id of 300 needs two value bytes,
        /// giving 5. A negative value is sign-extended to a ten-byte varint.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, equipmentId_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, tierId_);
          return size;
        }

        /// <summary>
        /// Constant result, so any two instances that are equal under Equals also hash alike.
        /// </summary>
        public override int GetHashCode() {
          return 0;
        }

        /// <summary>
        /// True only for another EquipmentWrapper with the same equipment id and tier id; null or
        /// any other type gives false.
        /// </summary>
        public override bool Equals(object obj) {
          EquipmentWrapper other = obj as EquipmentWrapper;
          if (other == null) return false;
          if (equipmentId_ != other.equipmentId_) return false;
          if (tierId_ != other.tierId_) return false;
          return true;
        }

        /// <summary>
        /// Both fields are flagged present, since neither has an absent state.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("equipmentId", true, equipmentId_, writer);
          PrintField("tierId", true, tierId_, writer);
        }
      }

      /// <summary>
      /// Wraps a single equipment view id; carried as field 5 of DisenchantRequest.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class EquipmentViewWrapper : pb::GeneratedMessageLite<EquipmentViewWrapper> {
        private static readonly EquipmentViewWrapper defaultInstance = new EquipmentViewWrapper(0);

        private readonly int equipmentViewId_;

        private EquipmentViewWrapper() {
        }

        public EquipmentViewWrapper(int _equipmentViewId) {
          equipmentViewId_ = _equipmentViewId;
        }

        /// <summary>
        /// Only tag 8 (field 1, varint) is recognised; if it is missing, the id stays 0.
        /// </summary>
        public EquipmentViewWrapper(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out equipmentViewId_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        /// <summary>
        /// Same Descriptor access as in the other message classes, run before first use of this
        /// type.
        /// </summary>
        static EquipmentViewWrapper() {
          object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new EquipmentViewWrapper(input, extensionRegistry);
        }

        public static EquipmentViewWrapper DefaultInstance {
          get { return defaultInstance; }
        }

        public override EquipmentViewWrapper DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public int EquipmentViewId {
          get { return equipmentViewId_; }
        }

        /// <summary>
        /// The single field is always written, matching CalcSerializedSize.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, equipmentViewId_);
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// One tag byte plus the varint: an id of 1 gives 2 bytes, and 128 gives 3 because values
        /// above 127 need a second varint byte.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, equipmentViewId_);
          return size;
        }

        public override int GetHashCode() {
          return 0;
        }

        /// <summary>
        /// Compares only the view id; null and other types are unequal.
        /// </summary>
        public override bool Equals(object obj) {
          EquipmentViewWrapper other = obj as EquipmentViewWrapper;
          if (other == null) return false;
          if (equipmentViewId_ != other.equipmentViewId_) return false;
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("equipmentViewId", true, equipmentViewId_, writer);
        }
      }

    }
    /// <summary>
    /// Triggers LocationRequests' static initialisation, as the nested classes do.
    /// </summary>
    static DisenchantRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DisenchantRequest(input, extensionRegistry);
    }


    public static DisenchantRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override DisenchantRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int StorageIndex {
      get { return storageIndex_; }
    }

    /// <summary>
    /// False on DefaultInstance, when the count was passed as null, and when field 2 was absent
    /// from the parsed stream. Count then reads 0, so check this flag to tell an absent count from
    /// a zero one.
    /// </summary>
    public bool HasCount {
      get { return hasCount; }
    }
    public int Count {
      get { return count_; }
    }

    /// <summary>
    /// Presence of each nested message is a null test; there is no stored flag for it.
    /// </summary>
    public bool HasEquipment {
      get { return equipment_ != null; }
    }
    public global::Sh.ServerInteraction.DisenchantRequest.Types.EquipmentWrapper Equipment {
      get { return equipment_; }
    }

    public bool HasGemstone {
      get { return gemstone_ != null; }
    }
    public global::Sh.Settings.GemstoneEntry Gemstone {
      get { return gemstone_; }
    }

    public bool HasEquipmentView {
      get { return equipmentView_ != null; }
    }
    public global::Sh.ServerInteraction.DisenchantRequest.Types.EquipmentViewWrapper EquipmentView {
      get { return equipmentView_; }
    }

    /// <summary>
    /// Writes storageIndex always, then count and each nested message only when present, in
    /// ascending field order. The conditions mirror CalcSerializedSize so the computed size matches
    /// the bytes written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteInt32(1, storageIndex_);
      if (hasCount) {
        output.WriteInt32(2, Count);
      }
      if (equipment_ != null) {
        output.WriteMessage(3, Equipment);
      }
      if (gemstone_ != null) {
        output.WriteMessage(4, Gemstone);
      }
      if (equipmentView_ != null) {
        output.WriteMessage(5, EquipmentView);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Example: StorageIndex 5, count 2 and Equipment(7, 2). Field 1 gives 1 + 1 = 2, field 2 gives
    /// 2, and field 3 gives tag 1 + length prefix 1 + body 4 = 6, for 10 bytes in all. Nothing is
    /// cached, so every SerializedSize call walks the nested messages again.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, storageIndex_);
      if (hasCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Count);
      }
      if (equipment_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, Equipment);
      }
      if (gemstone_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, Gemstone);
      }
      if (equipmentView_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, EquipmentView);
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// An absent count or message equals only an absent one. Counts are compared only when both
    /// sides have one. A non-null nested message delegates to its own Equals, which for the wrapper
    /// types returns false when the other side is null.
    /// </summary>
    public override bool Equals(object obj) {
      DisenchantRequest other = obj as DisenchantRequest;
      if (other == null) return false;
      if (storageIndex_ != other.storageIndex_) return false;
      // A set count of 0 differs from an unset count, because the flags are compared before the
      // values.
      if (hasCount != other.hasCount || hasCount && !count_.Equals(other.count_)) return false;
      if ((equipment_ == null && other.equipment_ != null) || (equipment_ != null && !equipment_.Equals(other.equipment_))) return false;
      if ((gemstone_ == null && other.gemstone_ != null) || (gemstone_ != null && !gemstone_.Equals(other.gemstone_))) return false;
      if ((equipmentView_ == null && other.equipmentView_ != null) || (equipmentView_ != null && !equipmentView_.Equals(other.equipmentView_))) return false;
      return true;
    }

    /// <summary>
    /// Optional fields pass their presence test as the flag, so the printer can tell which are
    /// absent; storageIndex is always flagged present.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("storageIndex", true, storageIndex_, writer);
      PrintField("count", hasCount, count_, writer);
      PrintField("equipment", equipment_ != null, equipment_, writer);
      PrintField("gemstone", gemstone_ != null, gemstone_, writer);
      PrintField("equipmentView", equipmentView_ != null, equipmentView_, writer);
    }
    #region Extensions
    #endregion
  }
  /// <summary>
  /// Carries an item type enum and an integer item id, both always written; there is no presence
  /// tracking for either.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AddItemRequest : pb::GeneratedMessageLite<AddItemRequest> {
    /// <summary>
    /// Default is UNKNOWN_ITEM with id 0.
    /// </summary>
    private static readonly AddItemRequest defaultInstance = new AddItemRequest(global::Sh.Settings.ItemEntry.Types.Type.UNKNOWN_ITEM, 0);

    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.AddItemRequest> Cmd;

    private readonly global::Sh.Settings.ItemEntry.Types.Type itemType_;
    private readonly int itemId_;

    private AddItemRequest() {
    }
    public const int CmdFieldNumber = 259;

    public AddItemRequest(global::Sh.Settings.ItemEntry.Types.Type _itemType, int _itemId) {
      itemType_ = _itemType;
      itemId_ = _itemId;
    }

    /// <summary>
    /// Tag 8 reads field 1 as an enum, with itemType_ passed by ref; tag 16 reads field 2 into
    /// itemId_. A field absent from the stream keeps the enum's zero value or 0.
    /// </summary>
    public AddItemRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadEnum(ref itemType_);
            break;
          }
          case 16: {
            input.ReadInt32(out itemId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Same Descriptor access as the other message classes, run before first use.
    /// </summary>
    static AddItemRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AddItemRequest(input, extensionRegistry);
    }


    public static AddItemRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override AddItemRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public global::Sh.Settings.ItemEntry.Types.Type ItemType {
      get { return itemType_; }
    }

    public int ItemId {
      get { return itemId_; }
    }

    /// <summary>
    /// Both fields go out unconditionally in field order, matching CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteEnum(1, (int) itemType_, itemType_);
      output.WriteInt32(2, itemId_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// An enum is sized as the varint of its integer value: an item type with value 3 and id 42
    /// gives 2 + 2 = 4 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) ItemType);
      size += pb::CodedOutputStream.ComputeInt32Size(2, itemId_);
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Equal only when both the enum value and the id match; null and other types give false.
    /// </summary>
    public override bool Equals(object obj) {
      AddItemRequest other = obj as AddItemRequest;
      if (other == null) return false;
      if (itemType_ != other.itemType_) return false;
      if (itemId_ != other.itemId_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("itemType", true, itemType_, writer);
      PrintField("itemId", true, itemId_, writer);
    }
    #region Extensions
    #endregion
  }
  /// <summary>
  /// Carries a unit id, a UnitStat enum and an integer stat value, all three always written as
  /// fields 1 to 3.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SetUnitStatRequest : pb::GeneratedMessageLite<SetUnitStatRequest> {
    /// <summary>
    /// Default is unit 0, UNKNOWN_UNIT_STAT and value 0.
    /// </summary>
    private static readonly SetUnitStatRequest defaultInstance = new SetUnitStatRequest(0, global::Sh.Settings.UnitStat.UNKNOWN_UNIT_STAT, 0);

    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SetUnitStatRequest> Cmd;

    private readonly int unitId_;
    private readonly global::Sh.Settings.UnitStat statType_;
    private readonly int statValue_;

    private SetUnitStatRequest() {
    }
    public const int CmdFieldNumber = 260;

    public SetUnitStatRequest(int _unitId, global::Sh.Settings.UnitStat _statType, int _statValue) {
      unitId_ = _unitId;
      statType_ = _statType;
      statValue_ = _statValue;
    }

    /// <summary>
    /// Tags 8, 16 and 24 are fields 1 to 3. Field 2 is the enum and is read by ref, as in
    /// AddItemRequest.
    /// </summary>
    public SetUnitStatRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out unitId_);
            break;
          }
          case 16: {
            input.ReadEnum(ref statType_);
            break;
          }
          case 24: {
            input.ReadInt32(out statValue_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    static SetUnitStatRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SetUnitStatRequest(input, extensionRegistry);
    }


    public static SetUnitStatRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override SetUnitStatRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int UnitId {
      get { return unitId_; }
    }

    public global::Sh.Settings.UnitStat StatType {
      get { return statType_; }
    }

    public int StatValue {
      get { return statValue_; }
    }

    /// <summary>
    /// All three fields are written unconditionally, in the order CalcSerializedSize counts them.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteInt32(1, unitId_);
      output.WriteEnum(2, (int) statType_, statType_);
      output.WriteInt32(3, statValue_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Example: unit 10, a stat whose enum value is 2, and value -1 give 2 + 2 + (1 + 10) = 15
    /// bytes, because a negative int32 becomes a ten-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, unitId_);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) StatType);
      size += pb::CodedOutputStream.ComputeInt32Size(3, statValue_);
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Field-by-field equality on the unit id, stat type and stat value.
    /// </summary>
    public override bool Equals(object obj) {
      SetUnitStatRequest other = obj as SetUnitStatRequest;
      if (other == null) return false;
      if (unitId_ != other.unitId_) return false;
      if (statType_ != other.statType_) return false;
      if (statValue_ != other.statValue_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("unitId", true, unitId_, writer);
      PrintField("statType", true, statType_, writer);
      PrintField("statValue", true, statValue_, writer);
    }
    #region Extensions
    #endregion
  }
  /// <summary>
  /// Carries a room id and a spell id, both always written as fields 1 and 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class StartSpellProductionOrUpgradeRequest : pb::GeneratedMessageLite<StartSpellProductionOrUpgradeRequest> {
    private static readonly StartSpellProductionOrUpgradeRequest defaultInstance = new StartSpellProductionOrUpgradeRequest(0, 0);

    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.StartSpellProductionOrUpgradeRequest> Cmd;

    private readonly int roomId_;
    private readonly int spellId_;

    private StartSpellProductionOrUpgradeRequest() {
    }
    public const int CmdFieldNumber = 261;

    public StartSpellProductionOrUpgradeRequest(int _roomId, int _spellId) {
      roomId_ = _roomId;
      spellId_ = _spellId;
    }

    /// <summary>
    /// Tags 8 and 16 fill roomId_ and spellId_; any other nonzero tag that is not an end-group tag
    /// goes to ParseUnknownField.
    /// </summary>
    public StartSpellProductionOrUpgradeRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out roomId_);
            break;
          }
          case 16: {
            input.ReadInt32(out spellId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    static StartSpellProductionOrUpgradeRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new StartSpellProductionOrUpgradeRequest(input, extensionRegistry);
    }


    public static StartSpellProductionOrUpgradeRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override StartSpellProductionOrUpgradeRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int RoomId {
      get { return roomId_; }
    }

    public int SpellId {
      get { return spellId_; }
    }

    /// <summary>
    /// Both ids are written unconditionally, even when 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteInt32(1, roomId_);
      output.WriteInt32(2, spellId_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Example: room 3 and spell 200 give 2 + (1 + 2) = 5 bytes, since 200 is above 127 and needs
    /// two varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, roomId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, spellId_);
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Equal only when both ids match.
    /// </summary>
    public override bool Equals(object obj) {
      StartSpellProductionOrUpgradeRequest other = obj as StartSpellProductionOrUpgradeRequest;
      if (other == null) return false;
      if (roomId_ != other.roomId_) return false;
      if (spellId_ != other.spellId_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("roomId", true, roomId_, writer);
      PrintField("spellId", true, spellId_, writer);
    }
    #region Extensions
    #endregion
  }
  /// <summary>
  /// Carries a room id, a price and a left-time value, all three always written as fields 1 to 3.
  /// Nothing in this class relates price to leftTime.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ForceSpellUpgradeRequest : pb::GeneratedMessageLite<ForceSpellUpgradeRequest> {
    private static readonly ForceSpellUpgradeRequest defaultInstance = new ForceSpellUpgradeRequest(0, 0, 0);

    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ForceSpellUpgradeRequest> Cmd;

    private readonly int roomId_;
    private readonly int price_;
    private readonly int leftTime_;

    private ForceSpellUpgradeRequest() {
    }
    public const int CmdFieldNumber = 262;

    public ForceSpellUpgradeRequest(int _roomId, int _price, int _leftTime) {
      roomId_ = _roomId;
      price_ = _price;
      leftTime_ = _leftTime;
    }

    /// <summary>
    /// Tags 8, 16 and 24 map to roomId_, price_ and leftTime_; fields absent from the stream stay
    /// 0.
    /// </summary>
    public ForceSpellUpgradeRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out roomId_);
            break;
          }
          case 16: {
            input.ReadInt32(out price_);
            break;
          }
          case 24: {
            input.ReadInt32(out leftTime_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    static ForceSpellUpgradeRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ForceSpellUpgradeRequest(input, extensionRegistry);
    }


    public static ForceSpellUpgradeRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override ForceSpellUpgradeRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int RoomId {
      get { return roomId_; }
    }

    public int Price {
      get { return price_; }
    }

    public int LeftTime {
      get { return leftTime_; }
    }

    /// <summary>
    /// All three fields are written unconditionally, matching CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteInt32(1, roomId_);
      output.WriteInt32(2, price_);
      output.WriteInt32(3, leftTime_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Example: room 1, price 50 and leftTime 3600 give 2 + 2 + (1 + 2) = 7 bytes; 3600 is below
    /// 16384, so it fits in two varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, roomId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, price_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, leftTime_);
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// All three fields must match; null and other types give false.
    /// </summary>
    public override bool Equals(object obj) {
      ForceSpellUpgradeRequest other = obj as ForceSpellUpgradeRequest;
      if (other == null) return false;
      if (roomId_ != other.roomId_) return false;
      if (price_ != other.price_) return false;
      if (leftTime_ != other.leftTime_) return false;
      return true;
    }

    /// <summary>
    /// All three fields are printed as present, since none has an absent state.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("roomId", true, roomId_, writer);
      PrintField("price", true, price_, writer);
      PrintField("leftTime", true, leftTime_, writer);
    }
    #region Extensions
    #endregion
  }

}

#endregion Designer generated code
