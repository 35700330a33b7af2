/*
 * Holds an immutable pair of a damage type and a float multiplier as a lite protocol buffer
 * message that can hang off a BattleModifier through the extension Ext, field number 102. The
 * stream constructor fills both fields tag by tag. WriteTo emits the fields in field order, and
 * SerializedSize recomputes the byte count from the same two fields on each call.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DamageMultiplierModifier : pb::GeneratedMessageLite<DamageMultiplierModifier> {
    /// <summary>
    /// The default pairs the unknown damage type with a multiplier of 1, which matches the
    /// initializer on value_. As a result, a parsed stream that lacks field 2 also yields a
    /// multiplier of 1.
    /// </summary>
    private static readonly DamageMultiplierModifier defaultInstance = new DamageMultiplierModifier(Sh.Settings.DamageType.UNKNOWN_DAMAGE, 1F);
    public const int ExtFieldNumber = 102;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.BattleModifier, global::Sh.Settings.DamageMultiplierModifier> Ext;
    private readonly global::Sh.Settings.DamageType damageType_;
    private readonly float value_ = 1F;
    
    private DamageMultiplierModifier() {
    }
    
    public DamageMultiplierModifier(
        global::Sh.Settings.DamageType _damageType,
        float _value) {
      damageType_ = _damageType;
      value_ = _value;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DamageMultiplierModifier(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) : this() {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is nested as a group. Any other
            // unrecognised tag is handed to ParseUnknownField.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tags are (field << 3) | wire type. So 8 is field 1 as a varint, and 21 is field 2 as a
          // fixed 32-bit value (2 << 3 | 5).
          case 8: {
            input.ReadEnum<global::Sh.Settings.DamageType>(ref damageType_);
            break;
          }
          case 21: {
            input.ReadFloat(out value_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static DamageMultiplierModifier() {
      // The comparison result is discarded. Reading the property only forces the BattleModifiers
      // type initializer to run before this class is used.
      object.ReferenceEquals(global::Sh.Settings.BattleModifiers.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DamageMultiplierModifier(input, extensionRegistry);
    }

    public static DamageMultiplierModifier DefaultInstance {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return defaultInstance; }
    }
    
    public override DamageMultiplierModifier DefaultInstanceForType {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return DefaultInstance; }
    }
    
    public global::Sh.Settings.DamageType DamageType {
      get { return damageType_; }
    }
    
    public float Value {
      get { return value_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Both fields are written unconditionally, even when they hold default values.
      output.WriteEnum(1, (int)damageType_, damageType_);
      output.WriteFloat(2, value_);
    }
    
    public override int SerializedSize {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get {
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int)DamageType);
      // A float costs one tag byte plus 4 bytes, so this term is 5. The enum term varies with the
      // varint length of its value.
      size += pb::CodedOutputStream.ComputeFloatSize(2, value_);
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    public override bool Equals(object obj) {
      DamageMultiplierModifier other = obj as DamageMultiplierModifier;
      if (other == null) return false;

      if (damageType_ != other.damageType_) return false;
      if (value_ != other.value_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("damageType", true, damageType_, writer);
      PrintField("value", true, value_, writer);
    }
  }
  
  #endregion
}
