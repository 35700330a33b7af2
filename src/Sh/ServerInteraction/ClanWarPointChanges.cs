/*
 * An immutable protocol buffers lite message carrying an integer point id and a text message. It
 * is built either directly from both values or by reading a coded input stream tag by tag.
 * Serialization and size calculation both use the same two fields, number 1 as int32 and number 2
 * as string. A static default instance with zero and null stands in as the type's default value.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanWarPointChanges : pb::GeneratedMessageLite<ClanWarPointChanges> {
    private ClanWarPointChanges() { }
    #region Constructors

    public ClanWarPointChanges(int _pointId, string _message) {
      pointId_ = _pointId;
      message_ = _message;
    }

    public ClanWarPointChanges(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        // Tag 8 is field 1 with varint wire type ((1 << 3) | 0), and tag 18 is field 2 as
        // length-delimited ((2 << 3) | 2).
        if (tag == 8) {
          input.ReadInt32(out pointId_);
        } else if (tag == 18) {
          input.ReadString(out message_);
        } else {
          // An end-group tag ends this message, so a message nested as a group returns control to
          // the enclosing parser; other unknown fields are skipped.
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            break;
          }
          ParseUnknownField(input, extensionRegistry, tag);
        }
      }
      input.CheckLastTagZero();
    }
    #endregion
    private static readonly ClanWarPointChanges defaultInstance;
    public override pb::IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) { return new ClanWarPointChanges(input, extensionRegistry); }

    public static ClanWarPointChanges DefaultInstance {
      get { return defaultInstance; }
    }

    public override ClanWarPointChanges DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Parsing Constructor and Factory Methods
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, PointId);
      output.WriteString(2, Message);
    }

    public override int SerializedSize { get {
      return CalcSerializedSize();
    } }
    private int CalcSerializedSize() {
      int serialized_size = 0;
      serialized_size += pb::CodedOutputStream.ComputeInt32Size( 1, PointId);
      serialized_size += pb::CodedOutputStream.ComputeStringSize( 2, Message);
      return serialized_size;
    }
    #endregion
    
    #region Fields
    private readonly int pointId_;
    private readonly string message_;
    public int PointId { get { return pointId_; } }
    public string Message { get { return message_; } }
    #endregion
    
    #region Lite runtime methods
    public override int GetHashCode() {
      // Every instance hashes to 0, which stays consistent with Equals, since equal instances must
      // share a hash.
      return 0;
    }

    public override bool Equals(object obj) {
      ClanWarPointChanges other = obj as ClanWarPointChanges;
      if (other == null) return false;
      if (PointId != other.PointId) return false;
      // String inequality compares contents, and two null messages count as equal.
      if (Message != other.Message) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("pointId", true, PointId, writer);
      PrintField("message", true, Message, writer);
    }
    #endregion
    
    static ClanWarPointChanges() {
      defaultInstance = new ClanWarPointChanges(0, null);
      // Reading the descriptor only forces the ClanWars type's static initialization, and the
      // value is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanWars.Descriptor, null);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
