/*
 * Holds an AccountData sub-message as a protocol buffer lite message registered on BaseRequest as
 * extension field 105 through Cmd. The public constructor takes the account, and the stream
 * constructor decodes it using AccountData.DefaultInstance. WriteTo and SerializedSize both skip
 * the field while it is null. Nothing replaces the account reference after construction.
 */
using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LinkGameRequest : pb::GeneratedMessageLite<LinkGameRequest> {
    /// <summary>
    /// The private constructor leaves the account null.
    /// </summary>
    private static readonly LinkGameRequest defaultInstance = new LinkGameRequest();
    
    private LinkGameRequest() {
    }
    
    public const int CmdFieldNumber = 105;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest,
        global::Sh.ServerInteraction.LinkGameRequest> Cmd;
    static LinkGameRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemRequests.Descriptor, null);
    }
    
    /// <summary>
    /// May be null: the default instance and any parsed message lacking field 1 leave it unset, and
    /// then nothing is serialized.
    /// </summary>
    private readonly global::Sh.ServerInteraction.AccountData toAccount_;
    public LinkGameRequest(global::Sh.ServerInteraction.AccountData _toAccount) {
      toAccount_ = _toAccount;
    }
    
    public LinkGameRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 10 is field 1 with length-delimited wire type (1 << 3 | 2). A repeated occurrence
          // replaces the earlier account rather than merging into it.
          case 10: {
            toAccount_ = input.ReadMessage(global::Sh.ServerInteraction.AccountData.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
      
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.LinkGameRequest(input, extensionRegistry);
    }
    
    public static global::Sh.ServerInteraction.LinkGameRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override global::Sh.ServerInteraction.LinkGameRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.ServerInteraction.AccountData ToAccount {
      get { return toAccount_; }
    }
    
    /// <summary>
    /// This null check matches the one in CalcSerializedSize, so the bytes written agree with
    /// SerializedSize. A null account produces zero bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (toAccount_ != null) {
        output.WriteMessage(1, toAccount_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;    
      if (toAccount_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, toAccount_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Accounts are compared with object.Equals, so two null accounts count as equal; otherwise
    /// AccountData's own Equals decides.
    /// </summary>
    public override bool Equals(object obj) {
      LinkGameRequest other = obj as LinkGameRequest;
      if (other == null) {
        return false;
      }
      if (!object.Equals(toAccount_, other.toAccount_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("toAccount", true, toAccount_, writer);
    }
    
  }
}
