/*
 * Holds an immutable reply to a crusade purchase, made of an index and an active flag, and reads
 * and writes it in the protocol buffers lite wire format. Other code reaches it as extension field
 * 901 of BaseResponse through Cmd, which the static constructor builds. Parsing fills the readonly
 * fields straight from the stream. Serialization always writes both fields, so the computed size
 * matches the bytes written.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class CrusadeBuyResponse : Google.ProtocolBuffers.GeneratedMessageLite<CrusadeBuyResponse> {
    private static readonly CrusadeBuyResponse defaultInstance = new CrusadeBuyResponse();
    
    public const int CmdFieldNumber = 901;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CrusadeBuyResponse> Cmd;
    private readonly int index_;
    private readonly bool isActive_;
    
    private CrusadeBuyResponse() {}
    
    public CrusadeBuyResponse(int _index, bool _isActive) {
      index_ = _index;
      isActive_ = _isActive;
    }
    
    /// <summary>
    /// Tag 8 is field 1 as a varint and tag 16 is field 2 as a varint. If either tag repeats, the
    /// later value overwrites the earlier one. Any other nonzero tag goes to ParseUnknownField.
    /// </summary>
    public CrusadeBuyResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag stops reading here and leaves the rest of the stream to the
            // enclosing group.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out index_);
            break;
          }
          case 16: {
            input.ReadBool(out isActive_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static CrusadeBuyResponse() {
      // Touching CrusadeResponses.Descriptor runs that type's static setup before the extension is
      // built.
      object.ReferenceEquals(global::Sh.ServerInteraction.CrusadeResponses.Descriptor, null);
      // Static field initializers run before this body, so the DefaultInstance passed here is
      // already set.
      Cmd = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CrusadeBuyResponse>("Sh.ServerInteraction.CrusadeBuyResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.CrusadeBuyResponse.DefaultInstance, null, CmdFieldNumber, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CrusadeBuyResponse(input, extensionRegistry);
    }
    
    public static CrusadeBuyResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CrusadeBuyResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Index {
      get { return index_; }
    }
    
    public bool IsActive {
      get { return isActive_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, index_);
      output.WriteBool(2, isActive_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each field counts its tag plus its value even when the value is zero or false. For index 5
    /// and true this gives 2 + 2 = 4 bytes. A negative index takes 11 bytes because int32 is
    /// sign-extended to a ten-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, index_);
      size += pb::CodedOutputStream.ComputeBoolSize(2, isActive_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Only index_ and isActive_ are compared, so instances from either constructor with equal
    /// values are equal.
    /// </summary>
    public override bool Equals(object obj) {
      CrusadeBuyResponse other = obj as CrusadeBuyResponse;
      if (other == null) {
        return false;
      }
      
      if (index_ != other.index_) return false;
      if (isActive_ != other.isActive_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("index", true, index_, writer);
      PrintField("isActive", true, isActive_, writer);
    }
  }
}
