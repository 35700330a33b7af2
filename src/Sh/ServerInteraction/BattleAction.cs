/*
 * Defines two small immutable battle messages in the protocol buffers lite format. Damage pairs a
 * damage type with an integer amount and an optional critical flag; BuffModifier pairs a unit stat
 * with a float value. Each message is built from values or parsed from a coded input stream, and
 * its WriteTo and CalcSerializedSize cover the same fields, so the computed size matches the bytes
 * written.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Actions

  /// <summary>
  /// Type and value are always written; critical is written only when hasCritical is set.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Damage : pb::GeneratedMessageLite<Damage> {
    private Damage() { }

    /// <summary>
    /// Passing non-null false for the critical argument sets hasCritical, so this instance reports
    /// HasCritical as true.
    /// </summary>
    private static readonly Damage defaultInstance = new Damage(
        global::Sh.Settings.DamageType.UNKNOWN_DAMAGE,
        0,
        false);

    /// <summary>
    /// Forces Battle.Descriptor to be evaluated before Damage is first used.
    /// </summary>
    static Damage() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
    }

    /// <summary>
    /// A null _critical leaves hasCritical false and critical_ false, so the field is skipped on
    /// write, in Equals and in printing.
    /// </summary>
    public Damage(
        global::Sh.Settings.DamageType _type,
        int _value,
        bool? _critical) {
      type_ = _type;
      value_ = _value;
      if (_critical != null) {
        critical_ = _critical.Value;
        hasCritical = true;
      }
    }

    public override pb::IMessageLite Create(
        pb::ICodedInputStream input, 
        pb::ExtensionRegistry extensionRegistry) {
      return new Damage(input, extensionRegistry);
    }

    public static Damage DefaultInstance {
      get { return defaultInstance; }
    }

    public override Damage DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly global::Sh.Settings.DamageType type_;
    public global::Sh.Settings.DamageType Type {
      get { return type_; }
    }

    private readonly int value_;
    public int Value {
      get { return value_; }
    }

    private readonly bool hasCritical;
    private readonly bool critical_;
    public bool HasCritical {
      get { return hasCritical; }
    }
    public bool Critical {
      get { return critical_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Example: enum value 1, value 5 and critical true take 2 + 2 + 2 = 6 bytes. A negative
      // value makes field 2 cost 11 bytes.
      output.WriteEnum(1, (int) type_, type_);
      output.WriteInt32(2, value_);
      if (hasCritical) {
        output.WriteBool(3, critical_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Must apply the same hasCritical test as WriteTo.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      size += pb::CodedOutputStream.ComputeInt32Size(2, value_);
      if (hasCritical) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, critical_);
      }
      return size;
    }

    /// <summary>
    /// Fields missing from the stream keep their defaults; a repeated field keeps its last value.
    /// </summary>
    public Damage(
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
          // 8, 16 and 24 are fields 1, 2 and 3 with wire type 0 (varint).
          case 8: {
            input.ReadEnum(ref type_);
            break;
          }
          case 16: {
            input.ReadInt32(out value_);
            break;
          }
          case 24: {
            // The bool returned by ReadBool becomes hasCritical.
            hasCritical = input.ReadBool(out critical_);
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
      Damage other = obj as Damage;
      if (other == null) return false;
      if (type_ != other.type_) return false;
      if (value_ != other.value_) return false;
      // Critical values are compared only when both messages carry the field.
      if (hasCritical != other.hasCritical || hasCritical && !critical_.Equals(other.critical_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      PrintField("value", true, value_, writer);
      PrintField("critical", hasCritical, critical_, writer);
    }
  }

  /// <summary>
  /// Both fields are required, so there are no has-flags and both are always written, compared and
  /// printed.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BuffModifier : pb::GeneratedMessageLite<BuffModifier> {
    private BuffModifier() { }

    private static readonly BuffModifier defaultInstance = new BuffModifier(
        global::Sh.Settings.UnitStat.UNKNOWN_UNIT_STAT,
        0F);

    static BuffModifier() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
    }

    /// <summary>
    /// No presence tracking: every call sets both fields outright.
    /// </summary>
    public BuffModifier(
        global::Sh.Settings.UnitStat _stat,
        float _value) {
      stat_ = _stat;
      value_ = _value;
    }

    public override pb::IMessageLite Create(
        pb::ICodedInputStream input, 
        pb::ExtensionRegistry extensionRegistry) {
      return new BuffModifier(input, extensionRegistry);
    }

    public static BuffModifier DefaultInstance {
      get { return defaultInstance; }
    }

    public override BuffModifier DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly global::Sh.Settings.UnitStat stat_;
    public global::Sh.Settings.UnitStat Stat {
      get { return stat_; }
    }

    private readonly float value_;
    public float Value {
      get { return value_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The enum varint comes first, then a fixed four-byte float. A stat with enum value 2 totals
      // 2 + 5 = 7 bytes.
      output.WriteEnum(1, (int) stat_, stat_);
      output.WriteFloat(2, value_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Stat);
      size += pb::CodedOutputStream.ComputeFloatSize(2, value_);
      return size;
    }

    public BuffModifier(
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
          case 8: {
            input.ReadEnum(ref stat_);
            break;
          }
          // Tag 21 is (2 << 3) | 5: field 2 with the fixed 32-bit encoding used for floats.
          case 21: {
            input.ReadFloat(out value_);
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
      BuffModifier other = obj as BuffModifier;
      if (other == null) return false;
      if (stat_ != other.stat_) return false;
      // Float comparison with != makes a NaN value unequal to itself.
      if (value_ != other.value_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("stat", true, stat_, writer);
      PrintField("value", true, value_, writer);
    }
  }

  #endregion Actions
}

#endregion Designer generated code
