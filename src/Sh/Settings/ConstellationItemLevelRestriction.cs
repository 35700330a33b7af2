/*
 * Immutable protocol-buffer message holding an item id, a level and a CompareType, attached to
 * Restriction as an extension with field number 143. Instances come either from the three-value
 * constructor or from the stream constructor that Create calls. The fields are readonly, so
 * nothing changes them after construction. WriteTo and CalcSerializedSize walk the same three
 * fields in the same order, so a change to one must be mirrored in the other. Equals compares all
 * three fields.
 */
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ConstellationItemLevelRestriction : global::Google.ProtocolBuffers.GeneratedMessageLite<ConstellationItemLevelRestriction> {
    private ConstellationItemLevelRestriction() { }
    /// <summary>
    /// The shared default instance holds 0, 0 and MORE_OR_EQUAL; DefaultInstance and
    /// DefaultInstanceForType both return this one object.
    /// </summary>
    private static readonly ConstellationItemLevelRestriction defaultInstance = new ConstellationItemLevelRestriction(0, 0, /* compareType= */ Sh.Settings.CompareType.MORE_OR_EQUAL);
    static ConstellationItemLevelRestriction() {
      // Reading Descriptor from Sh.Settings.Proto.Restriction runs that class's type initializer
      // before this type's statics are used; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public override global::Google.ProtocolBuffers.IMessageLite Create(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry)  {
      return new ConstellationItemLevelRestriction(input, extensionRegistry);
    }

    
    /// <summary>
    /// Field number of this extension on Restriction; Ext holds the matching extension object.
    /// </summary>
    public const int ExtFieldNumber = 143;
    public static global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.ConstellationItemLevelRestriction> Ext;
    
    
    public static ConstellationItemLevelRestriction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ConstellationItemLevelRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int constellationItemId_;
    public int ConstellationItemId {
      get { return constellationItemId_; }
    }
    
    private readonly int constellationItemLevel_;
    public int ConstellationItemLevel {
      get { return constellationItemLevel_; }
    }
    
    private readonly global::Sh.Settings.CompareType compareType_ = global::Sh.Settings.CompareType.MORE_OR_EQUAL;
    public global::Sh.Settings.CompareType CompareType {
      get { return compareType_; }
    }
    
    /// <summary>
    /// All three fields are written every time, including zeros, in field order 1, 2, 3.
    /// </summary>
    public override void WriteTo(global::Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, constellationItemId_);
      output.WriteInt32(2, constellationItemLevel_);
      output.WriteEnum(3, (int)compareType_, compareType_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Sums tag-plus-value sizes for the same fields WriteTo emits: id 300 costs 1 tag byte and 2
    /// varint bytes, level 5 costs 1 plus 1, and a negative int32 takes 10 value bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, constellationItemId_);
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, constellationItemLevel_);
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(3, (int) CompareType);
      
      return size;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ConstellationItemLevelRestriction(int _constellationItemId, int _constellationItemLevel, global::Sh.Settings.CompareType _compareType) {
      constellationItemId_ = _constellationItemId;
      constellationItemLevel_ = _constellationItemLevel;
      compareType_ = _compareType;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ConstellationItemLevelRestriction(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      // A tag combines field number and wire type as number * 8 + type, so 8, 16 and 24 are fields
      // 1, 2 and 3 as varints; when a field repeats, the last value read wins.
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          default: {
            // An end-group tag ends this message early; any other unrecognised tag is passed to
            // the base class's ParseUnknownField.
            if (global::Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 0: {
            // A zero tag is never a valid field and aborts parsing with an exception.
            throw global::Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          case 8: {
            input.ReadInt32(out constellationItemId_);
            break;
          }
          case 16: {
            input.ReadInt32(out constellationItemLevel_);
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
      // Every instance hashes to 0, which stays consistent with Equals whatever the field values.
      return 0;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object obj) {
      ConstellationItemLevelRestriction other = obj as ConstellationItemLevelRestriction;
      if (other == null) return false;
      
      if (!constellationItemId_.Equals(other.constellationItemId_)) return false;
      if (!constellationItemLevel_.Equals(other.constellationItemLevel_)) return false;
      if (!compareType_.Equals(other.compareType_)) return false;
      
      return true;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("constellationItemId", true, constellationItemId_, writer);
      PrintField("constellationItemLevel", true, constellationItemLevel_, writer);
      PrintField("compareType", true, compareType_, writer);
    }
  }
}
