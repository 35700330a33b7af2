/*
 * Stores a single text string as an immutable lite protocol buffer message, declared as an
 * extension of FakeWallpost at field number 101. The stream constructor fills the string from
 * field 1 and sends all other tags to the unknown-field parser, while the plain constructor sets
 * it directly; Text then only returns it. Serialization writes that one field unconditionally, and
 * the size calculation counts the same field, keeping SerializedSize in line with WriteTo.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SimpleTextFakeWallpost : pb::GeneratedMessageLite<SimpleTextFakeWallpost> {
    private static readonly SimpleTextFakeWallpost defaultInstance = new SimpleTextFakeWallpost(null);
    public const int ExtFieldNumber = 101;
    /// <summary>
    /// Typed extension handle for reading this message from, or attaching it to, a FakeWallpost
    /// under ExtFieldNumber.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.Settings.FakeWallpost, global::Sh.Settings.SimpleTextFakeWallpost> Ext;
    
    private readonly string text_;
    private SimpleTextFakeWallpost() {
    }
    
    public SimpleTextFakeWallpost(string _text) {
      text_ = _text;
    }
    
    /// <summary>
    /// Tag 10 stands for field 1 with the length-delimited wire type ((1 &lt;&lt; 3) | 2). A tag of
    /// 0 is rejected, and an end-group tag or the end of input finishes parsing after
    /// CheckLastTagZero.
    /// </summary>
    public SimpleTextFakeWallpost(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadString(out text_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Accessing FakeSocialNetwork.Descriptor makes that class finish its static initialization
    /// first; the comparison itself has no effect.
    /// </summary>
    static SimpleTextFakeWallpost() {
      object.ReferenceEquals(global::Sh.Settings.FakeSocialNetwork.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { 
      return new SimpleTextFakeWallpost(input, extensionRegistry);
    }
    
    public static SimpleTextFakeWallpost DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SimpleTextFakeWallpost DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public string Text {
      get { return text_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, text_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, text_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Equal text, compared by value, or null text on both sides makes two messages equal.
    /// </summary>
    public override bool Equals(object obj) { 
      SimpleTextFakeWallpost other = obj as SimpleTextFakeWallpost;
      if (other == null) return false;
      if (text_ != other.text_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("text", true, text_, writer);
    }
  }
  
}
