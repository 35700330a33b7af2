/*
 * Defines eight immutable protocol-buffer lite messages. Each one is carried as an extension of
 * Restriction and describes one condition about units, rooms, travel points, zones or unit stats.
 * Every class follows the same cycle: the public constructor or the stream constructor fills
 * readonly fields, WriteTo emits them in field-number order, CalcSerializedSize adds up the same
 * fields, and Equals and PrintTo walk them again. The stream constructor starts from the field
 * initializers and overwrites a field each time its tag appears, so a field missing from the input
 * keeps its default. Each static constructor touches the Proto.Restriction descriptor after the
 * class's default instance has already been built.
 */
#pragma warning disable 1591, 0612, 0618, 0162
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// Restriction holding a single Sex value, carried as extension field 101 of Restriction and
  /// encoded on the wire as varint field 1 (tag 8).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UnitSexRestriction : pb::GeneratedMessageLite<UnitSexRestriction> {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private UnitSexRestriction() { }
    /// <summary>
    /// Shared default returned by DefaultInstance, built with Sex.MALE, the same value the sex_
    /// initializer gives, so a message parsed from an empty stream compares equal to it.
    /// </summary>
    private static readonly UnitSexRestriction defaultInstance = new UnitSexRestriction(Sh.Settings.Sex.MALE);
    /// <summary>
    /// The comparison result is discarded; only the read of Proto.Restriction.Descriptor matters,
    /// because touching a static member runs that type's static initialization before this class is
    /// used. C# runs the defaultInstance initializer above before this body.
    /// </summary>
    static UnitSexRestriction() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }

    /// <summary>
    /// Factory the library calls on an existing instance, usually the default one, to parse a new
    /// message from a stream, in the same way the ReadMessage call in UnitWithMaxStatRestriction
    /// uses IntRange.DefaultInstance as a prototype.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new UnitSexRestriction(input, extensionRegistry);
    }

    public static UnitSexRestriction DefaultInstance {
      get { return defaultInstance; }
    }

    /// <summary>
    /// Returns the same static object as DefaultInstance, so generic library code can reach the
    /// default through any instance.
    /// </summary>
    public override UnitSexRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Number under which this message sits inside a Restriction; Ext is the static extension
    /// handle and this class only declares it.
    /// </summary>
    public const int ExtFieldNumber = 101;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.UnitSexRestriction> Ext;



    /// <summary>
    /// Builds a restriction in code; because sex_ is readonly, the value given here is fixed for
    /// the life of the object.
    /// </summary>
    public UnitSexRestriction(global::Sh.Settings.Sex _sex) { sex_ = _sex; }
    /// <summary>
    /// Readonly, yet the stream constructor fills it through ReadEnum(ref ...), which C# permits
    /// inside a constructor; no other member changes it.
    /// </summary>
    private readonly global::Sh.Settings.Sex sex_ = Sh.Settings.Sex.MALE;
    public global::Sh.Settings.Sex Sex {
      get { return sex_; }
    }

[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Field 1 is written every time, even when it equals the default, so each serialized
      // UnitSexRestriction starts with tag byte 8 followed by the enum varint.
      output.WriteEnum(1, (int) sex_, sex_);
    }

    /// <summary>
    /// Recomputed on every read with nothing cached, which needs no invalidation because the fields
    /// never change after construction.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
        // One byte for tag 8 plus one byte for an enum value from 0 to 127 gives the usual total
        // of 2 bytes.
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Sex);
      return size;
    }

    /// <summary>
    /// Tags pack field number and wire type as (field &lt;&lt; 3) | type. Tag 0 is never valid and
    /// throws, an end-group tag ends this message, and any tag the switch does not list goes to
    /// ParseUnknownField.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public UnitSexRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // ReadTag returns false once no tag remains, which ends the loop. Fields may come in any
      // order, and a repeated tag overwrites the earlier value, so the last occurrence wins.
      while(input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes a message that was nested as a group, so parsing returns at
            // once instead of reading the enclosing message's data.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              
              return;
            }
            // Tags for fields this class does not know are handed to ParseUnknownField instead of
            // failing the parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // Overwrites the initializer value; if tag 8 never appears, sex_ stays MALE.
            input.ReadEnum(ref sex_);
            break;
          }
        }
      }
