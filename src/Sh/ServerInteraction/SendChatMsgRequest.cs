/*
 * Carries one ChatMsgBody as a protocol buffer lite message hooked onto BaseRequest as extension
 * field 113 through Cmd. The message body is set once, either by the public constructor or by
 * decoding field 1 from a coded stream with ChatMsgBody.DefaultInstance as the parsing prototype.
 * Serialization writes and measures that field only while it is non-null.
 */
using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SendChatMsgRequest : pb::GeneratedMessageLite<SendChatMsgRequest> {
    private static readonly SendChatMsgRequest defaultInstance = new SendChatMsgRequest();
    
    private SendChatMsgRequest() {
    }
    
    public const int CmdFieldNumber = 113;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest,
        global::Sh.ServerInteraction.SendChatMsgRequest> Cmd;
    static SendChatMsgRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemRequests.Descriptor, null);
    }
    
    /// <summary>
    /// Null in the default instance and whenever the parsed input lacks tag 10.
    /// </summary>
    private readonly global::Sh.ServerInteraction.ChatMsgBody msg_;
    public SendChatMsgRequest(global::Sh.ServerInteraction.ChatMsgBody _msg) {
      msg_ = _msg;
    }
    
    /// <summary>
    /// The loop ends when ReadTag returns false. Tag 0 throws InvalidTag, an end-group tag returns
    /// immediately, and unrecognised tags go to ParseUnknownField.
    /// </summary>
    public SendChatMsgRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
          // Field 1 with wire type 2 gives 1 << 3 | 2 = 10. A second copy of the field overwrites
          // msg_ instead of merging into it.
          case 10: {
            msg_ = input.ReadMessage(global::Sh.ServerInteraction.ChatMsgBody.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
      
    }
    
    /// <summary>
    /// Called on DefaultInstance to build a parsed instance from a stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.SendChatMsgRequest(input, extensionRegistry);
    }
    
    public static global::Sh.ServerInteraction.SendChatMsgRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override global::Sh.ServerInteraction.SendChatMsgRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.ServerInteraction.ChatMsgBody Msg {
      get { return msg_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (msg_ != null) {
        output.WriteMessage(1, msg_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Zero when msg_ is null; otherwise the tag byte, the length varint and the body, as computed
    /// by ComputeMessageSize.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;    
      if (msg_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, msg_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Relies on ChatMsgBody's Equals through object.Equals; a null msg_ equals only another null
    /// msg_.
    /// </summary>
    public override bool Equals(object obj) {
      SendChatMsgRequest other = obj as SendChatMsgRequest;
      if (other == null) {
        return false;
      }
      if (!object.Equals(msg_, other.msg_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("msg", true, msg_, writer);
    }
    
  }
}
