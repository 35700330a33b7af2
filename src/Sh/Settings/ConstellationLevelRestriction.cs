/*
 * Immutable protocol-buffer message pairing a constellation id with a level and a CompareType,
 * registered on Restriction as extension field 142. The value constructor sets the readonly fields
 * directly. The stream constructor, reached through Create, fills them from tags 8, 16 and 24.
 * Nothing changes the fields afterward. WriteTo and CalcSerializedSize must list the same fields,
 * since SerializedSize is taken from the latter. Equals and PrintTo treat all three fields as
 * always present.
 */
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ConstellationLevelRestriction : global::Google.ProtocolBuffers.GeneratedMessageLite<ConstellationLevelRestriction> {
    private ConstellationLevelRestriction() { }
    /// <summary>
    /// The default instance is 0, 0 and MORE_OR_EQUAL, shared through DefaultInstance and
    /// DefaultInstanceForType.
    /// </summary>
    private static readonly ConstellationLevelRestriction defaultInstance = new ConstellationLevelRestriction(0, 0, /* compareType= */ Sh.Settings.CompareType.MORE_OR_EQUAL);
    static ConstellationLevelRestriction() {
      // Touching Restriction's Descriptor forces that type's static initialization first; the
      // boolean produced is thrown away.
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public override global::Google.ProtocolBuffers.IMessageLite Create(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry)  {
      return new ConstellationLevelRestriction(input, extensionRegistry);
    }

    
    /// <summary>
    /// Extension field number on Restriction, matching the Ext extension object.
    /// </summary>
    public const int ExtFieldNumber = 142;
    public static global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.ConstellationLevelRestriction> Ext;
    
    
    public static ConstellationLevelRestriction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ConstellationLevelRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int constellationId_;
    public int ConstellationId {
      get { return constellationId_; }
    }
    
    private readonly int constellationLevel_;
    public int ConstellationLevel {
      get { return constellationLevel_; }
    }
    
    /// <summary>
    /// Stays MORE_OR_EQUAL when a parsed stream has no field 3, or when the private parameterless
    /// constructor is used.
    /// </summary>
    private readonly global::Sh.Settings.CompareType compareType_ = global::Sh.Settings.CompareType.MORE_OR_EQUAL;
    public global::Sh.Settings.CompareType CompareType {
      get { return compareType_; }
    }
    
    /// <summary>
    /// Writes every field unconditionally, so a zero id still costs bytes on the wire.
    /// </summary>
    public override void WriteTo(global::Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, constellationId_);
      output.WriteInt32(2, constellationLevel_);
      output.WriteEnum(3, (int)compareType_, compareType_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// For example, id 0 and level 1 each cost 2 bytes, one tag byte and one value byte, while a
    /// level of 128 needs a two-byte varint and costs 3.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, constellationId_);
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, constellationLevel_);
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(3, (int) CompareType);
      
      return size;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ConstellationLevelRestriction(int _constellationId, int _constellationLevel, global::Sh.Settings.CompareType _compareType) {
      constellationId_ = _constellationId;
      constellationLevel_ = _constellationLevel;
      compareType_ = _compareType;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ConstellationLevelRestriction(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      // The loop ends when ReadTag reports no more input; each known tag assigns its field
      // directly, so a repeated field keeps the last value.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          default: {
            // On an end-group tag parsing stops, and any field not yet read keeps its initial
            // value.
            if (global::Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 0: {
            throw global::Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          case 8: {
            input.ReadInt32(out constellationId_);
            break;
          }
          case 16: {
            input.ReadInt32(out constellationLevel_);
            break;
          }
          case 24: {
            input.ReadEnum(ref compareType_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // A constant hash keeps equal instances hashing alike; every instance shares this one value.
      return 0;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object obj) {
      // Null or any other type compares unequal before a field is read.
      ConstellationLevelRestriction other = obj as ConstellationLevelRestriction;
      if (other == null) return false;
      
      if (!constellationId_.Equals(other.constellationId_)) return false;
      if (!constellationLevel_.Equals(other.constellationLevel_)) return false;
      if (!compareType_.Equals(other.compareType_)) return false;
      
      return true;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("constellationId", true, constellationId_, writer);
      PrintField("constellationLevel", true, constellationLevel_, writer);
      PrintField("compareType", true, compareType_, writer);
    }
  }
}
