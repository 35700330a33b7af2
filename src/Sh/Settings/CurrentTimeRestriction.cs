/*
 * Immutable protocol-buffer message holding a CompareType and an integer time, attached to
 * Restriction as extension field 141. Unlike the neighbouring restrictions, the CompareType is
 * field 1 (tag 8) and the integer is field 2 (tag 16). Its default compare type is EQUAL. Create
 * builds instances through the stream constructor, and the two-value constructor builds them
 * directly. Serialization writes both fields every time, and Equals compares both.
 */
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CurrentTimeRestriction : global::Google.ProtocolBuffers.GeneratedMessageLite<CurrentTimeRestriction> {
    private CurrentTimeRestriction() { }
    /// <summary>
    /// The default instance holds EQUAL and time 0.
    /// </summary>
    private static readonly CurrentTimeRestriction defaultInstance = new CurrentTimeRestriction(CompareType.EQUAL, 0);
    static CurrentTimeRestriction() {
      // Reading Restriction's Descriptor initializes that class ahead of this one; the result is
      // not kept.
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public override global::Google.ProtocolBuffers.IMessageLite Create(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry)  {
      return new CurrentTimeRestriction(input, extensionRegistry);
    }

    
    public const int ExtFieldNumber = 141;
    public static global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.CurrentTimeRestriction> Ext;
    
    
    public static CurrentTimeRestriction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CurrentTimeRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Stays EQUAL if a parsed stream never carries tag 8.
    /// </summary>
    private readonly global::Sh.Settings.CompareType compareType_ = CompareType.EQUAL;
    public global::Sh.Settings.CompareType CompareType {
      get { return compareType_; }
    }
    
    private readonly int time_;
    public int Time {
      get { return time_; }
    }
    
    /// <summary>
    /// Writes the enum first, then the time, matching the field numbers; CalcSerializedSize must
    /// add the same two entries.
    /// </summary>
    public override void WriteTo(global::Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int)compareType_, compareType_);
      output.WriteInt32(2, time_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      // For example, time 60 takes 1 tag byte plus 1 value byte, and time 3600 takes 1 plus 2.
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(1, (int) CompareType);
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, time_);
      
      return size;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public CurrentTimeRestriction(global::Sh.Settings.CompareType _compareType, int _time) {
      compareType_ = _compareType;
      time_ = _time;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public CurrentTimeRestriction(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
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
          // Tag 8 is field 1 as a varint, here the compare type.
          case 8: {
            input.ReadEnum(ref compareType_);
            break;
          }
          // Tag 16 is field 2, the time; a repeated tag overwrites the earlier value.
          case 16: {
            input.ReadInt32(out time_);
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
      // Null or another type returns false before any field is compared.
      CurrentTimeRestriction other = obj as CurrentTimeRestriction;
      if (other == null) return false;
      
      if (!compareType_.Equals(other.compareType_)) return false;
      if (!time_.Equals(other.time_)) return false;
      
      return true;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("compareType", true, compareType_, writer);
      PrintField("time", true, time_, writer);
    }
  }
}
