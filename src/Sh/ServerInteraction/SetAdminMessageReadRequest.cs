/*
 * Sends one int32 message id inside a protocol buffer lite message registered as extension field
 * 112 of BaseRequest through Cmd. The id is fixed at construction, either by the public
 * constructor or by the stream-decoding constructor. WriteTo always emits it as field 1, and
 * CalcSerializedSize gives the matching size.
 */
using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SetAdminMessageReadRequest : pb::GeneratedMessageLite<SetAdminMessageReadRequest> {
    private static readonly SetAdminMessageReadRequest defaultInstance = new SetAdminMessageReadRequest();
    
    private SetAdminMessageReadRequest() {
    }
    
    /// <summary>
    /// This is the extension number under BaseRequest. Extensions of one message need distinct
    /// numbers, and the sibling requests here use 105 to 113.
    /// </summary>
    public const int CmdFieldNumber = 112;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest,
        global::Sh.ServerInteraction.SetAdminMessageReadRequest> Cmd;
    /// <summary>
    /// Touching SystemRequests.Descriptor makes the runtime initialize SystemRequests before this
    /// class is used; the boolean result is ignored.
    /// </summary>
    static SetAdminMessageReadRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemRequests.Descriptor, null);
    }
    
    private readonly int messageId_;
    public SetAdminMessageReadRequest(int _messageId) {
      messageId_ = _messageId;
    }
    
    public SetAdminMessageReadRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8 is (field 1 << 3) | varint type 0. A missing field leaves messageId_ at 0.
          case 8: {
            input.ReadInt32(out messageId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
      
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.SetAdminMessageReadRequest(input, extensionRegistry);
    }
    
    public static global::Sh.ServerInteraction.SetAdminMessageReadRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override global::Sh.ServerInteraction.SetAdminMessageReadRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int MessageId {
      get { return messageId_; }
    }
    
    /// <summary>
    /// The id is written unconditionally, so even id 0 produces two bytes: tag 8 and varint 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, messageId_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;    
      size += pb::CodedOutputStream.ComputeInt32Size(1, messageId_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Matches on type and id only; a null or differently typed argument returns false.
    /// </summary>
    public override bool Equals(object obj) {
      SetAdminMessageReadRequest other = obj as SetAdminMessageReadRequest;
      if (other == null) {
        return false;
      }
      if (!object.Equals(messageId_, other.messageId_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("messageId", true, messageId_, writer);
    }
    
  }
}