input.CheckLastTagZero();}
/// <summary>
/// Every instance hashes to 0. This keeps the rule that equal messages share a hash code, and
/// hash-based collections then separate instances by Equals alone.
/// </summary>
public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// True only for another UnitSexRestriction with the same sex; null or an object of any other
    /// type gives false.
    /// </summary>
    public override bool Equals(object obj) {
      UnitSexRestriction other = obj as UnitSexRestriction;
      if (other == null) return false;
        if (sex_ != other.sex_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("sex", true, sex_, writer);
    }
  }

  /// <summary>
  /// Restriction naming one room by integer id, carried as extension 103 and encoded as int32 field
  /// 1; both the default and an empty parse have roomId 0.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UnitWorkingInRoomRestriction : pb::GeneratedMessageLite<UnitWorkingInRoomRestriction> {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private UnitWorkingInRoomRestriction() { }
    private static readonly UnitWorkingInRoomRestriction defaultInstance = new UnitWorkingInRoomRestriction(0);
    static UnitWorkingInRoomRestriction() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new UnitWorkingInRoomRestriction(input, extensionRegistry);
    }

    public static UnitWorkingInRoomRestriction DefaultInstance {
      get { return defaultInstance; }
    }

    public override UnitWorkingInRoomRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int ExtFieldNumber = 103;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.UnitWorkingInRoomRestriction> Ext;



    /// <summary>
    /// Stores any int, including 0 and negative ids; no range check is made here.
    /// </summary>
    public UnitWorkingInRoomRestriction(int _roomId) { roomId_ = _roomId; }
    private readonly int roomId_ = 0;
    public int RoomId {
      get { return roomId_; }
    }

[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, roomId_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
        // Example: roomId 300 needs 9 bits, more than the 7 a varint byte holds, so it takes 2
        // bytes and the message 1 + 2 = 3. A negative id is sign-extended to a 10-byte varint,
        // giving 11.
        size += pb::CodedOutputStream.ComputeInt32Size(1, roomId_);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public UnitWorkingInRoomRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while(input.ReadTag(out tag)) {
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
            // Overwrites roomId_ each time tag 8 is met; without it the field keeps 0.
            input.ReadInt32(out roomId_);
            break;
          }
        }
      }
input.CheckLastTagZero();}
public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      UnitWorkingInRoomRestriction other = obj as UnitWorkingInRoomRestriction;
      if (other == null) return false;
        if (roomId_ != other.roomId_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("roomId", true, roomId_, writer);
    }
  }

  /// <summary>
  /// Restriction pairing a room id with a grade and a CompareType, carried as extension 104 with
  /// fields 1 to 3. This class only stores the operands and evaluates no comparison.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RoomExistingGradeRestriction : pb::GeneratedMessageLite<RoomExistingGradeRestriction> {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private RoomExistingGradeRestriction() { }
    /// <summary>
    /// Default of room 0, grade 0 and EQUAL matches the three field initializers, so an empty parse
    /// equals DefaultInstance.
    /// </summary>
    private static readonly RoomExistingGradeRestriction defaultInstance = new RoomExistingGradeRestriction(0, 0, Sh.Settings.CompareType.EQUAL);
    static RoomExistingGradeRestriction() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RoomExistingGradeRestriction(input, extensionRegistry);
    }

    public static RoomExistingGradeRestriction DefaultInstance {
      get { return defaultInstance; }
    }

    public override RoomExistingGradeRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int ExtFieldNumber = 104;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.RoomExistingGradeRestriction> Ext;



    /// <summary>
    /// Arguments come in field-number order: room id (field 1), grade (field 2), compare type
    /// (field 3).
    /// </summary>
    public RoomExistingGradeRestriction(int _roomId, int _grade, global::Sh.Settings.CompareType _compareType) { roomId_ = _roomId; grade_ = _grade; compareType_ = _compareType; }
    private readonly int roomId_ = 0;
    public int RoomId {
      get { return roomId_; }
    }

    private readonly int grade_ = 0;
    public int Grade {
      get { return grade_; }
    }

    private readonly global::Sh.Settings.CompareType compareType_ = Sh.Settings.CompareType.EQUAL;
    public global::Sh.Settings.CompareType CompareType {
      get { return compareType_; }
    }

