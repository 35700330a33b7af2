/*
 * Defines six immutable protocol buffer lite message types, each attached to TutorialAction as an
 * extension under its own field number from 109 to 114, carrying the parameters of tutorial
 * actions. Each type is built either by its value constructor or by its stream constructor, which
 * reads tagged fields until the input ends or an end-group tag appears. Output goes through
 * WriteTo, and CalcSerializedSize sums the bytes for the same fields under the same presence
 * checks, so the two must stay in step whenever a field changes. Optional scalar fields keep a
 * separate presence flag, while the message field Offset uses null to mean absent. Each type's
 * static constructor builds a shared default instance and touches the Tutorial descriptor.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {
  /// <summary>
  /// Message with Ui and Orientation always written and three optional fields:
  /// SkipFailOnStateChange and CompleteOnAnyInput tracked by bool flags, and Offset tracked by
  /// being non-null. All fields are readonly, so an instance never changes after construction.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TutorialShowArrowUI : pb::GeneratedMessageLite<TutorialShowArrowUI> {
    /// <summary>
    /// Leaves every field at its initializer or type default: Ui null, Orientation DOWN, both flags
    /// false, Offset null.
    /// </summary>
    private TutorialShowArrowUI() {}

    /// <summary>
    /// Presence comes from the nullable arguments: null for _skipFailOnStateChange or
    /// _completeOnAnyInput leaves that flag false, so the field is neither written nor compared,
    /// and null for _offset makes HasOffset false. A non-null value marks the field present even
    /// when it equals the type default, such as false.
    /// </summary>
    public TutorialShowArrowUI(string _ui, global::Sh.Settings.ArrowOrientation _orientation, global::Sh.Settings.TutorialGameStateId? _skipFailOnStateChange, global::Sh.Settings.Pair _offset, bool? _completeOnAnyInput = null) {
      ui_ = _ui;
      orientation_ = _orientation;
      if (_skipFailOnStateChange.HasValue) {
        skipFailOnStateChange_ = _skipFailOnStateChange.Value;
        hasSkipFailOnStateChange = true;
      }
      offset_ = _offset;
      if (_completeOnAnyInput.HasValue) {
        completeOnAnyInput_ = _completeOnAnyInput.Value;
        hasCompleteOnAnyInput = true;
      }
    }

    /// <summary>
    /// The shared default marks both optional scalars present (TUTORIAL_GAME_STATE_DEFAULT and
    /// false), whereas parsing empty input leaves both flags false, so Equals reports those two
    /// instances as different.
    /// </summary>
    static TutorialShowArrowUI() {
      defaultInstance = new TutorialShowArrowUI(null, global::Sh.Settings.ArrowOrientation.DOWN, global::Sh.Settings.TutorialGameStateId.TUTORIAL_GAME_STATE_DEFAULT, null, false);
      // Reads the Tutorial descriptor only for the side effect of running that class's static
      // initialization; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.Tutorial.Descriptor, null);
    }
    
    private static readonly TutorialShowArrowUI defaultInstance;
    /// <summary>
    /// Field number under which this message is stored as an extension of TutorialAction.
    /// </summary>
    public const int ExtFieldNumber = 109;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction, global::Sh.Settings.TutorialShowArrowUI> Ext;
    
    /// <summary>
    /// Compares field by field and stops at the first difference. Optional scalars match only when
    /// both presence flags agree and, if set, the values agree; a value behind a cleared flag is
    /// ignored. Ui uses string value equality, so two null Ui values match.
    /// </summary>
    public override bool Equals(object obj) {
      TutorialShowArrowUI other = obj as TutorialShowArrowUI;
      if (other == null) {
        return false;
      }
      
      if (ui_ != other.ui_) {
        return false;
      }

      if (orientation_ != other.orientation_) {
        return false;
      }

      if (hasSkipFailOnStateChange != other.hasSkipFailOnStateChange || (hasSkipFailOnStateChange && !skipFailOnStateChange_.Equals(other.skipFailOnStateChange_))) {
        return false;
      }

      // Offsets match when both are null, or when this offset is non-null and its Pair.Equals
      // accepts the other's offset.
      if ((offset_ == null && other.offset_ != null) || (offset_ != null && !offset_.Equals(other.offset_))) {
        return false;
      }

      if (hasCompleteOnAnyInput != other.hasCompleteOnAnyInput || (hasCompleteOnAnyInput && !completeOnAnyInput_.Equals(other.completeOnAnyInput_))) {
        return false;
      }

      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      #pragma warning disable CS0612, CS0618, CS0675
      PrintField("ui", true, ui_, writer);
      PrintField("orientation", true, orientation_, writer);
      PrintField("skipFailOnStateChange", hasSkipFailOnStateChange, skipFailOnStateChange_, writer);
      PrintField("offset", offset_ != null, offset_, writer);
      PrintField("completeOnAnyInput", hasCompleteOnAnyInput, completeOnAnyInput_, writer);
      #pragma warning restore CS0612, CS0618, CS0675
    }

    public const int UiFieldNumber = 1;
    /// <summary>
    /// Ui has no presence flag; it stays null in the default instance and after a parse that sees
    /// no tag 10.
    /// </summary>
    private readonly string ui_;
    public string Ui {
      get { return ui_; }
    }

    public const int OrientationFieldNumber = 2;
    /// <summary>
    /// A parse that never sees tag 16 keeps this DOWN initializer, because the stream constructor
    /// only overwrites it when the field arrives.
    /// </summary>
    private readonly global::Sh.Settings.ArrowOrientation orientation_ = global::Sh.Settings.ArrowOrientation.DOWN;
    public global::Sh.Settings.ArrowOrientation Orientation {
      get { return orientation_; }
    }

    public const int SkipFailOnStateChangeFieldNumber = 3;
    /// <summary>
    /// The flag, not the value, decides whether field 3 is written, printed and compared.
    /// </summary>
    private readonly bool hasSkipFailOnStateChange;
    private readonly global::Sh.Settings.TutorialGameStateId skipFailOnStateChange_;
    public bool HasSkipFailOnStateChange {
      get { return hasSkipFailOnStateChange; }
    }
    public global::Sh.Settings.TutorialGameStateId SkipFailOnStateChange {
      get { return skipFailOnStateChange_; }
    }

    public const int OffsetFieldNumber = 4;
    /// <summary>
    /// No separate flag: HasOffset is derived from whether this reference is null.
    /// </summary>
    private readonly Pair offset_;
    public bool HasOffset {
      get { return offset_ != null; }
    }
    public global::Sh.Settings.Pair Offset {
      get { return offset_; }
    }

    public const int CompleteOnAnyInputFieldNumber = 5;
    /// <summary>
    /// Set by the value constructor when _completeOnAnyInput is non-null, or by the stream
    /// constructor from ReadBool's result.
    /// </summary>
    private readonly bool hasCompleteOnAnyInput;
    private readonly bool completeOnAnyInput_;
    public bool HasCompleteOnAnyInput {
      get { return hasCompleteOnAnyInput; }
    }
    public bool CompleteOnAnyInput {
      get { return completeOnAnyInput_; }
    }
    
    /// <summary>
    /// Emits fields in field-number order 1 to 5, writing Ui and Orientation unconditionally and
    /// each optional field only when present, with the same conditions CalcSerializedSize uses. The
    /// enum overload receives both the numeric and the typed value.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, ui_);
      output.WriteEnum(2, (int) orientation_, orientation_);
      if (hasSkipFailOnStateChange) {
        output.WriteEnum(3, (int) skipFailOnStateChange_, skipFailOnStateChange_);
      }
      if (offset_ != null) {
        output.WriteMessage(4, offset_);
      }
      if (hasCompleteOnAnyInput) {
        output.WriteBool(5, completeOnAnyInput_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Adds tag plus payload bytes for each field WriteTo would write. Example: Ui "abc" costs 1
    /// tag byte, 1 length byte and 3 bytes (5), and an Orientation whose numeric value is below 128
    /// costs 2, so 7 bytes when no optional field is present. Nothing is cached; each
    /// SerializedSize read recomputes it.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, ui_);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) this.Orientation);
      if (hasSkipFailOnStateChange) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) SkipFailOnStateChange);
      }
      if (offset_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, offset_);
      }
      if (hasCompleteOnAnyInput) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, completeOnAnyInput_);
      }
      return size;
    }

    /// <summary>
    /// Every instance hashes to 0, which is consistent with Equals but means hashed collections of
    /// these messages must compare colliding entries by Equals.
    /// </summary>
    public override int GetHashCode() { return 0; }
    
    /// <summary>
    /// The instance built once in the static constructor; DefaultInstanceForType returns this same
    /// object.
    /// </summary>
    public static TutorialShowArrowUI DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TutorialShowArrowUI DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Factory entry point used through the base type to parse a new instance; it only delegates to
    /// the stream constructor.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TutorialShowArrowUI(input, extensionRegistry);
    }

    /// <summary>
    /// ReadTag returns false at end of input, ending the loop. Each tag is (field number &lt;&lt;
    /// 3) | wire type: field 1 string is 1&lt;&lt;3|2 = 10, field 2 enum is 2&lt;&lt;3|0 = 16,
    /// field 3 is 24, field 4 message is 4&lt;&lt;3|2 = 34, field 5 bool is 5&lt;&lt;3|0 = 40. A
    /// tag seen twice overwrites the earlier value, so the last occurrence wins.
    /// </summary>
    public TutorialShowArrowUI(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Zero is never a valid field tag, so parsing aborts with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // An end-group tag means this message was read inside a group and ends here. Any other
          // unrecognized tag goes to ParseUnknownField with the registry, so unexpected field
          // numbers do not stop parsing. The position of default among the cases does not change
          // which case matches.
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            input.ReadString(out ui_);
            break;
          }
          case 16: {
            input.ReadEnum(ref orientation_);
            break;
          }
          case 24: {
            // The presence flag is set only when ReadEnum reports success; otherwise it stays
            // false.
            if (input.ReadEnum(ref skipFailOnStateChange_)) {
              hasSkipFailOnStateChange = true;
            }
            break;
          }
          case 34: {
            // Replaces any Offset read earlier rather than merging into it.
            offset_ = input.ReadMessage(global::Sh.Settings.Pair.DefaultInstance, extensionRegistry);
            break;
          }
          case 40: {
            // ReadBool's return value becomes the presence flag directly.
            hasCompleteOnAnyInput = input.ReadBool(out completeOnAnyInput_);
            break;
          }
        }
      }
      
      // Reached once the input runs out, running the same CheckLastTagZero call as the end-group
      // exit.
      input.CheckLastTagZero();
    }
  }

  /// <summary>
  /// Message holding a single int32 UnitId that is always written. With no presence flag, a parsed
  /// 0 and an absent field both give UnitId 0 and compare equal.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TutorialShowArrowUnit : pb::GeneratedMessageLite<TutorialShowArrowUnit> {
    private TutorialShowArrowUnit() {}

    public TutorialShowArrowUnit(int _unitId) {
      unitId_ = _unitId;
    }

    static TutorialShowArrowUnit() {
      // Default UnitId is 0, matching what an empty parse yields, so the two compare equal.
      defaultInstance = new TutorialShowArrowUnit(0);
      object.ReferenceEquals(global::Sh.Settings.Proto.Tutorial.Descriptor, null);
    }
    
    private static readonly TutorialShowArrowUnit defaultInstance;
    /// <summary>
    /// Field number under which this message is stored as an extension of TutorialAction.
    /// </summary>
    public const int ExtFieldNumber = 110;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction, global::Sh.Settings.TutorialShowArrowUnit> Ext;
    
    public override bool Equals(object obj) {
      TutorialShowArrowUnit other = obj as TutorialShowArrowUnit;
      if (other == null) {
        return false;
      }
      
      if (unitId_ != other.unitId_) {
        return false;
      }

      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      #pragma warning disable CS0612, CS0618, CS0675
      PrintField("unitId", true, unitId_, writer);
      #pragma warning restore CS0612, CS0618, CS0675
    }

    public const int UnitIdFieldNumber = 1;
    private readonly int unitId_;
    public int UnitId {
      get { return unitId_; }
    }
    
    /// <summary>
    /// Field 1 is written even when 0, costing 2 bytes; a negative id is encoded as a 10-byte
    /// varint, so 11 bytes in all.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, unitId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, unitId_);
      return size;
    }

    public override int GetHashCode() { return 0; }
    
    public static TutorialShowArrowUnit DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TutorialShowArrowUnit DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TutorialShowArrowUnit(input, extensionRegistry);
    }

    /// <summary>
    /// Only tag 8 (1&lt;&lt;3|0, varint) is recognized; anything else is skipped or ends the read
    /// as in the cases below.
    /// </summary>
    public TutorialShowArrowUnit(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
        }
      }
      
      input.CheckLastTagZero();
    }
  }

  /// <summary>
  /// Message with two always-written fields, RoomId and Orientation; neither has a presence flag.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TutorialShowArrowRoom : pb::GeneratedMessageLite<TutorialShowArrowRoom> {
    private TutorialShowArrowRoom() {}

    public TutorialShowArrowRoom(int _roomId, global::Sh.Settings.ArrowOrientation _orientation) {
      roomId_ = _roomId;
      orientation_ = _orientation;
    }

    static TutorialShowArrowRoom() {
      // The default matches an empty parse (RoomId 0, Orientation DOWN), so the two compare equal.
      defaultInstance = new TutorialShowArrowRoom(0, global::Sh.Settings.ArrowOrientation.DOWN);
      object.ReferenceEquals(global::Sh.Settings.Proto.Tutorial.Descriptor, null);
    }
    
    private static readonly TutorialShowArrowRoom defaultInstance;
    /// <summary>
    /// Field number under which this message is stored as an extension of TutorialAction.
    /// </summary>
    public const int ExtFieldNumber = 111;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction, global::Sh.Settings.TutorialShowArrowRoom> Ext;
    
    public override bool Equals(object obj) {
      TutorialShowArrowRoom other = obj as TutorialShowArrowRoom;
      if (other == null) {
        return false;
      }
      
      if (roomId_ != other.roomId_) {
        return false;
      }

      if (orientation_ != other.orientation_) {
        return false;
      }

      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      #pragma warning disable CS0612, CS0618, CS0675
      PrintField("roomId", true, roomId_, writer);
      PrintField("orientation", true, orientation_, writer);
      #pragma warning restore CS0612, CS0618, CS0675
    }

    public const int RoomIdFieldNumber = 1;
    private readonly int roomId_;
    public int RoomId {
      get { return roomId_; }
    }

    public const int OrientationFieldNumber = 2;
    private readonly global::Sh.Settings.ArrowOrientation orientation_ = global::Sh.Settings.ArrowOrientation.DOWN;
    public global::Sh.Settings.ArrowOrientation Orientation {
      get { return orientation_; }
    }
    
    /// <summary>
    /// Writes both fields unconditionally. Example: RoomId 5 and an orientation whose numeric value
    /// is below 128 give 2 + 2 = 4 bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, roomId_);
      output.WriteEnum(2, (int) orientation_, orientation_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, roomId_);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) this.Orientation);
      return size;
    }

    public override int GetHashCode() { return 0; }
    
    public static TutorialShowArrowRoom DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TutorialShowArrowRoom DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TutorialShowArrowRoom(input, extensionRegistry);
    }

    /// <summary>
    /// Recognizes tag 8 for RoomId and tag 16 (2&lt;&lt;3|0) for Orientation; without tag 16,
    /// Orientation keeps its DOWN initializer.
    /// </summary>
    public TutorialShowArrowRoom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadEnum(ref orientation_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
  }

  /// <summary>
  /// Message with RoomId and Grade always written and WithoutForce optional, tracked by
  /// hasWithoutForce.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TutorialForceUpgrade : pb::GeneratedMessageLite<TutorialForceUpgrade> {
    private TutorialForceUpgrade() {}

    /// <summary>
    /// Passing null for _withoutForce leaves hasWithoutForce false, so field 3 is neither written
    /// nor compared.
    /// </summary>
    public TutorialForceUpgrade(int _roomId, int _grade, bool? _withoutForce) {
      roomId_ = _roomId;
      grade_ = _grade;
      if (_withoutForce.HasValue) {
        withoutForce_ = _withoutForce.Value;
        hasWithoutForce = true;
      }
    }

    static TutorialForceUpgrade() {
      // The default marks WithoutForce present with false, so it differs in Equals from an
      // instance parsed from empty input, whose flag stays false.
      defaultInstance = new TutorialForceUpgrade(0, 0, false);
      object.ReferenceEquals(global::Sh.Settings.Proto.Tutorial.Descriptor, null);
    }
    
    private static readonly TutorialForceUpgrade defaultInstance;
    /// <summary>
    /// Field number under which this message is stored as an extension of TutorialAction.
    /// </summary>
    public const int ExtFieldNumber = 112;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction, global::Sh.Settings.TutorialForceUpgrade> Ext;
    
    public override bool Equals(object obj) {
      TutorialForceUpgrade other = obj as TutorialForceUpgrade;
      if (other == null) {
        return false;
      }
      
      if (roomId_ != other.roomId_) {
        return false;
      }

      if (grade_ != other.grade_) {
        return false;
      }

      // Both flags must agree; the values are compared only when the flag is set.
      if (hasWithoutForce != other.hasWithoutForce || (hasWithoutForce && !withoutForce_.Equals(other.withoutForce_))) {
        return false;
      }

      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      #pragma warning disable CS0612, CS0618, CS0675
      PrintField("roomId", true, roomId_, writer);
      PrintField("grade", true, grade_, writer);
      PrintField("withoutForce", hasWithoutForce, withoutForce_, writer);
      #pragma warning restore CS0612, CS0618, CS0675
    }

    public const int RoomIdFieldNumber = 1;
    private readonly int roomId_;
    public int RoomId {
      get { return roomId_; }
    }

    public const int GradeFieldNumber = 2;
    private readonly int grade_;
    public int Grade {
      get { return grade_; }
    }

    public const int WithoutForceFieldNumber = 3;
    private readonly bool hasWithoutForce;
    private readonly bool withoutForce_;
    public bool HasWithoutForce {
      get { return hasWithoutForce; }
    }
    public bool WithoutForce {
      get { return withoutForce_; }
    }
    
    /// <summary>
    /// Example: RoomId 1, Grade 2 and WithoutForce true take 2 + 2 + 2 = 6 bytes; with the flag
    /// clear only 4 bytes are written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, roomId_);
      output.WriteInt32(2, grade_);
      if (hasWithoutForce) {
        output.WriteBool(3, withoutForce_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, roomId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, grade_);
      if (hasWithoutForce) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, withoutForce_);
      }
      return size;
    }

    public override int GetHashCode() { return 0; }
    
    public static TutorialForceUpgrade DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TutorialForceUpgrade DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TutorialForceUpgrade(input, extensionRegistry);
    }

    public TutorialForceUpgrade(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out grade_);
            break;
          }
          case 24: {
            // Tag 24 is 3<<3|0; ReadBool's return value becomes the presence flag.
            hasWithoutForce = input.ReadBool(out withoutForce_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
  }

  /// <summary>
  /// Message with CategoryType (an enum, field 1) and ShopGoodId always written, and
  /// SkipfNotAvailable optional behind its own flag.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TutorialBuyShopGood : pb::GeneratedMessageLite<TutorialBuyShopGood> {
    private TutorialBuyShopGood() {}

    /// <summary>
    /// Passing null for _skipfNotAvailable leaves its flag false, so field 3 is neither written nor
    /// compared.
    /// </summary>
    public TutorialBuyShopGood(global::Sh.Settings.CategoryType _categoryType, int _shopGoodId, bool? _skipfNotAvailable) {
      categoryType_ = _categoryType;
      shopGoodId_ = _shopGoodId;
      if (_skipfNotAvailable.HasValue) {
        skipfNotAvailable_ = _skipfNotAvailable.Value;
        hasSkipfNotAvailable = true;
      }
    }

    static TutorialBuyShopGood() {
      // The default marks SkipfNotAvailable present with false, so it differs in Equals from an
      // empty parse, which leaves the flag false.
      defaultInstance = new TutorialBuyShopGood(global::Sh.Settings.CategoryType.ECONOMY_CATEGORY, 0, false);
      object.ReferenceEquals(global::Sh.Settings.Proto.Tutorial.Descriptor, null);
    }
    
    private static readonly TutorialBuyShopGood defaultInstance;
    /// <summary>
    /// Field number under which this message is stored as an extension of TutorialAction.
    /// </summary>
    public const int ExtFieldNumber = 113;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction, global::Sh.Settings.TutorialBuyShopGood> Ext;
    
    public override bool Equals(object obj) {
      TutorialBuyShopGood other = obj as TutorialBuyShopGood;
      if (other == null) {
        return false;
      }
      
      if (categoryType_ != other.categoryType_) {
        return false;
      }

      if (shopGoodId_ != other.shopGoodId_) {
        return false;
      }

      if (hasSkipfNotAvailable != other.hasSkipfNotAvailable || (hasSkipfNotAvailable && !skipfNotAvailable_.Equals(other.skipfNotAvailable_))) {
        return false;
      }

      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      #pragma warning disable CS0612, CS0618, CS0675
      PrintField("categoryType", true, categoryType_, writer);
      PrintField("shopGoodId", true, shopGoodId_, writer);
      PrintField("skipfNotAvailable", hasSkipfNotAvailable, skipfNotAvailable_, writer);
      #pragma warning restore CS0612, CS0618, CS0675
    }

    public const int CategoryTypeFieldNumber = 1;
    /// <summary>
    /// A parse that never sees tag 8 keeps this ECONOMY_CATEGORY initializer.
    /// </summary>
    private readonly global::Sh.Settings.CategoryType categoryType_ = global::Sh.Settings.CategoryType.ECONOMY_CATEGORY;
    public global::Sh.Settings.CategoryType CategoryType {
      get { return categoryType_; }
    }

    public const int ShopGoodIdFieldNumber = 2;
    private readonly int shopGoodId_;
    public int ShopGoodId {
      get { return shopGoodId_; }
    }

    public const int SkipfNotAvailableFieldNumber = 3;
    private readonly bool hasSkipfNotAvailable;
    private readonly bool skipfNotAvailable_;
    public bool HasSkipfNotAvailable {
      get { return hasSkipfNotAvailable; }
    }
    public bool SkipfNotAvailable {
      get { return skipfNotAvailable_; }
    }
    
    /// <summary>
    /// Here the enum is field 1 and the int32 is field 2; field 3 is written only when its flag is
    /// set, mirroring CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) categoryType_, categoryType_);
      output.WriteInt32(2, shopGoodId_);
      if (hasSkipfNotAvailable) {
        output.WriteBool(3, skipfNotAvailable_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) this.CategoryType);
      size += pb::CodedOutputStream.ComputeInt32Size(2, shopGoodId_);
      if (hasSkipfNotAvailable) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, skipfNotAvailable_);
      }
      return size;
    }

    public override int GetHashCode() { return 0; }
    
    public static TutorialBuyShopGood DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TutorialBuyShopGood DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TutorialBuyShopGood(input, extensionRegistry);
    }

    public TutorialBuyShopGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8 (1<<3|0) is read as an enum into categoryType_, the only enum field of this
          // message.
          case 8: {
            input.ReadEnum(ref categoryType_);
            break;
          }
          case 16: {
            input.ReadInt32(out shopGoodId_);
            break;
          }
          case 24: {
            // Tag 24 is 3<<3|0; ReadBool's return value becomes the presence flag.
            hasSkipfNotAvailable = input.ReadBool(out skipfNotAvailable_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
  }

  /// <summary>
  /// Message holding a single int32 TravelPointId that is always written; with no presence flag, a
  /// parsed 0 and an absent field are indistinguishable.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TutorialGoToPve : pb::GeneratedMessageLite<TutorialGoToPve> {
    private TutorialGoToPve() {}

    public TutorialGoToPve(int _travelPointId) {
      travelPointId_ = _travelPointId;
    }

    static TutorialGoToPve() {
      // Default TravelPointId is 0, equal in Equals to an instance parsed from empty input.
      defaultInstance = new TutorialGoToPve(0);
      object.ReferenceEquals(global::Sh.Settings.Proto.Tutorial.Descriptor, null);
    }
    
    private static readonly TutorialGoToPve defaultInstance;
    /// <summary>
    /// Field number under which this message is stored as an extension of TutorialAction.
    /// </summary>
    public const int ExtFieldNumber = 114;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction, global::Sh.Settings.TutorialGoToPve> Ext;
    
    public override bool Equals(object obj) {
      TutorialGoToPve other = obj as TutorialGoToPve;
      if (other == null) {
        return false;
      }
      
      if (travelPointId_ != other.travelPointId_) {
        return false;
      }

      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      #pragma warning disable CS0612, CS0618, CS0675
      PrintField("travelPointId", true, travelPointId_, writer);
      #pragma warning restore CS0612, CS0618, CS0675
    }

    public const int TravelPointIdFieldNumber = 1;
    private readonly int travelPointId_;
    public int TravelPointId {
      get { return travelPointId_; }
    }
    
    /// <summary>
    /// Always writes field 1: 2 bytes for ids 0 to 127, and 11 bytes for a negative id because
    /// int32 varints sign-extend to 10 bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, travelPointId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, travelPointId_);
      return size;
    }

    public override int GetHashCode() { return 0; }
    
    public static TutorialGoToPve DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TutorialGoToPve DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TutorialGoToPve(input, extensionRegistry);
    }

    /// <summary>
    /// Only tag 8 sets TravelPointId; repeated occurrences overwrite, so the last one wins.
    /// </summary>
    public TutorialGoToPve(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out travelPointId_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
  }

}
