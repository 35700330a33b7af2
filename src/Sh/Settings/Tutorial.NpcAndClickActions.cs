/*
 * Six immutable protocol-buffer-lite message types each carry the fields of one kind of tutorial
 * action: an NPC text box, a UI click, a unit click, a unit drag, a unit equip and a room click.
 * Each can be built from plain values or parsed from a coded input stream. The parsing constructor
 * loops over tags, fills the readonly fields and passes unrecognised tags to ParseUnknownField.
 * WriteTo and CalcSerializedSize walk the same fields with the same numbers in the same order, so
 * they must change together. Each type declares an extension number from 103 to 108 and a static
 * Ext handle typed against TutorialAction, and each static constructor touches the shared Tutorial
 * descriptor before first use.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages

  /// <summary>
  /// Immutable message with seven fields. Anchor, alwaysShow and showContinueAnimation carry
  /// explicit presence flags. The four strings have none and are always written, printed and
  /// compared.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TutorialShowNPC : pb::GeneratedMessageLite<TutorialShowNPC> {
    private TutorialShowNPC() { }
    /// <summary>
    /// The parameters put text before npc, but on the wire npc is field 1 and text is field 2, so
    /// positional callers must follow this signature, not the field numbers. A null nullable leaves
    /// its presence flag false and keeps the field initializer's value, so passing null for _anchor
    /// reads back Anchor LEFT with HasAnchor false.
    /// </summary>
    public TutorialShowNPC(string _text , string _npc , global::System.Nullable<global::Sh.Settings.TutorialShowNPC.Types.Anchor> _anchor , global::System.Nullable<bool> _alwaysShow , string _continueButtonLid , string _cancelButtonLid , global::System.Nullable<bool> _showContinueAnimation ) {
      npc_ = _npc;
      text_ = _text;
      if (_anchor.HasValue) {
        anchor_ = _anchor.Value;
        hasAnchor = true;
      }
      if (_alwaysShow.HasValue) {
        alwaysShow_ = _alwaysShow.Value;
        hasAlwaysShow = true;
      }
      continueButtonLid_ = _continueButtonLid;
      cancelButtonLid_ = _cancelButtonLid;
      if (_showContinueAnimation.HasValue) {
        showContinueAnimation_ = _showContinueAnimation.Value;
        hasShowContinueAnimation = true;
      }
    }
    
    /// <summary>
    /// Each tag packs field number and wire type as number*8+type: 10 is field 1 length-delimited,
    /// 24 is field 3 varint, 56 is field 7 varint and 80 is field 10 varint. A field repeated in
    /// the stream overwrites the earlier value. Fields never seen keep their initializer values and
    /// false presence flags.
    /// </summary>
    public TutorialShowNPC(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch (tag) {
        // A zero tag never encodes a valid field, so parsing stops with an exception.
        case 0:
          throw pb::InvalidProtocolBufferException.InvalidTag();
        default: {
          // An end-group tag ends this message where it sits inside an enclosing group, so the
          // constructor returns there instead of reading on.
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          // Tags not listed below go to the base class instead of failing, including a known field
          // number sent with another wire type (field 1 as a varint is tag 8).
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        case 10: {
          input.ReadString(out npc_);
          break;
        }
        case 18: {
          input.ReadString(out text_);
          break;
        }
        case 24: {
          // hasAnchor is set only when ReadEnum returns true and is never cleared here.
          if (input.ReadEnum(ref anchor_)) {
            hasAnchor = true;
          }
          break;
        }
        case 56: {
          // Unlike the anchor case, the flag is assigned ReadBool's result directly, so a later
          // occurrence of field 7 decides it.
          hasAlwaysShow = input.ReadBool(out alwaysShow_);
          break;
        }
        case 66: {
          input.ReadString(out continueButtonLid_);
          break;
        }
        case 74: {
          input.ReadString(out cancelButtonLid_);
          break;
        }
        case 80: {
          hasShowContinueAnimation = input.ReadBool(out showContinueAnimation_);
          break;
        }
      }
      }
      // Runs the same closing check as the end-group path once ReadTag reports no further tag.
      input.CheckLastTagZero();
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// No member has the value zero, so anchor_ is initialised to LEFT explicitly rather than
      /// left at default(Anchor).
      /// </summary>
      public enum Anchor {
        LEFT = 1,
        RIGHT = 2,
      }

    }
    #endregion
    
    /// <summary>
    /// All three optional values are passed here, so all three presence flags are true on the
    /// default instance. A message parsed from an empty stream has them false, so it does not Equal
    /// DefaultInstance even though Anchor, AlwaysShow and ShowContinueAnimation read the same.
    /// </summary>
    private static readonly TutorialShowNPC defaultInstance = new TutorialShowNPC(null, null, global::Sh.Settings.TutorialShowNPC.Types.Anchor.LEFT, false, null, null, true);
    
    /// <summary>
    /// Reading the Tutorial descriptor forces that class's static initialisation before this type
    /// is used; the comparison result is discarded.
    /// </summary>
    static TutorialShowNPC() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Tutorial.Descriptor, null);
    }
    
    /// <summary>
    /// Override the base type calls to parse a fresh instance of this message from a stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TutorialShowNPC(input, extensionRegistry);
    }
    /// <summary>
    /// Field number under which this message appears as an extension of TutorialAction; each action
    /// type here has its own, from 103 to 108.
    /// </summary>
    public const int ExtFieldNumber = 103;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction, global::Sh.Settings.TutorialShowNPC> Ext;
    
    public static TutorialShowNPC DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TutorialShowNPC DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly string npc_;
    public string Npc {
      get { return npc_; }
    }
    
    private readonly string text_;
    public string Text {
      get { return text_; }
    }
    
    /// <summary>
    /// When false, the Anchor property returns the LEFT initializer rather than a value that was
    /// set or parsed.
    /// </summary>
    private readonly bool hasAnchor;
    private readonly global::Sh.Settings.TutorialShowNPC.Types.Anchor anchor_ = global::Sh.Settings.TutorialShowNPC.Types.Anchor.LEFT;
    public bool HasAnchor {
      get { return hasAnchor; }
    }
    public global::Sh.Settings.TutorialShowNPC.Types.Anchor Anchor {
      get { return anchor_; }
    }
    
    private readonly bool hasAlwaysShow;
    private readonly bool alwaysShow_;
    public bool HasAlwaysShow {
      get { return hasAlwaysShow; }
    }
    public bool AlwaysShow {
      get { return alwaysShow_; }
    }
    
    private readonly string continueButtonLid_;
    public string ContinueButtonLid {
      get { return continueButtonLid_; }
    }
    
    private readonly string cancelButtonLid_;
    public string CancelButtonLid {
      get { return cancelButtonLid_; }
    }
    
    private readonly bool hasShowContinueAnimation;
    /// <summary>
    /// Defaults to true, so an absent field reads as true; check HasShowContinueAnimation to tell
    /// absent from an explicit true.
    /// </summary>
    private readonly bool showContinueAnimation_ = true;
    public bool HasShowContinueAnimation {
      get { return hasShowContinueAnimation; }
    }
    public bool ShowContinueAnimation {
      get { return showContinueAnimation_; }
    }
    
    /// <summary>
    /// Strings are written without condition and optional fields only when their flag is set, in
    /// ascending field-number order (1, 2, 3, 7, 8, 9, 10), matching CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, Npc);
      output.WriteString(2, Text);
      if (hasAnchor) {
        // The enum goes out as its integer value, so RIGHT becomes varint 2 under field 3.
        output.WriteEnum(3, (int) Anchor, Anchor);
      }
      if (hasAlwaysShow) {
        output.WriteBool(7, AlwaysShow);
      }
      output.WriteString(8, ContinueButtonLid);
      output.WriteString(9, CancelButtonLid);
      if (hasShowContinueAnimation) {
        output.WriteBool(10, ShowContinueAnimation);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Adds tag plus payload for each field WriteTo emits. Example: Anchor RIGHT with HasAnchor
    /// adds 2 bytes (one tag byte, one varint byte), AlwaysShow adds 2, and a two-character ASCII
    /// Npc adds 4 (tag, length, two data bytes). Nothing is cached, so each SerializedSize read
    /// walks every field again.
    /// </summary>
    private int CalcSerializedSize() {
      int serializedSize = 0;
      serializedSize += pb::CodedOutputStream.ComputeStringSize(1, Npc);
      serializedSize += pb::CodedOutputStream.ComputeStringSize(2, Text);
      if (hasAnchor) {
        serializedSize += pb::CodedOutputStream.ComputeEnumSize(3, (int) Anchor);
      }
      if (hasAlwaysShow) {
        serializedSize += pb::CodedOutputStream.ComputeBoolSize(7, AlwaysShow);
      }
      serializedSize += pb::CodedOutputStream.ComputeStringSize(8, ContinueButtonLid);
      serializedSize += pb::CodedOutputStream.ComputeStringSize(9, CancelButtonLid);
      if (hasShowContinueAnimation) {
        serializedSize += pb::CodedOutputStream.ComputeBoolSize(10, ShowContinueAnimation);
      }
      return serializedSize;
    }
    /// <summary>
    /// Every instance returns 0, so messages that Equals treats as equal always hash alike.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Strings compare by value, and null equals only null. Optional fields must agree on presence,
    /// and their values are compared only when present, so two messages without an anchor are equal
    /// whatever anchor_ holds.
    /// </summary>
    public override bool Equals(object obj) {
      TutorialShowNPC other = obj as TutorialShowNPC;
      if (other == null) return false;
      if (Npc != other.Npc) return false;
      if (Text != other.Text) return false;
      if (hasAnchor != other.hasAnchor || (hasAnchor && !Anchor.Equals(other.Anchor))) return false;
      if (hasAlwaysShow != other.hasAlwaysShow || (hasAlwaysShow && !AlwaysShow.Equals(other.AlwaysShow))) return false;
      if (ContinueButtonLid != other.ContinueButtonLid) return false;
      if (CancelButtonLid != other.CancelButtonLid) return false;
      if (hasShowContinueAnimation != other.hasShowContinueAnimation || (hasShowContinueAnimation && !ShowContinueAnimation.Equals(other.ShowContinueAnimation))) return false;
      return true;
    }
    
    /// <summary>
    /// Strings are passed with a true flag; optional fields pass their own presence flag through to
    /// PrintField.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("npc", true, Npc, writer);
      PrintField("text", true, Text, writer);
      PrintField("anchor", hasAnchor, Anchor, writer);
      PrintField("alwaysShow", hasAlwaysShow, AlwaysShow, writer);
      PrintField("continueButtonLid", true, ContinueButtonLid, writer);
      PrintField("cancelButtonLid", true, CancelButtonLid, writer);
      PrintField("showContinueAnimation", hasShowContinueAnimation, ShowContinueAnimation, writer);
    }
    }

  /// <summary>
  /// Single-string message: Ui is field 1 and has no presence flag, so it is always written and
  /// compared.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TutorialClickUI : pb::GeneratedMessageLite<TutorialClickUI> {
    private TutorialClickUI() { }
    public TutorialClickUI(string _ui ) {
      ui_ = _ui;
    }
    
    /// <summary>
    /// Tag 10 is field 1 length-delimited. Every other nonzero tag except an end-group tag goes to
    /// ParseUnknownField, and an absent field leaves ui_ null.
    /// </summary>
    public TutorialClickUI(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch (tag) {
        case 0:
          throw pb::InvalidProtocolBufferException.InvalidTag();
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
      }
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// A null Ui is also what parsing an empty stream produces, so the two compare equal.
    /// </summary>
    private static readonly TutorialClickUI defaultInstance = new TutorialClickUI(null);
    
    static TutorialClickUI() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Tutorial.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TutorialClickUI(input, extensionRegistry);
    }
    public const int ExtFieldNumber = 104;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction, global::Sh.Settings.TutorialClickUI> Ext;
    
    public static TutorialClickUI DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TutorialClickUI DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly string ui_;
    public string Ui {
      get { return ui_; }
    }
    
    /// <summary>
    /// Ui goes out under field 1 with no presence check.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, Ui);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// For a two-character ASCII Ui this is 4: one tag byte, one length byte and two data bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int serializedSize = 0;
      serializedSize += pb::CodedOutputStream.ComputeStringSize(1, Ui);
      return serializedSize;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// The string comparison uses != on values; null equals only null.
    /// </summary>
    public override bool Equals(object obj) {
      TutorialClickUI other = obj as TutorialClickUI;
      if (other == null) return false;
      if (Ui != other.Ui) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("ui", true, Ui, writer);
    }
    }

  /// <summary>
  /// Message holding one int32, UnitId, as field 1 with no presence flag, so an explicit zero
  /// cannot be told apart from an absent field.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TutorialClickUnit : pb::GeneratedMessageLite<TutorialClickUnit> {
    private TutorialClickUnit() { }
    public TutorialClickUnit(int _unitId ) {
      unitId_ = _unitId;
    }
    
    public TutorialClickUnit(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch (tag) {
        case 0:
          throw pb::InvalidProtocolBufferException.InvalidTag();
        default: {
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        // Tag 8 is field 1 with varint wire type; without it unitId_ stays 0.
        case 8: {
          input.ReadInt32(out unitId_);
          break;
        }
      }
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// UnitId 0 matches the result of parsing an empty stream.
    /// </summary>
    private static readonly TutorialClickUnit defaultInstance = new TutorialClickUnit(0);
    
    static TutorialClickUnit() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Tutorial.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TutorialClickUnit(input, extensionRegistry);
    }
    public const int ExtFieldNumber = 105;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction, global::Sh.Settings.TutorialClickUnit> Ext;
    
    public static TutorialClickUnit DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TutorialClickUnit DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int unitId_;
    public int UnitId {
      get { return unitId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, UnitId);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// UnitId 300 gives 3 bytes: one tag byte and a two-byte varint. A negative id is sign-extended
    /// by int32 varint encoding and takes ten payload bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int serializedSize = 0;
      serializedSize += pb::CodedOutputStream.ComputeInt32Size(1, UnitId);
      return serializedSize;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Only UnitId is compared; the `as` cast rejects every other message type.
    /// </summary>
    public override bool Equals(object obj) {
      TutorialClickUnit other = obj as TutorialClickUnit;
      if (other == null) return false;
      if (UnitId != other.UnitId) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("unitId", true, UnitId, writer);
    }
    }

  /// <summary>
  /// Message with unitId (field 1), roomId (field 2) and infoTextId (field 3); none has a presence
  /// flag, so all three are always written.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TutorialDragUnit : pb::GeneratedMessageLite<TutorialDragUnit> {
    private TutorialDragUnit() { }
    public TutorialDragUnit(int _unitId , int _roomId , string _infoTextId ) {
      unitId_ = _unitId;
      roomId_ = _roomId;
      infoTextId_ = _infoTextId;
    }
    
    public TutorialDragUnit(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch (tag) {
        case 0:
          throw pb::InvalidProtocolBufferException.InvalidTag();
        default: {
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        // Tags 8 and 16 are fields 1 and 2 as varints, and 26 is field 3 length-delimited; a field
        // seen twice keeps the later value.
        case 8: {
          input.ReadInt32(out unitId_);
          break;
        }
        case 16: {
          input.ReadInt32(out roomId_);
          break;
        }
        case 26: {
          input.ReadString(out infoTextId_);
          break;
        }
      }
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Zero ids and a null text id, the same state an empty stream parses to.
    /// </summary>
    private static readonly TutorialDragUnit defaultInstance = new TutorialDragUnit(0, 0, null);
    
    static TutorialDragUnit() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Tutorial.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TutorialDragUnit(input, extensionRegistry);
    }
    public const int ExtFieldNumber = 106;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction, global::Sh.Settings.TutorialDragUnit> Ext;
    
    public static TutorialDragUnit DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TutorialDragUnit DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int unitId_;
    public int UnitId {
      get { return unitId_; }
    }
    
    private readonly int roomId_;
    public int RoomId {
      get { return roomId_; }
    }
    
    private readonly string infoTextId_;
    public string InfoTextId {
      get { return infoTextId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, UnitId);
      output.WriteInt32(2, RoomId);
      output.WriteString(3, InfoTextId);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: UnitId 1, RoomId 2 and a three-character ASCII InfoTextId give 2 + 2 + 5 = 9 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int serializedSize = 0;
      serializedSize += pb::CodedOutputStream.ComputeInt32Size(1, UnitId);
      serializedSize += pb::CodedOutputStream.ComputeInt32Size(2, RoomId);
      serializedSize += pb::CodedOutputStream.ComputeStringSize(3, InfoTextId);
      return serializedSize;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Fields compare in field-number order, and the first mismatch returns false.
    /// </summary>
    public override bool Equals(object obj) {
      TutorialDragUnit other = obj as TutorialDragUnit;
      if (other == null) return false;
      if (UnitId != other.UnitId) return false;
      if (RoomId != other.RoomId) return false;
      if (InfoTextId != other.InfoTextId) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("unitId", true, UnitId, writer);
      PrintField("roomId", true, RoomId, writer);
      PrintField("infoTextId", true, InfoTextId, writer);
    }
    }

  /// <summary>
  /// Message pairing a unit id (field 1) with an equipment id (field 2), both int32 varints without
  /// presence flags.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TutorialEquipUnit : pb::GeneratedMessageLite<TutorialEquipUnit> {
    private TutorialEquipUnit() { }
    public TutorialEquipUnit(int _unitId , int _equipmentId ) {
      unitId_ = _unitId;
      equipmentId_ = _equipmentId;
    }
    
    public TutorialEquipUnit(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch (tag) {
        case 0:
          throw pb::InvalidProtocolBufferException.InvalidTag();
        default: {
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        // Tags 8 and 16 decode fields 1 and 2; any other nonzero, non-end-group tag is handed to
        // ParseUnknownField.
        case 8: {
          input.ReadInt32(out unitId_);
          break;
        }
        case 16: {
          input.ReadInt32(out equipmentId_);
          break;
        }
      }
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Both ids 0, matching the result of parsing an empty stream.
    /// </summary>
    private static readonly TutorialEquipUnit defaultInstance = new TutorialEquipUnit(0, 0);
    
    static TutorialEquipUnit() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Tutorial.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TutorialEquipUnit(input, extensionRegistry);
    }
    public const int ExtFieldNumber = 107;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction, global::Sh.Settings.TutorialEquipUnit> Ext;
    
    public static TutorialEquipUnit DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TutorialEquipUnit DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int unitId_;
    public int UnitId {
      get { return unitId_; }
    }
    
    private readonly int equipmentId_;
    public int EquipmentId {
      get { return equipmentId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, UnitId);
      output.WriteInt32(2, EquipmentId);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Both ids 0 give 4 bytes: each field is one tag byte plus a one-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
      int serializedSize = 0;
      serializedSize += pb::CodedOutputStream.ComputeInt32Size(1, UnitId);
      serializedSize += pb::CodedOutputStream.ComputeInt32Size(2, EquipmentId);
      return serializedSize;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      TutorialEquipUnit other = obj as TutorialEquipUnit;
      if (other == null) return false;
      if (UnitId != other.UnitId) return false;
      if (EquipmentId != other.EquipmentId) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("unitId", true, UnitId, writer);
      PrintField("equipmentId", true, EquipmentId, writer);
    }
    }

  /// <summary>
  /// Message holding one int32 RoomId as field 1. It has the same shape as TutorialClickUnit but is
  /// a distinct type, so the two never compare equal even with the same number.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TutorialClickRoom : pb::GeneratedMessageLite<TutorialClickRoom> {
    private TutorialClickRoom() { }
    public TutorialClickRoom(int _roomId ) {
      roomId_ = _roomId;
    }
    
    public TutorialClickRoom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch (tag) {
        case 0:
          throw pb::InvalidProtocolBufferException.InvalidTag();
        default: {
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        // Tag 8 is field 1 varint; roomId_ stays 0 when it is absent.
        case 8: {
          input.ReadInt32(out roomId_);
          break;
        }
      }
      }
      input.CheckLastTagZero();
    }
    
    private static readonly TutorialClickRoom defaultInstance = new TutorialClickRoom(0);
    
    static TutorialClickRoom() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Tutorial.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TutorialClickRoom(input, extensionRegistry);
    }
    /// <summary>
    /// Extension number 108, the highest of the six declared here.
    /// </summary>
    public const int ExtFieldNumber = 108;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction, global::Sh.Settings.TutorialClickRoom> Ext;
    
    public static TutorialClickRoom DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TutorialClickRoom DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int roomId_;
    public int RoomId {
      get { return roomId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, RoomId);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// RoomId 127 still fits a one-byte varint and gives 2 bytes; 128 needs two varint bytes and
    /// gives 3.
    /// </summary>
    private int CalcSerializedSize() {
      int serializedSize = 0;
      serializedSize += pb::CodedOutputStream.ComputeInt32Size(1, RoomId);
      return serializedSize;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Only RoomId is compared; the `as` cast rejects other message types, including
    /// TutorialClickUnit.
    /// </summary>
    public override bool Equals(object obj) {
      TutorialClickRoom other = obj as TutorialClickRoom;
      if (other == null) return false;
      if (RoomId != other.RoomId) return false;
      return true;
    }
    
    /// <summary>
    /// RoomId has no presence flag, so it is always passed to PrintField with true.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("roomId", true, RoomId, writer);
    }
    }

  #endregion
  
}

#endregion Designer generated code
