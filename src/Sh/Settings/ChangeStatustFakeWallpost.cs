/*
 * Holds one status string as an immutable lite protocol buffer message that is declared as an
 * extension of FakeWallpost at field number 103. The string is set once, by the plain constructor
 * or by the stream constructor reading field 1, and Status only returns it. Encoding always writes
 * that field as a length-delimited string, and CalcSerializedSize counts exactly the same field,
 * so SerializedSize agrees with the output of WriteTo.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChangeStatustFakeWallpost : pb::GeneratedMessageLite<ChangeStatustFakeWallpost> {
    private static readonly ChangeStatustFakeWallpost defaultInstance = new ChangeStatustFakeWallpost(null);
    public const int ExtFieldNumber = 103;
    /// <summary>
    /// Typed extension handle through which this message is read from or attached to a FakeWallpost
    /// under ExtFieldNumber.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.Settings.FakeWallpost, global::Sh.Settings.ChangeStatustFakeWallpost> Ext;
    
    private readonly string status_;
    private ChangeStatustFakeWallpost() {
    }
    
    public ChangeStatustFakeWallpost(string _status) {
      status_ = _status;
    }
    
    /// <summary>
    /// Tag 10 decodes as field 1, wire type 2 (1 × 8 + 2). A zero tag throws, an end-group tag ends
    /// parsing early, and any other tag is handed to ParseUnknownField together with the extension
    /// registry.
    /// </summary>
    public ChangeStatustFakeWallpost(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            input.ReadString(out status_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Touching FakeSocialNetwork.Descriptor forces that class's static setup to run first; whether
    /// it is null does not matter here.
    /// </summary>
    static ChangeStatustFakeWallpost() {
      object.ReferenceEquals(global::Sh.Settings.FakeSocialNetwork.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { 
      return new ChangeStatustFakeWallpost(input, extensionRegistry);
    }
    
    public static ChangeStatustFakeWallpost DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ChangeStatustFakeWallpost DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public string Status {
      get { return status_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, status_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, status_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Both null and matching status strings count as equal, because string inequality compares
    /// values rather than references.
    /// </summary>
    public override bool Equals(object obj) { 
      ChangeStatustFakeWallpost other = obj as ChangeStatustFakeWallpost;
      if (other == null) return false;
      if (status_ != other.status_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("status", true, status_, writer);
    }
  }
  
}