[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Fields are written in ascending field-number order, the same terms CalcSerializedSize adds
      // up. A field added to one method must be added to the other, or SerializedSize will stop
      // matching the bytes written.
      output.WriteInt32(1, roomId_);
      output.WriteInt32(2, grade_);
      output.WriteEnum(3, (int) compareType_, compareType_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
        // Example: roomId 5, grade 3 and a compare-type value under 128 each cost one tag byte
        // plus one value byte, for a total of 6.
        size += pb::CodedOutputStream.ComputeInt32Size(1, roomId_);
        size += pb::CodedOutputStream.ComputeInt32Size(2, grade_);
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) CompareType);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RoomExistingGradeRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while(input.ReadTag(out tag)) {
        // Varint wire type 0 gives tag = field << 3, so field 1 maps to 8, field 2 to 16 and field
        // 3 to 24.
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
          // A stream holding only tag 16 with value 2 yields roomId 0, grade 2 and EQUAL, because
          // untouched fields keep their initializers.
          case 8: {
            input.ReadInt32(out roomId_);
            break;
          }
          case 16: {
            input.ReadInt32(out grade_);
            break;
          }
          case 24: {
            input.ReadEnum(ref compareType_);
            break;
          }
        }
      }
input.CheckLastTagZero();}
public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// All three fields must match: two restrictions with the same room and grade but different
    /// compare types are unequal.
    /// </summary>
    public override bool Equals(object obj) {
      RoomExistingGradeRestriction other = obj as RoomExistingGradeRestriction;
      if (other == null) return false;
        if (roomId_ != other.roomId_) return false;
        if (grade_ != other.grade_) return false;
        if (compareType_ != other.compareType_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("roomId", true, roomId_, writer);
      PrintField("grade", true, grade_, writer);
      PrintField("compareType", true, compareType_, writer);
    }
  }

  /// <summary>
  /// Extends the grade check with a count that has its own CompareType. It is carried as extension
  /// 105 and holds five fields numbered 1 to 5: room id, grade, grade compare type, count and count
  /// compare type.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RoomExistingGradeCountRestriction : pb::GeneratedMessageLite<RoomExistingGradeCountRestriction> {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private RoomExistingGradeCountRestriction() { }
    /// <summary>
    /// Zero for the three ints and EQUAL for both compare types, matching the initializers below,
    /// so an empty parse equals this default.
    /// </summary>
    private static readonly RoomExistingGradeCountRestriction defaultInstance = new RoomExistingGradeCountRestriction(0, 0, CompareType.EQUAL, 0, CompareType.EQUAL);
    static RoomExistingGradeCountRestriction() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RoomExistingGradeCountRestriction(input, extensionRegistry);
    }

    public static RoomExistingGradeCountRestriction DefaultInstance {
      get { return defaultInstance; }
    }

    public override RoomExistingGradeCountRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int ExtFieldNumber = 105;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.RoomExistingGradeCountRestriction> Ext;



    /// <summary>
    /// The first CompareType argument is stored as gradeCompareType_ (field 3) and the second as
    /// countCompareType_ (field 5); the parameter order follows the field numbers.
    /// </summary>
    public RoomExistingGradeCountRestriction(int _roomId, int _grade, global::Sh.Settings.CompareType _gradeCompareType, int _count, global::Sh.Settings.CompareType _countCompareType) { roomId_ = _roomId; grade_ = _grade; gradeCompareType_ = _gradeCompareType; count_ = _count; countCompareType_ = _countCompareType; }
    private readonly int roomId_ = 0;
    public int RoomId {
      get { return roomId_; }
    }

    private readonly int grade_ = 0;
    public int Grade {
      get { return grade_; }
    }

    private readonly global::Sh.Settings.CompareType gradeCompareType_ = CompareType.EQUAL;
    public global::Sh.Settings.CompareType GradeCompareType {
      get { return gradeCompareType_; }
    }

    private readonly int count_ = 0;
    public int Count {
      get { return count_; }
    }

    private readonly global::Sh.Settings.CompareType countCompareType_ = CompareType.EQUAL;
    public global::Sh.Settings.CompareType CountCompareType {
      get { return countCompareType_; }
    }

