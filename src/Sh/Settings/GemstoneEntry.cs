/*
 * Holds a gemstone id and an experience value as an immutable two-field protocol buffer message,
 * and GemstoneItemEntry nests it as its field 1. Values enter through the two-int constructor or
 * the stream constructor. The stream constructor reads fields 1 and 2 as varints and hands other
 * tags to ParseUnknownField. WriteTo writes both fields every time, and SerializedSize counts the
 * same two, so the all-zero default instance still encodes to four bytes. Equals requires both
 * values to match.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class GemstoneEntry : pb::GeneratedMessageLite<GemstoneEntry> {
    private GemstoneEntry() { }
    /// <summary>
    /// Both values are zero; GemstoneItemEntry uses DefaultInstance as the prototype when it reads
    /// a nested gemstone.
    /// </summary>
    private static readonly GemstoneEntry defaultInstance = new GemstoneEntry(0, 0);
    static GemstoneEntry() {
      // Reading Item.Descriptor makes Item's type initializer run first; the result of the
      // comparison is unused.
      object.ReferenceEquals(global::Sh.Settings.Item.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GemstoneEntry(input, extensionRegistry);
    }
    
    public static GemstoneEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GemstoneEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int GemstoneId {
      get { return gemstoneId_; }
    }
    private int gemstoneId_;
    
    public int Experience {
      get { return experience_; }
    }
    private int experience_;
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, gemstoneId_);
      output.WriteInt32(2, experience_);
    }
    
    /// <summary>
    /// A gemstoneId of 3 and experience of 1000 give (1 + 1) + (1 + 2) = 5 bytes, since 1000 needs
    /// two varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, gemstoneId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, experience_);
      return size;
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    public GemstoneEntry(int _gemstoneId, int _experience) {
      gemstoneId_ = _gemstoneId;
      experience_ = _experience;
    }
    public GemstoneEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint _tag;
      // Tag 0 throws, an end-group tag returns early, and other unknown tags are handed to
      // ParseUnknownField; the loop runs until ReadTag reports no more input.
      while (input.ReadTag(out _tag)) {
        switch (_tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(_tag)) {
              input.CheckLastTagZero();
              
              return;
            }
            if (ParseUnknownField(input, extensionRegistry, _tag)) {
              continue;
            }
            break;
          }
          // Tag 8 is field 1 and tag 16 is field 2, both varints; a repeated tag overwrites the
          // earlier value.
          case 8: {
            input.ReadInt32(out gemstoneId_);
            break;
          }
          case 16: {
            input.ReadInt32(out experience_);
            break;
          }
        }
      }
      
      
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Both ints are compared by value, so two separately parsed copies of the same bytes are
    /// equal.
    /// </summary>
    public override bool Equals(object obj) {
      GemstoneEntry other = obj as GemstoneEntry;
      if (other == null) return false;
      if (GemstoneId != other.GemstoneId) return false;
      if (Experience != other.Experience) return false;
      return true;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("gemstoneId", true, gemstoneId_, writer);
      PrintField("experience", true, experience_, writer);
    }
  }
  
  #endregion
  
}
