/*
 * Immutable protocol-buffer message holding an equipment id, a count and an optional CompareType,
 * attached to Restriction as extension field 140. Unlike the other restrictions, it tracks whether
 * the compare type was set. The value constructor raises the hasCompareType flag when a non-null
 * type is passed, and the parser raises it when field 3 is read. That flag decides whether field 3
 * is written, counted in the size, printed and compared. The id and count are always written.
 */
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class HasEquipmentRestriction : global::Google.ProtocolBuffers.GeneratedMessageLite<HasEquipmentRestriction> {
    private HasEquipmentRestriction() { }
    /// <summary>
    /// The default instance passes no compare type, so it reports HasCompareType as false and
    /// reads MORE_OR_EQUAL.
    /// </summary>
    private static readonly HasEquipmentRestriction defaultInstance = new HasEquipmentRestriction(0, 0, /* compareType= */ null);
    static HasEquipmentRestriction() {
      // Forces Restriction's descriptor class to initialize first; the comparison itself has no
      // effect.
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public override global::Google.ProtocolBuffers.IMessageLite Create(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry)  {
      return new HasEquipmentRestriction(input, extensionRegistry);
    }

    
    public const int ExtFieldNumber = 140;
    public static global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.HasEquipmentRestriction> Ext;
    
    
    public static HasEquipmentRestriction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override HasEquipmentRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int equipmentId_;
    public int EquipmentId {
      get { return equipmentId_; }
    }
    
    private readonly int count_;
    public int Count {
      get { return count_; }
    }
    
    /// <summary>
    /// Presence flag for compareType_; when it is false, CompareType still returns the
    /// MORE_OR_EQUAL initializer.
    /// </summary>
    private readonly bool hasCompareType;
    private readonly global::Sh.Settings.CompareType compareType_ = global::Sh.Settings.CompareType.MORE_OR_EQUAL;
    public bool HasCompareType {
      get { return hasCompareType; }
    }
    public global::Sh.Settings.CompareType CompareType {
      get { return compareType_; }
    }
    
    public override void WriteTo(global::Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, equipmentId_);
      output.WriteInt32(2, count_);
      // For example, (7, 2, null) writes fields 1 and 2 only, while (7, 2, MORE_OR_EQUAL) also
      // writes field 3 although CompareType reads the same.
      if (hasCompareType) {
        output.WriteEnum(3, (int)compareType_, compareType_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, equipmentId_);
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, count_);
      // This condition must match the one in WriteTo, or SerializedSize would disagree with the
      // bytes written.
      if (hasCompareType) {
        size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(3, (int) CompareType);
      }
      
      return size;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public HasEquipmentRestriction(int _equipmentId, int _count, global::Sh.Settings.CompareType? _compareType) {
      equipmentId_ = _equipmentId;
      count_ = _count;
      // A null argument leaves the flag false and the initializer value in place.
      if (_compareType != null) {
        compareType_ = _compareType.Value;
        hasCompareType = true;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public HasEquipmentRestriction(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          default: {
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
            input.ReadInt32(out equipmentId_);
            break;
          }
          case 16: {
            input.ReadInt32(out count_);
            break;
          }
          case 24: {
            // The flag is set only when ReadEnum reports success; otherwise it is left unchanged.
            if (input.ReadEnum(ref compareType_)) {
              hasCompareType = true;
            }
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      return 0;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object obj) {
      HasEquipmentRestriction other = obj as HasEquipmentRestriction;
      if (other == null) return false;
      
      if (!equipmentId_.Equals(other.equipmentId_)) return false;
      if (!count_.Equals(other.count_)) return false;
      // Presence must match, and the values are compared only when both have a compare type. Two
      // instances without one are equal whatever their stored CompareType, while (7, 2, null)
      // differs from (7, 2, MORE_OR_EQUAL).
      if (hasCompareType != other.hasCompareType || (hasCompareType && !compareType_.Equals(other.compareType_))) return false;
      
      return true;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("equipmentId", true, equipmentId_, writer);
      PrintField("count", true, count_, writer);
      // Prints compareType with its real presence flag instead of true.
      PrintField("compareType", hasCompareType, compareType_, writer);
    }
  }
}
