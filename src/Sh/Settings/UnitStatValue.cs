/*
 * Holds an immutable protocol buffer message that pairs a unit stat enum (field 1) with a float
 * value (field 2); HiddenStatValues keeps lists of these. It parses from a stream, writes both
 * fields unconditionally, and compares by type and exact float value.
 */
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class UnitStatValue : Google.ProtocolBuffers.GeneratedMessageLite<UnitStatValue> {
    private UnitStatValue() { }

    private static readonly UnitStatValue defaultInstance;
    private readonly global::Sh.Settings.UnitStat type_;
    private readonly float value_;
    public UnitStatValue(
        global::Sh.Settings.UnitStat _type,
        float _value) {
      this.type_ = _type;
      this.value_ = _value;
    }
    /// <summary>
    /// Tag 8 reads field 1 as a varint enum, and tag 21 reads field 2 as a fixed 4-byte float. Tag
    /// 0 is rejected, and any other tag goes to ParseUnknownField.
    /// </summary>
    public UnitStatValue(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadEnum<global::Sh.Settings.UnitStat>(ref type_);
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
    /// <summary>
    /// Default instance is UNKNOWN_UNIT_STAT with 0. It is shared through DefaultInstance and
    /// passed when HiddenStatValues parses its lists.
    /// </summary>
    static UnitStatValue() {
      defaultInstance = new UnitStatValue(global::Sh.Settings.UnitStat.UNKNOWN_UNIT_STAT, 0F);
      object.ReferenceEquals(global::Sh.Settings.Proto.Unit.Descriptor, null);
    }
    
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new UnitStatValue(input, extensionRegistry);
    }
    public static UnitStatValue DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override UnitStatValue DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.Settings.UnitStat Type {
      get { return type_; }
    }
    
    public float Value {
      get { return value_; }
    }
    
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) type_, type_);
      output.WriteFloat(2, value_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// For an enum value below 128, the message is 7 bytes: 2 for field 1 and 5 for field 2. Inside
    /// a HiddenStatValues list the outer message adds a tag and a one-byte length, 9 bytes in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(1, (int) Type);
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeFloatSize(2, value_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Exact comparison: a NaN value makes Equals false even against the same instance, while 0 and
    /// -0 are equal.
    /// </summary>
    public override bool Equals(object obj) {
      global::Sh.Settings.UnitStatValue other = obj as global::Sh.Settings.UnitStatValue;
      if (other == null) {
        return false;
      }
      if (type_ != other.type_) {
        return false;
      }
      if (value_ != other.value_) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      PrintField("value", true, value_, writer);
    }
  }
  
}
