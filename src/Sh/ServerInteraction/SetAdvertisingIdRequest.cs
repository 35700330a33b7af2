/*
 * Holds a single string id as a protocol buffer lite message attached to BaseRequest as extension
 * field 108 through Cmd. The id comes from the public constructor or from decoding field 1 of a
 * coded stream. WriteTo and CalcSerializedSize both treat it as a length-delimited string, written
 * on every call.
 */
using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SetAdvertisingIdRequest : pb::GeneratedMessageLite<SetAdvertisingIdRequest> {
    /// <summary>
    /// Default instance: built by the private constructor, so id_ is null until a value is
    /// supplied.
    /// </summary>
    private static readonly SetAdvertisingIdRequest defaultInstance = new SetAdvertisingIdRequest();
    
    private SetAdvertisingIdRequest() {
    }
    
    public const int CmdFieldNumber = 108;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest,
        global::Sh.ServerInteraction.SetAdvertisingIdRequest> Cmd;
    static SetAdvertisingIdRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemRequests.Descriptor, null);
    }
    
    private readonly string id_;
    public SetAdvertisingIdRequest(string _id) {
      id_ = _id;
    }
    
    /// <summary>
    /// Reads until the input ends or an end-group tag appears. A zero tag throws, and tags other
    /// than 10 are passed to ParseUnknownField.
    /// </summary>
    public SetAdvertisingIdRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 10 is field 1, length-delimited. The string is read as UTF-8, and if the field is
          // absent id_ stays null.
          case 10: {
            input.ReadString(out id_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
      
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.SetAdvertisingIdRequest(input, extensionRegistry);
    }
    
    public static global::Sh.ServerInteraction.SetAdvertisingIdRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override global::Sh.ServerInteraction.SetAdvertisingIdRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public string Id {
      get { return id_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, id_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// The size is the tag byte, the length varint, then the UTF-8 bytes. For example, a
    /// 36-character ASCII id gives 1 + 1 + 36 = 38 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;    
      size += pb::CodedOutputStream.ComputeStringSize(1, id_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Strings compare by value through object.Equals, so two instances with equal text are equal.
    /// </summary>
    public override bool Equals(object obj) {
      SetAdvertisingIdRequest other = obj as SetAdvertisingIdRequest;
      if (other == null) {
        return false;
      }
      if (!object.Equals(id_, other.id_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
    }
    
  }
}
