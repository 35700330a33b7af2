/*
 * Holds an immutable protocol buffer message that pairs a unit stat enum (field 1) with a float
 * coefficient (field 2). It is built from values or parsed from a stream, written back in field
 * order, and compared field by field.
 */
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class UnitStatInfluence : Google.ProtocolBuffers.GeneratedMessageLite<UnitStatInfluence> {
    private UnitStatInfluence() { }

    private static readonly UnitStatInfluence defaultInstance;
    private readonly global::Sh.Settings.UnitStat stat_;
    private readonly float coefficient_;
    public UnitStatInfluence(
        global::Sh.Settings.UnitStat _stat,
        float _coefficient) {
      this.stat_ = _stat;
      this.coefficient_ = _coefficient;
    }
    /// <summary>
    /// Tag 8 is field 1 as a varint. Tag 21 is field 2 with wire type 5, a fixed 4-byte float
    /// (2*8+5). Other nonzero tags go to ParseUnknownField, and a field that never appears keeps
    /// its zero value.
    /// </summary>
    public UnitStatInfluence(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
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
            input.ReadFloat(out coefficient_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Default is UNKNOWN_UNIT_STAT with 0. Reading Unit.Descriptor makes that type's static setup
    /// run alongside this one.
    /// </summary>
    static UnitStatInfluence() {
      defaultInstance = new UnitStatInfluence(global::Sh.Settings.UnitStat.UNKNOWN_UNIT_STAT, 0F);
      object.ReferenceEquals(global::Sh.Settings.Proto.Unit.Descriptor, null);
    }
    
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new UnitStatInfluence(input, extensionRegistry);
    }
    public static UnitStatInfluence DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override UnitStatInfluence DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.Settings.UnitStat Stat {
      get { return stat_; }
    }
    
    public float Coefficient {
      get { return coefficient_; }
    }
    
    /// <summary>
    /// Both fields are written even at zero, so the default instance still encodes to 7 bytes: 2
    /// for the enum (tag plus one varint byte) and 5 for the float (tag plus 4 bytes).
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) stat_, stat_);
      output.WriteFloat(2, coefficient_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(1, (int) Stat);
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeFloatSize(2, coefficient_);
      return size;
    }
    
    /// <summary>
    /// A constant hash stays consistent with Equals, since equal instances always share it.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Floats are compared with !=, so 0.0 and -0.0 count as equal, and a NaN coefficient makes
    /// Equals false even against the same instance.
    /// </summary>
    public override bool Equals(object obj) {
      global::Sh.Settings.UnitStatInfluence other = obj as global::Sh.Settings.UnitStatInfluence;
      if (other == null) {
        return false;
      }
      if (stat_ != other.stat_) {
        return false;
      }
      if (coefficient_ != other.coefficient_) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("stat", true, stat_, writer);
      PrintField("coefficient", true, coefficient_, writer);
    }
  }
  
}
