/*
 * Immutable lite protobuf message holding a single rune id, typed as an extension of Restriction
 * with field number 137. The stream constructor, which Create calls, reads field 1 and hands every
 * other tag to the base parser. WriteTo, CalcSerializedSize, Equals and PrintTo each use only that
 * id.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using System.Text;
using pb = Google.ProtocolBuffers;
using pbc = Google.ProtocolBuffers;
using pbd = Google.ProtocolBuffers.Descriptors;
using scg = System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class HasRuneRestriction : pb::GeneratedMessageLite<HasRuneRestriction> {
    private HasRuneRestriction() {
    }
    /// <summary>
    /// The default holds rune id 0, the same value a parsed message without field 1 ends with.
    /// </summary>
    private static readonly HasRuneRestriction defaultInstance = new HasRuneRestriction(0);
    /// <summary>
    /// Evaluates Restriction.Descriptor so that type's static initialization runs first; the result
    /// is discarded.
    /// </summary>
    static HasRuneRestriction() { object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null); }
    
    public HasRuneRestriction(int _runeId) {
      runeId_ = _runeId;
    }
    public HasRuneRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // Tag 8 is field 1 with varint wire type, and a repeated tag overwrites the earlier
            // id.
            input.ReadInt32(out runeId_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input,
        pb::ExtensionRegistry extensionRegistry) {
      return new HasRuneRestriction(input, extensionRegistry);
    }
    
    public override HasRuneRestriction DefaultInstanceForType { get { return DefaultInstance; } }
    
    public const int ExtFieldNumber = 137;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, HasRuneRestriction> Ext;

    public static HasRuneRestriction DefaultInstance {
      get { return defaultInstance; }
    }

    
    
    private readonly int runeId_;
    
    public int RuneId {
      get { return runeId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // The id is written even when it is 0, so output always has at least the field-1 bytes.
      output.WriteInt32(1, runeId_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      {
        // The size is a tag byte plus a varint, so rune id 0 gives 2 bytes and 300 gives 3.
        size += pb::CodedOutputStream.ComputeInt32Size(1, runeId_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      // The same hash for every instance matches Equals, which compares only runeId_.
      return 0;
    }

    public override bool Equals(object obj) {
      HasRuneRestriction other = obj as HasRuneRestriction;
      if (other == null) return false;
      if (runeId_ != other.runeId_) return false;
      return true;
    }
    
    public override void PrintTo(StringBuilder writer) {
      PrintField("runeId", true, runeId_, writer);
    }
    
  }
  
  #endregion
  
}
