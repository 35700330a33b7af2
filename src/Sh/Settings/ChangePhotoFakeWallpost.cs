/*
 * Wraps a single photo string in an immutable lite protocol buffer message, declared as an
 * extension of FakeWallpost at field number 102. A value comes either from the string constructor
 * or from the stream constructor, which stores field 1 and passes every other tag to the
 * unknown-field parser; Photo only reads it back. WriteTo and SerializedSize encode the same
 * single field, so the reported size matches the bytes written.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChangePhotoFakeWallpost : pb::GeneratedMessageLite<ChangePhotoFakeWallpost> {
    private static readonly ChangePhotoFakeWallpost defaultInstance = new ChangePhotoFakeWallpost(null);
    public const int ExtFieldNumber = 102;
    /// <summary>
    /// Typed extension handle that ties this message to FakeWallpost; ExtFieldNumber is the field
    /// number it travels under inside a FakeWallpost.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.Settings.FakeWallpost, global::Sh.Settings.ChangePhotoFakeWallpost> Ext;
    
    private readonly string photo_;
    private ChangePhotoFakeWallpost() {
    }
    
    public ChangePhotoFakeWallpost(string _photo) {
      photo_ = _photo;
    }
    
    /// <summary>
    /// Tag 10 is field 1 with wire type 2, length-delimited ((1 &lt;&lt; 3) | 2 = 10). Parsing
    /// stops when ReadTag returns false or at an end-group tag, and a tag of 0 throws as invalid.
    /// </summary>
    public ChangePhotoFakeWallpost(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadString(out photo_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading FakeSocialNetwork.Descriptor makes that class run its static initialization before
    /// this type is used; the comparison result itself is discarded.
    /// </summary>
    static ChangePhotoFakeWallpost() {
      object.ReferenceEquals(global::Sh.Settings.FakeSocialNetwork.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { 
      return new ChangePhotoFakeWallpost(input, extensionRegistry);
    }
    
    public static ChangePhotoFakeWallpost DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ChangePhotoFakeWallpost DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public string Photo {
      get { return photo_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, photo_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, photo_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// String inequality compares contents, so two messages with the same photo text, or with a
    /// null photo on both sides, are equal.
    /// </summary>
    public override bool Equals(object obj) { 
      ChangePhotoFakeWallpost other = obj as ChangePhotoFakeWallpost;
      if (other == null) return false;
      if (photo_ != other.photo_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("photo", true, photo_, writer);
    }
  }
  
}
