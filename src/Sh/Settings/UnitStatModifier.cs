/*
 * Holds an immutable protocol buffer message of a unit stat enum (field 1), a float value (field
 * 2) and an optional bool IsRelative (field 4). The presence of that bool is tracked separately
 * from its value. The message is built from values or parsed from a stream. WriteTo,
 * CalcSerializedSize, Equals and PrintTo each consult the presence flag before using the bool.
 */
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class UnitStatModifier : Google.ProtocolBuffers.GeneratedMessageLite<UnitStatModifier> {
    private UnitStatModifier() { }

    private static readonly UnitStatModifier defaultInstance;
    private readonly global::Sh.Settings.UnitStat stat_;
    private readonly float value_;
    /// <summary>
    /// Presence flag for field 4: false means IsRelative was never given, which is a different
    /// state from being given as false.
    /// </summary>
    private readonly bool hasIsRelative;
    private readonly bool isRelative_;
    /// <summary>
    /// Leaving _isRelative null keeps the flag unset, while passing false sets it. So new
    /// UnitStatModifier(s, 1f) and new UnitStatModifier(s, 1f, false) serialize and compare
    /// differently.
    /// </summary>
    public UnitStatModifier(
        global::Sh.Settings.UnitStat _stat,
        float _value,
            bool? _isRelative = null) {
      this.stat_ = _stat;
      this.value_ = _value;
      if (_isRelative != null) {
        this.isRelative_ = _isRelative.Value;
        hasIsRelative = true;
      }
    }
    /// <summary>
    /// Tag 8 is the varint enum, 21 the fixed 4-byte float in field 2, and 32 the varint bool in
    /// field 4 (4*8+0); tag 0 is rejected.
    /// </summary>
    public UnitStatModifier(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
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
            input.ReadEnum<global::Sh.Settings.UnitStat>(ref stat_);
            break;
          }
          case 21: {
            input.ReadFloat(out value_);
            break;
          }
          case 32: {
            // The presence flag takes the value ReadBool returns, and the bool itself lands in
            // isRelative_.
            hasIsRelative = input.ReadBool(out isRelative_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    static UnitStatModifier() {
      defaultInstance = new UnitStatModifier(global::Sh.Settings.UnitStat.UNKNOWN_UNIT_STAT, 0F, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Unit.Descriptor, null);
    }
    
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new UnitStatModifier(input, extensionRegistry);
    }
    public static UnitStatModifier DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override UnitStatModifier DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.Settings.UnitStat Stat {
      get { return stat_; }
    }
    
    public float Value {
      get { return value_; }
    }
    
    public bool HasIsRelative {
      get { return hasIsRelative; }
    }
    /// <summary>
    /// Returns false when the flag is unset, so HasIsRelative is needed to tell unset from false.
    /// </summary>
    public bool IsRelative {
      get { return isRelative_; }
    }
    
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) stat_, stat_);
      output.WriteFloat(2, value_);
      // Only a set flag writes field 4, adding 2 bytes (tag 32 and one value byte), the same
      // amount CalcSerializedSize counts.
      if (hasIsRelative) {
        output.WriteBool(4, isRelative_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(1, (int) Stat);
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeFloatSize(2, value_);
      if (hasIsRelative) {
        size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeBoolSize(4, isRelative_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      global::Sh.Settings.UnitStatModifier other = obj as global::Sh.Settings.UnitStatModifier;
      if (other == null) {
        return false;
      }
      if (stat_ != other.stat_) {
        return false;
      }
      // Exact float comparison: NaN never matches, and -0 matches 0.
      if (value_ != other.value_) {
        return false;
      }
      // Both sides must agree on presence, and the bools are compared only when both are set, so
      // unset versus set-to-false is unequal.
      if (hasIsRelative != other.hasIsRelative
          || hasIsRelative && !isRelative_.Equals(other.isRelative_)) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("stat", true, stat_, writer);
      PrintField("value", true, value_, writer);
      // Passes the presence flag where the other fields pass a constant true.
      PrintField("isRelative", hasIsRelative, isRelative_, writer);
    }
  }
  
}