[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // All five fields are written unconditionally, in the same 1-to-5 order that
      // CalcSerializedSize sums.
      output.WriteInt32(1, roomId_);
      output.WriteInt32(2, grade_);
      output.WriteEnum(3, (int) gradeCompareType_, gradeCompareType_);
      output.WriteInt32(4, count_);
      output.WriteEnum(5, (int) countCompareType_, countCompareType_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
        // Example: roomId 12, grade 4, count 200 and enum values under 128 give 2 + 2 + 2 + 3 + 2
        // = 11 bytes. Count 200 exceeds 127 and so needs two varint bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(1, roomId_);
        size += pb::CodedOutputStream.ComputeInt32Size(2, grade_);
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) GradeCompareType);
        size += pb::CodedOutputStream.ComputeInt32Size(4, count_);
        size += pb::CodedOutputStream.ComputeEnumSize(5, (int) CountCompareType);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RoomExistingGradeCountRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while(input.ReadTag(out tag)) {
        // Tags 8, 16, 24, 32 and 40 are fields 1 to 5 with varint wire type. The same field number
        // sent with another wire type, such as tag 10 for field 1 length-delimited, matches no
        // case and goes to ParseUnknownField.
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
            // Fills the grade comparison; field 5 further down fills the separate count
            // comparison.
            input.ReadEnum(ref gradeCompareType_);
            break;
          }
          case 32: {
            input.ReadInt32(out count_);
            break;
          }
          case 40: {
            input.ReadEnum(ref countCompareType_);
            break;
          }
        }
      }
input.CheckLastTagZero();}
public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Compares fields in field-number order and returns false at the first mismatch.
    /// </summary>
    public override bool Equals(object obj) {
      RoomExistingGradeCountRestriction other = obj as RoomExistingGradeCountRestriction;
      if (other == null) return false;
        if (roomId_ != other.roomId_) return false;
        if (grade_ != other.grade_) return false;
        if (gradeCompareType_ != other.gradeCompareType_) return false;
        if (count_ != other.count_) return false;
        if (countCompareType_ != other.countCompareType_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("roomId", true, roomId_, writer);
      PrintField("grade", true, grade_, writer);
      PrintField("gradeCompareType", true, gradeCompareType_, writer);
      PrintField("count", true, count_, writer);
      PrintField("countCompareType", true, countCompareType_, writer);
    }
  }

  /// <summary>
  /// Single-field restriction naming a travel point id, carried as extension 106 and encoded as
  /// int32 field 1 with default 0.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TravelPassedRestriction : pb::GeneratedMessageLite<TravelPassedRestriction> {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private TravelPassedRestriction() { }
    private static readonly TravelPassedRestriction defaultInstance = new TravelPassedRestriction(0);
    static TravelPassedRestriction() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TravelPassedRestriction(input, extensionRegistry);
    }

    public static TravelPassedRestriction DefaultInstance {
      get { return defaultInstance; }
    }

    public override TravelPassedRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int ExtFieldNumber = 106;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.TravelPassedRestriction> Ext;



    public TravelPassedRestriction(int _travelPointId) { travelPointId_ = _travelPointId; }
    private readonly int travelPointId_ = 0;
    public int TravelPointId {
      get { return travelPointId_; }
    }

[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, travelPointId_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
        // Same layout and size rule as the room id above: 2 bytes for ids from 0 to 127.
        size += pb::CodedOutputStream.ComputeInt32Size(1, travelPointId_);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public TravelPassedRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while(input.ReadTag(out tag)) {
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
            // Overwrites travelPointId_ each time tag 8 is met; without it the id stays 0.
            input.ReadInt32(out travelPointId_);
            break;
          }
        }
      }
