// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// Which target an ability picks: a side, a kind and a grade, or a fixed position.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TargetSettings : pb::GeneratedMessageLite<TargetSettings> {
    /// <summary>
    /// The shared all-default message has self false, each enum at its default value, no position
    /// and no weapon role, so both Has flags are false.
    /// </summary>
    private static readonly TargetSettings defaultInstance = new TargetSettings(false, default(global::Sh.Settings.TargetType), default(global::Sh.Settings.TargetTypeTeam), default(global::Sh.Settings.TargetTypeGrade), null, null);

    private readonly bool self_;
    private readonly global::Sh.Settings.TargetType type_;
    private readonly global::Sh.Settings.TargetTypeTeam team_;
    private readonly global::Sh.Settings.TargetTypeGrade typeGrade_;
    /// <summary>
    /// True when pos_ came from a non-null constructor argument or from a field-5 record in the
    /// stream.
    /// </summary>
    private readonly bool hasPos;
    private readonly global::Sh.Settings.Vector3Float pos_;
    /// <summary>
    /// A separate flag is needed because weaponRole_ is a non-nullable enum, and its default value
    /// alone cannot show that no role was given.
    /// </summary>
    private readonly bool hasWeaponRole;
    private readonly global::Sh.Settings.WeaponRole weaponRole_;

    private TargetSettings() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public TargetSettings(bool _self, global::Sh.Settings.TargetType _type, global::Sh.Settings.TargetTypeTeam _team, global::Sh.Settings.TargetTypeGrade _typeGrade, global::Sh.Settings.Vector3Float _pos = null, global::Sh.Settings.WeaponRole? _weaponRole = null) {
      self_ = _self;
      type_ = _type;
      team_ = _team;
      typeGrade_ = _typeGrade;
      pos_ = _pos;
      hasPos = _pos != null;
      // A null role leaves weaponRole_ at its enum default and hasWeaponRole false.
      if (_weaponRole != null) {
        weaponRole_ = _weaponRole.Value;
        hasWeaponRole = true;
      }
    }

    /// <summary>
    /// Reads tag by tag until the stream ends or an end-group tag arrives. A field seen twice keeps
    /// its last value, and a second position replaces the first rather than merging with it.
    /// </summary>
    public TargetSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 is never a valid key in the wire format.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes this message when it is read as a group. ParseUnknownField
            // skips records with other field numbers, so they do not stop the parse.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Each tag is the field number shifted left by three, plus the wire type. 8 is field 1
          // as a varint (1<<3|0), and 16, 24 and 32 are fields 2 to 4 in the same way.
          case 8: {
            input.ReadBool(out self_);
            break;
          }
          case 16: {
            input.ReadEnum(ref type_);
            break;
          }
          case 24: {
            input.ReadEnum(ref team_);
            break;
          }
          case 32: {
            input.ReadEnum(ref typeGrade_);
            break;
          }
          // 42 is field 5, length-delimited (5<<3|2 = 40+2), which is the nested Vector3Float.
          // DefaultInstance serves as the prototype for reading it.
          case 42: {
            pos_ = input.ReadMessage<global::Sh.Settings.Vector3Float>(global::Sh.Settings.Vector3Float.DefaultInstance, extensionRegistry);
            hasPos = true;
            break;
          }
          // 48 is field 6 as a varint (6<<3|0). The Has flag takes the bool that ReadEnum returns
          // instead of being set to true unconditionally.
          case 48: {
            hasWeaponRole = input.ReadEnum(ref weaponRole_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Lets a prototype such as DefaultInstance produce a freshly parsed message of this type.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TargetSettings(input, extensionRegistry);
    }

    public static TargetSettings DefaultInstance {
      get { return defaultInstance; }
    }

    public override TargetSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int SelfFieldNumber = 1;
    public bool Self {
      get { return self_; }
    }

    public const int TypeFieldNumber = 2;
    public global::Sh.Settings.TargetType Type {
      get { return type_; }
    }

    public const int TeamFieldNumber = 3;
    public global::Sh.Settings.TargetTypeTeam Team {
      get { return team_; }
    }

    public const int TypeGradeFieldNumber = 4;
    public global::Sh.Settings.TargetTypeGrade TypeGrade {
      get { return typeGrade_; }
    }

    public const int PosFieldNumber = 5;
    public bool HasPos {
      get { return hasPos; }
    }
    /// <summary>
    /// Null whenever HasPos is false, as in the default instance.
    /// </summary>
    public global::Sh.Settings.Vector3Float Pos {
      get { return pos_; }
    }

    public const int WeaponRoleFieldNumber = 6;
    public bool HasWeaponRole {
      get { return hasWeaponRole; }
    }
    /// <summary>
    /// Holds the enum default when HasWeaponRole is false, so check the flag before using the
    /// value.
    /// </summary>
    public global::Sh.Settings.WeaponRole WeaponRole {
      get { return weaponRole_; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      output.WriteBool(1, self_);
      output.WriteEnum(2, (int) type_, type_);
      output.WriteEnum(3, (int) team_, team_);
      output.WriteEnum(4, (int) typeGrade_, typeGrade_);
      // A null position writes nothing, which matches hasPos being false in the constructor.
      if (pos_ != null) {
        output.WriteMessage(5, pos_);
      }
      if (hasWeaponRole) {
        output.WriteEnum(6, (int) weaponRole_, weaponRole_);
      }
    }

    /// <summary>
    /// Must count exactly the bytes that WriteTo emits. Each field costs its tag byte plus its
    /// value; for example, self set to true costs 1 tag byte plus 1 varint byte, which is 2.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = 0;
        size += pb::CodedOutputStream.ComputeBoolSize(1, self_);
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) type_);
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) team_);
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) typeGrade_);
        size += pb::CodedOutputStream.ComputeMessageSize(5, pos_);
        if (hasWeaponRole) {
          size += pb::CodedOutputStream.ComputeEnumSize(6, (int) weaponRole_);
        }
        return size;
      }
    }

    /// <summary>
    /// A constant hash stays consistent with Equals whatever the field values are.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      TargetSettings other = obj as TargetSettings;
      if (other == null) return false;
      if (!object.Equals(self_, other.self_)) return false;
      if (!object.Equals(type_, other.type_)) return false;
      if (!object.Equals(team_, other.team_)) return false;
      if (!object.Equals(typeGrade_, other.typeGrade_)) return false;
      // object.Equals treats two null positions as equal and otherwise calls Vector3Float.Equals.
      if (!object.Equals(pos_, other.pos_)) return false;
      // Presence must match first, and the role values are compared only when both messages have
      // one.
      if (hasWeaponRole != other.hasWeaponRole || (hasWeaponRole && !weaponRole_.Equals(other.weaponRole_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("self", true, self_, writer);
      PrintField("type", true, type_, writer);
      PrintField("team", true, team_, writer);
      PrintField("typeGrade", true, typeGrade_, writer);
      PrintField("pos", true, pos_, writer);
      PrintField("weaponRole", hasWeaponRole, weaponRole_, writer);
    }

  /// <summary>
  /// Each call gives a fresh builder with every field at its default and with no position or weapon
  /// role.
  /// </summary>
  public static new Builder CreateBuilder() {
    return new Builder();
  }

  /// <summary>
  /// Collects the fields one by one for the immutable message.
  /// </summary>
  public new sealed class Builder {
    private bool self_;
    private global::Sh.Settings.TargetType type_;
    private global::Sh.Settings.TargetTypeTeam team_;
    private global::Sh.Settings.TargetTypeGrade typeGrade_;
    private global::Sh.Settings.Vector3Float pos_;
    /// <summary>
    /// Nullable so that an unset role reaches the constructor as null, and the built message then
    /// has HasWeaponRole false.
    /// </summary>
    private global::Sh.Settings.WeaponRole? weaponRole_;

    public Builder SetSelf(bool value) { self_ = value; return this; }
    public Builder SetType(global::Sh.Settings.TargetType value) { type_ = value; return this; }
    public Builder SetTeam(global::Sh.Settings.TargetTypeTeam value) { team_ = value; return this; }
    public Builder SetTypeGrade(global::Sh.Settings.TargetTypeGrade value) { typeGrade_ = value; return this; }
    /// <summary>
    /// Passing null clears the position, so the built message has HasPos false.
    /// </summary>
    public Builder SetPos(global::Sh.Settings.Vector3Float value) { pos_ = value; return this; }
    public Builder SetWeaponRole(global::Sh.Settings.WeaponRole value) { weaponRole_ = value; return this; }

    /// <summary>
    /// Can be called repeatedly. Each call makes a new immutable message from the current values,
    /// and later setter calls do not change messages already built.
    /// </summary>
    public TargetSettings Build() {
      return new TargetSettings(self_, type_, team_, typeGrade_, pos_, weaponRole_);
    }
  }
  }
}
