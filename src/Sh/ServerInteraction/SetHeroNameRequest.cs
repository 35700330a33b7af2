/*
 * Defines an immutable protocol-buffer lite message that carries one string, encoded as field 1,
 * with command field number 350 for BaseRequest. It is built from a value or decoded from a coded
 * input stream. Its static default instance holds a null string.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using scg2 = global::System.Collections;
namespace Sh.ServerInteraction {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SetHeroNameRequest : pb::GeneratedMessageLite<SetHeroNameRequest> {
    private SetHeroNameRequest() { }
    private static readonly SetHeroNameRequest defaultInstance;
    public const int CmdFieldNumber = 350;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SetHeroNameRequest> Cmd;

    static SetHeroNameRequest() {
      // The default instance holds null rather than an empty string, so Name on it returns null.
      defaultInstance = new SetHeroNameRequest(null);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }

    private string name_;

    public SetHeroNameRequest(string _name) {
      name_ = _name;
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SetHeroNameRequest(input, extensionRegistry);
    }

    public SetHeroNameRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 10 is field 1 with wire type 2 (length-delimited): a length varint followed by the
          // string's UTF-8 bytes.
          case 10: {
            input.ReadString(out name_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    public static SetHeroNameRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override SetHeroNameRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public string Name {
      get { return name_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The string field is written every time, with no presence check.
      output.WriteString(1, name_);
    }
    public override int SerializedSize { 
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      // Counts the tag byte, the length varint and the UTF-8 byte count; for example, a
      // five-letter ASCII name gives 1 + 1 + 5 = 7 bytes.
      size += pb::CodedOutputStream.ComputeStringSize(1, name_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      SetHeroNameRequest other = obj as SetHeroNameRequest;
      if (other == null) return false;
      // C# string inequality compares contents, not references, and treats two nulls as equal.
      if (name_ != other.name_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("name", true, name_, writer);
    }
  }
  #endregion
  
}