input.CheckLastTagZero();}
public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      TravelPassedRestriction other = obj as TravelPassedRestriction;
      if (other == null) return false;
        if (travelPointId_ != other.travelPointId_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("travelPointId", true, travelPointId_, writer);
    }
  }

  /// <summary>
  /// Single-field restriction naming a zone id, carried as extension 107. Its bytes match
  /// TravelPassedRestriction and UnitWorkingInRoomRestriction: 08 07 parses as id 7 in any of them,
  /// and only the extension number in the enclosing Restriction tells them apart.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ZoneCompletedRestriction : pb::GeneratedMessageLite<ZoneCompletedRestriction> {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private ZoneCompletedRestriction() { }
    private static readonly ZoneCompletedRestriction defaultInstance = new ZoneCompletedRestriction(0);
    static ZoneCompletedRestriction() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ZoneCompletedRestriction(input, extensionRegistry);
    }

    public static ZoneCompletedRestriction DefaultInstance {
      get { return defaultInstance; }
    }

    public override ZoneCompletedRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int ExtFieldNumber = 107;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.ZoneCompletedRestriction> Ext;



    /// <summary>
    /// Accepts any int; 0 doubles as the default, so a zone id of 0 cannot be told apart from an
    /// empty message.
    /// </summary>
    public ZoneCompletedRestriction(int _zoneId) { zoneId_ = _zoneId; }
    private readonly int zoneId_ = 0;
    public int ZoneId {
      get { return zoneId_; }
    }

[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, zoneId_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, zoneId_);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ZoneCompletedRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while(input.ReadTag(out tag)) {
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
            input.ReadInt32(out zoneId_);
            break;
          }
        }
      }
input.CheckLastTagZero();}
public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// The "as" cast targets this exact sealed type, so a TravelPassedRestriction with the same id
    /// is never equal to a ZoneCompletedRestriction.
    /// </summary>
    public override bool Equals(object obj) {
      ZoneCompletedRestriction other = obj as ZoneCompletedRestriction;
      if (other == null) return false;
        if (zoneId_ != other.zoneId_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("zoneId", true, zoneId_, writer);
    }
  }

  /// <summary>
  /// Restriction pairing a zone id with a completed count, carried as extension 108; both int32
  /// fields default to 0.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PveCompletedCountRestriction : pb::GeneratedMessageLite<PveCompletedCountRestriction> {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private PveCompletedCountRestriction() { }
    private static readonly PveCompletedCountRestriction defaultInstance = new PveCompletedCountRestriction(0, 0);
    static PveCompletedCountRestriction() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PveCompletedCountRestriction(input, extensionRegistry);
    }

    public static PveCompletedCountRestriction DefaultInstance {
      get { return defaultInstance; }
    }

    public override PveCompletedCountRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int ExtFieldNumber = 108;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.PveCompletedCountRestriction> Ext;



    /// <summary>
    /// The zone id goes to field 1 and the count to field 2; both are stored as given, with no
    /// check on sign or range.
    /// </summary>
    public PveCompletedCountRestriction(int _zoneId, int _completedCount) { zoneId_ = _zoneId; completedCount_ = _completedCount; }
    private readonly int zoneId_ = 0;
    public int ZoneId {
      get { return zoneId_; }
    }

    private readonly int completedCount_ = 0;
    public int CompletedCount {
      get { return completedCount_; }
    }

[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, zoneId_);
      output.WriteInt32(2, completedCount_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
        // Example: zoneId 3 costs 2 bytes, and completedCount 1000 (10 bits, so two varint bytes)
        // costs 1 + 2, for a total of 5.
        size += pb::CodedOutputStream.ComputeInt32Size(1, zoneId_);
        size += pb::CodedOutputStream.ComputeInt32Size(2, completedCount_);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PveCompletedCountRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while(input.ReadTag(out tag)) {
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
            input.ReadInt32(out zoneId_);
            break;
          }
          // Field 2 as a varint; zoneId and completedCount may arrive in either order.
          case 16: {
            input.ReadInt32(out completedCount_);
            break;
          }
        }
      }
