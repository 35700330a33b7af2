/*
 * Defines an immutable protobuf-lite message holding a mother id and a child name, typed as an
 * extension payload of BaseRequest. Values come either from the public constructor or from the
 * stream constructor that Create calls during parsing, and nothing changes them afterwards. The
 * parser reads both fields back from tags 8 and 18. WriteTo and CalcSerializedSize handle the same
 * two fields in the same order and never skip either one. The static constructor touches
 * LocationRequests.Descriptor, so that type is initialised together with this one.
 */
namespace Sh.ServerInteraction {
  [System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ExtractChildRequest : Google.ProtocolBuffers.GeneratedMessageLite<ExtractChildRequest> {
    /// <summary>
    /// Shared message with motherId 0 and a null childName; DefaultInstance and
    /// DefaultInstanceForType both return this one object.
    /// </summary>
    private static readonly ExtractChildRequest defaultInstance = new ExtractChildRequest(0, (string)null);

    private readonly int motherId_;
    private readonly string childName_;
    private ExtractChildRequest() { }
    public ExtractChildRequest(int _motherId, string _childName) {
      this.motherId_ = _motherId;
      this.childName_ = _childName;
    }

    public ExtractChildRequest(
        Google.ProtocolBuffers.ICodedInputStream input,
        Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      // Tags can arrive in any order; if a tag appears twice, the later read overwrites the
      // earlier value, so the last one wins.
      while (input.ReadTag(out tag)) {
      switch(tag) {
          case 0:
            // Tag 0 is never a valid field key, so parsing stops with an exception.
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // 8 is (field 1 << 3) | wire type 0, the varint key for motherId.
          case 8: {
            input.ReadInt32(out motherId_);
            break;
          }
          // 18 is (field 2 << 3) | wire type 2, the length-delimited key for childName; if this
          // tag never appears, childName stays null.
          case 18: {
            input.ReadString(out childName_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static ExtractChildRequest() {
      // Reading a static member of LocationRequests runs that type's initialiser as part of this
      // type's own; the comparison result is discarded.
      object.ReferenceEquals(LocationRequests.Descriptor, null);
    }

    public override Google.ProtocolBuffers.IMessageLite Create(
        Google.ProtocolBuffers.ICodedInputStream input,
        Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new ExtractChildRequest(input, extensionRegistry);
    }

    public static ExtractChildRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override ExtractChildRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public const int CmdFieldNumber = 207;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<Sh.ServerInteraction.BaseRequest, Sh.ServerInteraction.ExtractChildRequest> Cmd;
    public int MotherId {
      get { return motherId_; }
    }

    public string ChildName {
      get { return childName_; }
    }

    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, motherId_);
      output.WriteString(2, childName_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      // Both fields are counted even at their defaults: motherId 300 costs 1 tag byte plus a
      // 2-byte varint, 3 in all, and any negative id costs 11.
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, motherId_);
      // childName "abc" costs 1 tag byte, 1 length byte and 3 UTF-8 bytes, 5 in all.
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(2, childName_);
      return size;
    }
    
    /// <summary>
    /// Every instance hashes to 0, which stays consistent with Equals whatever the field values.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      ExtractChildRequest other = obj as ExtractChildRequest;
      if (other == null) {
        return false;
      }
      if (motherId_ != other.motherId_) { return false; }
      // String != compares by value, so two null names count as equal and case differences do not.
      if (childName_ != other.childName_) { return false; }
      return true;
    }

    public override void PrintTo(System.Text.StringBuilder writer) {
      PrintField("motherId", true, motherId_, writer);
      PrintField("childName", true, childName_, writer);
    }
  }
}
