/*
 * Transports one string, openUdid_, in a protocol buffer lite message that extends BaseRequest as
 * field 109 through Cmd. The value is set by the public constructor or by parsing field 1 from a
 * coded stream. It is then written and sized as a length-delimited string, and the instance never
 * changes afterwards.
 */
using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SetOpenUdidRequest : pb::GeneratedMessageLite<SetOpenUdidRequest> {
    private static readonly SetOpenUdidRequest defaultInstance = new SetOpenUdidRequest();
    
    private SetOpenUdidRequest() {
    }
    
    public const int CmdFieldNumber = 109;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest,
        global::Sh.ServerInteraction.SetOpenUdidRequest> Cmd;
    /// <summary>
    /// Reading SystemRequests' Descriptor forces its static setup to run; the comparison result is
    /// discarded.
    /// </summary>
    static SetOpenUdidRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemRequests.Descriptor, null);
    }
    
    /// <summary>
    /// Null on the default instance and on parsed input without tag 10.
    /// </summary>
    private readonly string openUdid_;
    public SetOpenUdidRequest(string _openUdid) {
      openUdid_ = _openUdid;
    }
    
    public SetOpenUdidRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 10 is 1 << 3 | 2: field 1, length-delimited. Repeated occurrences keep the last
          // string read.
          case 10: {
            input.ReadString(out openUdid_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
      
    }
    
    /// <summary>
    /// Invoked on DefaultInstance to produce a new instance parsed from the stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.SetOpenUdidRequest(input, extensionRegistry);
    }
    
    public static global::Sh.ServerInteraction.SetOpenUdidRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override global::Sh.ServerInteraction.SetOpenUdidRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public string OpenUdid {
      get { return openUdid_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, openUdid_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// The size is 1 tag byte plus the length varint plus the UTF-8 length. For example, a 200-byte
    /// string needs a 2-byte length prefix, totalling 203.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;    
      size += pb::CodedOutputStream.ComputeStringSize(1, openUdid_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      SetOpenUdidRequest other = obj as SetOpenUdidRequest;
      if (other == null) {
        return false;
      }
      // Ordinal string equality through object.Equals decides; any type other than
      // SetOpenUdidRequest gives false.
      if (!object.Equals(openUdid_, other.openUdid_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("openUdid", true, openUdid_, writer);
    }
    
  }
}
