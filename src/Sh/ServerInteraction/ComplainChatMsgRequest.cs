/*
 * Immutable request message carrying a chat message id and the game id of its author, sent as
 * extension 114 of a BaseRequest. Values come either from the public constructor or from the
 * stream constructor, which decodes the protobuf wire form. WriteTo and CalcSerializedSize encode
 * the same two fields in the same order, and both fields are written even when they are zero.
 * Equals compares both fields by value.
 */
using Google.ProtocolBuffers;
using System.Text;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;

namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ComplainChatMsgRequest : pb::GeneratedMessageLite<ComplainChatMsgRequest> {
    /// <summary>
    /// Shared instance with both fields zero, returned by DefaultInstance and
    /// DefaultInstanceForType.
    /// </summary>
    private static readonly ComplainChatMsgRequest defaultInstance = new ComplainChatMsgRequest(0L, 0);

    private ComplainChatMsgRequest() { }
    public ComplainChatMsgRequest(long _msgId, int _authorGameId) : this() {
      msgId_ = _msgId;
      authorGameId_ = _authorGameId;
    }
    /// <summary>
    /// Reads tags until the stream ends. Tag 8 is field 1 as a varint ((1 &lt;&lt; 3) | 0) and tag
    /// 16 is field 2 as a varint. Any other nonzero tag is skipped through ParseUnknownField. A
    /// zero tag throws, and an end-group tag stops parsing early so that a message embedded as a
    /// group ends at its closing tag.
    /// </summary>
    public ComplainChatMsgRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt64(out msgId_);
            break;
          }
          case 16: {
            input.ReadInt32(out authorGameId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Referencing SystemRequests.Descriptor runs that type's static initialization before this
    /// message is used; the comparison result is discarded.
    /// </summary>
    static ComplainChatMsgRequest() {
      object.ReferenceEquals(SystemRequests.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ComplainChatMsgRequest(input, extensionRegistry);
    }

    public static ComplainChatMsgRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override ComplainChatMsgRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Extension field number under which this message is carried inside a BaseRequest.
    /// </summary>
    public const int CmdFieldNumber = 114;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ComplainChatMsgRequest> Cmd;
    
    private readonly long msgId_;
    public const int MsgIdFieldNumber = 1;
    public long MsgId {
      get { return msgId_; }
    }

    private readonly int authorGameId_;
    public const int AuthorGameIdFieldNumber = 2;
    public int AuthorGameId {
      get { return authorGameId_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt64(1, msgId_);
      output.WriteInt32(2, authorGameId_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt64Size(1, msgId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, authorGameId_);
      return size;
    }

    /// <summary>
    /// Every instance hashes to 0, which stays consistent with Equals whatever the field values
    /// are.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      ComplainChatMsgRequest other = obj as ComplainChatMsgRequest;
      if (other == null) return false;
      if (msgId_ != other.msgId_) return false;
      if (authorGameId_ != other.authorGameId_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("msgId", true, msgId_, writer);
      PrintField("authorGameId", true, authorGameId_, writer);
    }
  }
  #endregion
  
}