input.CheckLastTagZero();}
public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      PveCompletedCountRestriction other = obj as PveCompletedCountRestriction;
      if (other == null) return false;
        if (zoneId_ != other.zoneId_) return false;
        if (completedCount_ != other.completedCount_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("zoneId", true, zoneId_, writer);
      PrintField("completedCount", true, completedCount_, writer);
    }
  }

  /// <summary>
  /// Restriction pairing a UnitStat with an optional IntRange, carried as extension 109. The range
  /// is a nested message and the only field in these classes that can be absent, shown as null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UnitWithMaxStatRestriction : pb::GeneratedMessageLite<UnitWithMaxStatRestriction> {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private UnitWithMaxStatRestriction() { }
    /// <summary>
    /// Default of UNKNOWN_UNIT_STAT and no range, matching the initializers, so an empty parse
    /// equals it.
    /// </summary>
    private static readonly UnitWithMaxStatRestriction defaultInstance = new UnitWithMaxStatRestriction(UnitStat.UNKNOWN_UNIT_STAT, null);
    static UnitWithMaxStatRestriction() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new UnitWithMaxStatRestriction(input, extensionRegistry);
    }

    public static UnitWithMaxStatRestriction DefaultInstance {
      get { return defaultInstance; }
    }

    public override UnitWithMaxStatRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int ExtFieldNumber = 109;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.UnitWithMaxStatRestriction> Ext;



    /// <summary>
    /// Keeps the given IntRange reference as it is; null means no range and is not replaced with an
    /// empty IntRange.
    /// </summary>
    public UnitWithMaxStatRestriction(global::Sh.Settings.UnitStat _stat, global::Sh.Settings.IntRange _statValueRange) { stat_ = _stat; statValueRange_ = _statValueRange; }
    private readonly global::Sh.Settings.UnitStat stat_ = UnitStat.UNKNOWN_UNIT_STAT;
    public global::Sh.Settings.UnitStat Stat {
      get { return stat_; }
    }

    private readonly global::Sh.Settings.IntRange statValueRange_ = null;
    public global::Sh.Settings.IntRange StatValueRange {
      get { return statValueRange_; }
    }

[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteEnum(1, (int) stat_, stat_);
      // The stat is always written, but the range only when present, as length-delimited field 2
      // (tag 18); a null range and a missing field 2 produce the same bytes.
      if (statValueRange_ != null) {
        output.WriteMessage(2, statValueRange_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Stat);
        // Uses the same null check as WriteTo. A present range costs a tag byte, a length varint
        // and the range's own size: with a stat under 128 and a 4-byte range body, the total is 2
        // + (1 + 1 + 4) = 8.
        if (statValueRange_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, statValueRange_);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public UnitWithMaxStatRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while(input.ReadTag(out tag)) {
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
            input.ReadEnum(ref stat_);
            break;
          }
          // Tag 18 is field 2 with wire type 2 (length-delimited); IntRange.DefaultInstance serves
          // as the prototype that builds the nested message.
          case 18: {
            // A second field 2 in the stream replaces the range read earlier by assignment, with
            // no merging of the two.
            statValueRange_ = input.ReadMessage<global::Sh.Settings.IntRange>(global::Sh.Settings.IntRange.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
input.CheckLastTagZero();}
public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      UnitWithMaxStatRestriction other = obj as UnitWithMaxStatRestriction;
      if (other == null) return false;
        if (stat_ != other.stat_) return false;
        // Both ranges null counts as equal and exactly one null as unequal. When this range is
        // set, IntRange.Equals decides, and it receives null if the other side has none.
        if (statValueRange_ == null && other.statValueRange_ != null || statValueRange_ != null && !statValueRange_.Equals(other.statValueRange_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("stat", true, stat_, writer);
      // statValueRange_ is passed to PrintField even when it is null.
      PrintField("statValueRange", true, statValueRange_, writer);
    }
  }

  #endregion

}

#endregion Designer generated code
