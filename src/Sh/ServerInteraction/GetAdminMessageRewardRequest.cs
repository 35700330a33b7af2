/*
 * Wraps one int32 message id in a protocol buffer lite message bound to BaseRequest as extension
 * field 111 through Cmd. A sender fills the id through the public constructor. A receiver gets an
 * instance by calling Create on DefaultInstance, which runs the stream-reading constructor.
 * Serialization writes and sizes exactly field 1, and the object cannot change once built.
 */
using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GetAdminMessageRewardRequest : pb::GeneratedMessageLite<GetAdminMessageRewardRequest> {
    private static readonly GetAdminMessageRewardRequest defaultInstance = new GetAdminMessageRewardRequest();
    
    private GetAdminMessageRewardRequest() {
    }
    
    public const int CmdFieldNumber = 111;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest,
        global::Sh.ServerInteraction.GetAdminMessageRewardRequest> Cmd;
    static GetAdminMessageRewardRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemRequests.Descriptor, null);
    }
    
    private readonly int messageId_;
    public GetAdminMessageRewardRequest(int _messageId) {
      messageId_ = _messageId;
    }
    
    /// <summary>
    /// Loops until the stream has no more tags. Tag 0 is rejected, an end-group tag returns at
    /// once, and every tag other than 8 goes to ParseUnknownField.
    /// </summary>
    public GetAdminMessageRewardRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8: {
            // Tag 8 means field 1 as a varint. A missing field leaves messageId_ at 0, and a
            // repeated one keeps the last value.
            input.ReadInt32(out messageId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
      
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.GetAdminMessageRewardRequest(input, extensionRegistry);
    }
    
    public static global::Sh.ServerInteraction.GetAdminMessageRewardRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override global::Sh.ServerInteraction.GetAdminMessageRewardRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int MessageId {
      get { return messageId_; }
    }
    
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
      // The size is the tag byte plus the varint of the id. For example, 5 gives 2 bytes and 300
      // gives 3. Any negative id is sign-extended to 10 varint bytes, giving 11.
      size += pb::CodedOutputStream.ComputeInt32Size(1, messageId_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Equal only to another GetAdminMessageRewardRequest with the same id; null or any other type
    /// yields false.
    /// </summary>
    public override bool Equals(object obj) {
      GetAdminMessageRewardRequest other = obj as GetAdminMessageRewardRequest;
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
