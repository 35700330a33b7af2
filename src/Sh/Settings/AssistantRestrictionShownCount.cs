/*
 * Holds an immutable pair of a compare type and a count that can be read from and written to the
 * protocol buffer wire format. It also offers an extension hook for AssistantRestriction under
 * field number 103. Instances come either from the public constructor or from the stream
 * constructor, which fills the readonly fields by tag. WriteTo and CalcSerializedSize always emit
 * both values, as field 1 and field 2, and Equals compares the same two values.
 */
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings {
  #region Messages

  /// <summary>
  /// Parametr name in assistant logic dictionary, to use in assistant restriction - AssistantRestrictionShownCount
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AssistantRestrictionShownCount : pb::GeneratedMessageLite<AssistantRestrictionShownCount> {
    public static pb::GeneratedExtensionLite<global::Sh.Settings.AssistantRestriction, global::Sh.Settings.AssistantRestrictionShownCount> Ext;
    /// <summary>
    /// Field number under which this message sits as an extension of AssistantRestriction, paired
    /// with Ext.
    /// </summary>
    public const int ExtFieldNumber = 103;
    /// <summary>
    /// Shared default: COMPARE_MORE with a count of zero, returned by DefaultInstance and
    /// DefaultInstanceForType.
    /// </summary>
    private static readonly AssistantRestrictionShownCount defaultInstance = new AssistantRestrictionShownCount(AssistantCompareType.COMPARE_MORE, 0);
    
    private readonly int count_;
    private readonly global::Sh.Settings.AssistantCompareType compareType_ = global::Sh.Settings.AssistantCompareType.COMPARE_MORE;
    
    private AssistantRestrictionShownCount() { }
    
    public AssistantRestrictionShownCount(AssistantCompareType _compareType, int _count) {
      compareType_ = _compareType;
      count_ = _count;
    }
    /// <summary>
    /// A tag is (field number &lt;&lt; 3) | wire type, so 8 is field 1 as a varint and 16 is field
    /// 2 as a varint. A field missing from the stream keeps its initial value, COMPARE_MORE or 0.
    /// </summary>
    public AssistantRestrictionShownCount(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
      : this() {
      uint tag;
      while (input.ReadTag(out tag)) {
      if(tag == 0) {
        // A zero tag names no field, so the input is rejected here instead of being read on.
        throw pb::InvalidProtocolBufferException.InvalidTag();
      }
      switch(tag) {
          default: {
            // An end-group tag closes this message when it is nested as a group, so the
            // constructor returns without reading further.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadEnum<AssistantCompareType>(ref compareType_);
            break;
          }
          case 16: {
            input.ReadInt32(out count_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading the Descriptor field of Proto.TutorialAssistant makes that class's static
    /// initializer run before this type is used; the result of the comparison is discarded.
    /// </summary>
    static AssistantRestrictionShownCount() {
      object.ReferenceEquals(global::Sh.Settings.Proto.TutorialAssistant.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AssistantRestrictionShownCount(input, extensionRegistry);
    }
    public static AssistantRestrictionShownCount DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AssistantRestrictionShownCount DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.Settings.AssistantCompareType CompareType {
      get { return compareType_; }
    }
    
    public int Count {
      get { return count_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteEnum(1, (int) compareType_, compareType_);
      output.WriteInt32(2, Count);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) CompareType);
      size += pb::CodedOutputStream.ComputeInt32Size(2, Count);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      AssistantRestrictionShownCount other = obj as AssistantRestrictionShownCount;
      if (other == null)
        return false;
      if (compareType_ != other.compareType_) return false;
      if (count_ != other.count_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("compareType", true, compareType_, writer);
      PrintField("count", true, count_, writer);
    }
  }
}
  #endregion
