/*
 * Defines battle action messages in the protocol buffers lite wire format. BaseAction carries an
 * action type enum plus extensions, and UnitCreateAction and MoveBeginAction are declared as
 * BaseAction extensions at field numbers 101 and 102. Every message is immutable: values arrive
 * through the value constructor, where nullable arguments mark optional fields, or through the
 * stream constructor, which reads tags until the input ends or an end-group tag appears. WriteTo
 * and CalcSerializedSize test the same fields under the same presence conditions, so the computed
 * size matches the bytes written.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  /// <summary>
  /// Envelope for one battle action. Field 1 holds the Type enum, and every other tag goes to
  /// ParseUnknownField together with the extension registry.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BaseAction : pb::ExtendableMessageLite<BaseAction> {
    private BaseAction() { }

    /// <summary>
    /// The shared empty message uses Type NO_ACTION (0). A parsed message also keeps 0 when field 1
    /// is absent, because the field is never assigned in that case.
    /// </summary>
    private static readonly BaseAction defaultInstance = new BaseAction(
        global::Sh.ServerInteraction.BaseAction.Types.Type.NO_ACTION);

    /// <summary>
    /// Reading Battle.Descriptor forces that property, and the static setup behind it, to run
    /// before BaseAction is first used. The comparison result itself is discarded.
    /// </summary>
    static BaseAction() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
    }

    public BaseAction(
        global::Sh.ServerInteraction.BaseAction.Types.Type _type) {
      type_ = _type;
    }

    public override pb::IMessageLite Create(
        pb::ICodedInputStream input, 
        pb::ExtensionRegistry extensionRegistry) {
      // Lets the default instance act as a factory: each call parses a fresh, independent message
      // from the input.
      return new BaseAction(input, extensionRegistry);
    }

    public static BaseAction DefaultInstance {
      get { return defaultInstance; }
    }

    public override BaseAction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly global::Sh.ServerInteraction.BaseAction.Types.Type type_;
    public global::Sh.ServerInteraction.BaseAction.Types.Type Type {
      get { return type_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      pb::ExtendableMessageLite<global::Sh.ServerInteraction.BaseAction>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      // Field 1 is written unconditionally, even for NO_ACTION. For MOVE_DONE (3) it costs two
      // bytes: tag 8, then the varint 3.
      output.WriteEnum(1, (int) type_, type_);
      // 536870912 is 2^29, one past the largest legal protobuf field number. Passing it writes
      // every stored extension after field 1.
      extensionWriter.WriteUntil(536870912, output);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Must stay in step with WriteTo: tag plus enum varint for field 1, then the extension bytes
    /// reported by the base class.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      size += ExtensionsSerializedSize;
      return size;
    }

    /// <summary>
    /// Loops until ReadTag reports no more tags or an end-group tag ends this message. A field that
    /// appears twice keeps its last value.
    /// </summary>
    public BaseAction(
        pb::ICodedInputStream input, 
        pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {  // ReadTag() will detect invalid tags as we will treat it as 0
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message sat inside a group, so parsing stops here and
            // leaves the rest of the stream to the enclosing reader.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Extension fields such as 101 or 102 reach this branch like any other non-1 tag; the
            // registry passed along determines how they are read.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is (1 << 3) | 0: field 1 with wire type 0, a varint.
          case 8: {
            input.ReadEnum(ref type_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override int GetHashCode() {
      // A constant hash stays consistent with Equals for any pair of messages, but every instance
      // lands in the same hash bucket.
      return 0;
    }

    public override bool Equals(object obj) {
      BaseAction other = obj as BaseAction;
      if (other == null) return false;
      if (type_ != other.type_) return false;
      // Type alone is not enough; the base class compares what it stores, such as extensions,
      // before two actions count as equal.
      if (!base.Equals(other)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      // The base class appends its own content, such as extensions, after the type line.
      base.PrintTo(writer);
    }

    #region Enums
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// These numbers are the varint values written for field 1; NO_ACTION (0) is the default.
      /// </summary>
      public enum Type {
        NO_ACTION = 0,
        UNIT_CREATE = 1,
        MOVE_BEGIN = 2,
        MOVE_DONE = 3,
        USE_ABILITY = 4,
        ABILITY_RESULT = 5,
        UNIT_DEATH = 6,
        BUFF = 7,
        WAIT_ACTION = 8,
        ABILITY_RESULT_BEGIN = 9,
        CHANGE_ZONE = 10,
        DROP_ABILITY = 11,
        ABILITY_RESULT_END = 12,
        UNIT_DESTROY = 13,
        SET_GLOBAL_DEBUFF = 14,
        UNIT_MAX_HEALTH = 15,
        SHOW_CUSTOM_EFFECT = 16,
        START_TIMER = 17,
        SETUP_WAVES = 18,
        BATTLE_RESULT = 19,
        INCREASE_WAVE = 20,
      }
    }
    #endregion
  }

  #region Actions

  /// <summary>
  /// Payload declared as BaseAction extension 101. Position, protoId and side are always written;
  /// caster id, static flag, health and max health are optional and each has its own has-flag.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UnitCreateAction : pb::GeneratedMessageLite<UnitCreateAction> {
    private UnitCreateAction() { }

    /// <summary>
    /// The optional parameters get non-null 0, false, 0, 0. This marks all four optional fields as
    /// present, so this instance reports them as set and serializes them with zero values.
    /// </summary>
    private static readonly UnitCreateAction defaultInstance = new UnitCreateAction(
        0F,
        0F,
        0,
        global::Sh.Settings.Side.SIDE_NONE,
        0,
        false,
        0,
        0);

    static UnitCreateAction() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
    }

    /// <summary>
    /// Ext is the handle for reading or setting this payload on a BaseAction; it has no initializer
    /// in this class.
    /// </summary>
    public const int ExtFieldNumber = 101;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.UnitCreateAction> Ext;

    /// <summary>
    /// Required fields are plain parameters. A non-null nullable argument sets both the value and
    /// its has-flag. A null one leaves both at default, so that field is then neither written,
    /// compared nor printed.
    /// </summary>
    public UnitCreateAction(
        float _xPos,
        float _yPos,
        int _protoId,
        global::Sh.Settings.Side _side,
        int? _casterId,
        bool? _isStatic,
        int? _health,
        int? _maxHealth) {
      xPos_ = _xPos;
      yPos_ = _yPos;
      protoId_ = _protoId;
      if (_casterId != null) {
        casterId_ = _casterId.Value;
        hasCasterId = true;
      }
      side_ = _side;
      if (_isStatic != null) {
        isStatic_ = _isStatic.Value;
        hasIsStatic = true;
      }
      if (_health != null) {
        health_ = _health.Value;
        hasHealth = true;
      }
      if (_maxHealth != null) {
        maxHealth_ = _maxHealth.Value;
        hasMaxHealth = true;
      }
    }

    public override pb::IMessageLite Create(
        pb::ICodedInputStream input, 
        pb::ExtensionRegistry extensionRegistry) {
      return new UnitCreateAction(input, extensionRegistry);
    }

    public static UnitCreateAction DefaultInstance {
      get { return defaultInstance; }
    }

    public override UnitCreateAction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly float xPos_;
    public float XPos {
      get { return xPos_; }
    }

    private readonly float yPos_;
    public float YPos {
      get { return yPos_; }
    }

    private readonly int protoId_;
    public int ProtoId {
      get { return protoId_; }
    }

    /// <summary>
    /// When hasCasterId is false, CasterId still returns 0, so callers must check HasCasterId to
    /// tell 0 from absent. The same holds for the other three optional fields.
    /// </summary>
    private readonly bool hasCasterId;
    private readonly int casterId_;
    public bool HasCasterId {
      get { return hasCasterId; }
    }
    public int CasterId {
      get { return casterId_; }
    }

    private readonly global::Sh.Settings.Side side_;
    public global::Sh.Settings.Side Side {
      get { return side_; }
    }

    private readonly bool hasIsStatic;
    private readonly bool isStatic_;
    public bool HasIsStatic {
      get { return hasIsStatic; }
    }
    public bool IsStatic {
      get { return isStatic_; }
    }

    private readonly bool hasHealth;
    private readonly int health_;
    public bool HasHealth {
      get { return hasHealth; }
    }
    public int Health {
      get { return health_; }
    }

    private readonly bool hasMaxHealth;
    private readonly int maxHealth_;
    public bool HasMaxHealth {
      get { return hasMaxHealth; }
    }
    public int MaxHealth {
      get { return maxHealth_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Fields go out in ascending number order. Each float costs five bytes: one tag byte plus
      // four fixed bytes.
      output.WriteFloat(1, xPos_);
      output.WriteFloat(2, yPos_);
      output.WriteInt32(3, protoId_);
      // Optional fields are written only when their has-flag is set; CalcSerializedSize applies
      // the same tests.
      if (hasCasterId) {
        output.WriteInt32(4, casterId_);
      }
      output.WriteEnum(5, (int) side_, side_);
      if (hasIsStatic) {
        output.WriteBool(6, isStatic_);
      }
      if (hasHealth) {
        output.WriteInt32(7, health_);
      }
      if (hasMaxHealth) {
        output.WriteInt32(8, maxHealth_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Example: position (2.5, 4), protoId 7, a side with enum value 1 and no optional fields gives
    /// 5 + 5 + 2 + 2 = 14 bytes. A negative int32 such as casterId -1 adds 11 bytes, because it is
    /// encoded as a ten-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeFloatSize(1, xPos_);
      size += pb::CodedOutputStream.ComputeFloatSize(2, yPos_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, protoId_);
      if (hasCasterId) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, casterId_);
      }
      size += pb::CodedOutputStream.ComputeEnumSize(5, (int) Side);
      if (hasIsStatic) {
        size += pb::CodedOutputStream.ComputeBoolSize(6, isStatic_);
      }
      if (hasHealth) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, health_);
      }
      if (hasMaxHealth) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, maxHealth_);
      }
      return size;
    }

    /// <summary>
    /// A field missing from the input keeps its C# default, and the loop does not check for missing
    /// required fields.
    /// </summary>
    public UnitCreateAction(
        pb::ICodedInputStream input, 
        pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {  // ReadTag() will detect invalid tags as we will treat it as 0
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
          // Tags are (field << 3) | wire type. Here 13 is field 1 with wire type 5 (fixed 32-bit
          // float), and 24 is field 3 as a varint.
          case 13: {
            input.ReadFloat(out xPos_);
            break;
          }
          case 21: {
            input.ReadFloat(out yPos_);
            break;
          }
          case 24: {
            input.ReadInt32(out protoId_);
            break;
          }
          case 32: {
            // The bool returned by ReadInt32 is stored as the has-flag, so presence depends on the
            // read succeeding.
            hasCasterId = input.ReadInt32(out casterId_);
            break;
          }
          case 40: {
            input.ReadEnum(ref side_);
            break;
          }
          case 48: {
            hasIsStatic = input.ReadBool(out isStatic_);
            break;
          }
          case 56: {
            hasHealth = input.ReadInt32(out health_);
            break;
          }
          case 64: {
            hasMaxHealth = input.ReadInt32(out maxHealth_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      UnitCreateAction other = obj as UnitCreateAction;
      if (other == null) return false;
      // Floats compare with !=, so a NaN coordinate makes a message unequal even to itself.
      if (xPos_ != other.xPos_) return false;
      if (yPos_ != other.yPos_) return false;
      if (protoId_ != other.protoId_) return false;
      // Presence must match first; values are compared only when both sides have the field.
      if (hasCasterId != other.hasCasterId || hasCasterId && !casterId_.Equals(other.casterId_)) return false;
      if (side_ != other.side_) return false;
      if (hasIsStatic != other.hasIsStatic || hasIsStatic && !isStatic_.Equals(other.isStatic_)) return false;
      if (hasHealth != other.hasHealth || hasHealth && !health_.Equals(other.health_)) return false;
      if (hasMaxHealth != other.hasMaxHealth || hasMaxHealth && !maxHealth_.Equals(other.maxHealth_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("xPos", true, xPos_, writer);
      PrintField("yPos", true, yPos_, writer);
      PrintField("protoId", true, protoId_, writer);
      // Passing the has-flag makes PrintField leave out absent optional fields.
      PrintField("casterId", hasCasterId, casterId_, writer);
      PrintField("side", true, side_, writer);
      PrintField("isStatic", hasIsStatic, isStatic_, writer);
      PrintField("health", hasHealth, health_, writer);
      PrintField("maxHealth", hasMaxHealth, maxHealth_, writer);
    }
  }

  /// <summary>
  /// Payload declared as BaseAction extension 102. Position, direction components and speed are
  /// always written; teleport is written only when its has-flag is set.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MoveBeginAction : pb::GeneratedMessageLite<MoveBeginAction> {
    private MoveBeginAction() { }

    /// <summary>
    /// Passing non-null false for teleport sets hasTeleport, so this instance serializes field 6.
    /// </summary>
    private static readonly MoveBeginAction defaultInstance = new MoveBeginAction(
        0F,
        0F,
        0F,
        0F,
        0F,
        false);

    static MoveBeginAction() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
    }

    public const int ExtFieldNumber = 102;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.MoveBeginAction> Ext;

    public MoveBeginAction(
        float _xPos,
        float _yPos,
        float _xDir,
        float _yDir,
        float _speed,
        bool? _teleport) {
      xPos_ = _xPos;
      yPos_ = _yPos;
      xDir_ = _xDir;
      yDir_ = _yDir;
      speed_ = _speed;
      // A null _teleport leaves hasTeleport false, so field 6 is skipped on write and in Equals.
      if (_teleport != null) {
        teleport_ = _teleport.Value;
        hasTeleport = true;
      }
    }

    public override pb::IMessageLite Create(
        pb::ICodedInputStream input, 
        pb::ExtensionRegistry extensionRegistry) {
      return new MoveBeginAction(input, extensionRegistry);
    }

    public static MoveBeginAction DefaultInstance {
      get { return defaultInstance; }
    }

    public override MoveBeginAction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly float xPos_;
    public float XPos {
      get { return xPos_; }
    }

    private readonly float yPos_;
    public float YPos {
      get { return yPos_; }
    }

    private readonly float xDir_;
    public float XDir {
      get { return xDir_; }
    }

    private readonly float yDir_;
    public float YDir {
      get { return yDir_; }
    }

    private readonly float speed_;
    public float Speed {
      get { return speed_; }
    }

    private readonly bool hasTeleport;
    private readonly bool teleport_;
    public bool HasTeleport {
      get { return hasTeleport; }
    }
    public bool Teleport {
      get { return teleport_; }
    }

    /// <summary>
    /// The five floats cost 25 bytes; with teleport present the message grows to 27.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteFloat(1, xPos_);
      output.WriteFloat(2, yPos_);
      output.WriteFloat(3, xDir_);
      output.WriteFloat(4, yDir_);
      output.WriteFloat(5, speed_);
      if (hasTeleport) {
        output.WriteBool(6, teleport_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeFloatSize(1, xPos_);
      size += pb::CodedOutputStream.ComputeFloatSize(2, yPos_);
      size += pb::CodedOutputStream.ComputeFloatSize(3, xDir_);
      size += pb::CodedOutputStream.ComputeFloatSize(4, yDir_);
      size += pb::CodedOutputStream.ComputeFloatSize(5, speed_);
      if (hasTeleport) {
        size += pb::CodedOutputStream.ComputeBoolSize(6, teleport_);
      }
      return size;
    }

    public MoveBeginAction(
        pb::ICodedInputStream input, 
        pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {  // ReadTag() will detect invalid tags as we will treat it as 0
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
          case 13: {
            input.ReadFloat(out xPos_);
            break;
          }
          case 21: {
            input.ReadFloat(out yPos_);
            break;
          }
          // 29, 37 and 45 are fields 3, 4 and 5 with wire type 5, the fixed 32-bit encoding used
          // for floats.
          case 29: {
            input.ReadFloat(out xDir_);
            break;
          }
          case 37: {
            input.ReadFloat(out yDir_);
            break;
          }
          case 45: {
            input.ReadFloat(out speed_);
            break;
          }
          case 48: {
            // ReadBool's result becomes hasTeleport, so a stream without tag 48 leaves the flag
            // false.
            hasTeleport = input.ReadBool(out teleport_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      MoveBeginAction other = obj as MoveBeginAction;
      if (other == null) return false;
      if (xPos_ != other.xPos_) return false;
      if (yPos_ != other.yPos_) return false;
      if (xDir_ != other.xDir_) return false;
      if (yDir_ != other.yDir_) return false;
      if (speed_ != other.speed_) return false;
      // Teleport values are compared only when both messages carry the field.
      if (hasTeleport != other.hasTeleport || hasTeleport && !teleport_.Equals(other.teleport_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("xPos", true, xPos_, writer);
      PrintField("yPos", true, yPos_, writer);
      PrintField("xDir", true, xDir_, writer);
      PrintField("yDir", true, yDir_, writer);
      PrintField("speed", true, speed_, writer);
      PrintField("teleport", hasTeleport, teleport_, writer);
    }
  }
  #endregion Actions
}

#endregion Designer generated code
