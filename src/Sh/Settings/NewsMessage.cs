/*
 * Immutable protocol buffer message holding three string fields, numbered 1 to 3, built either
 * from given values or by parsing a coded input stream. Parsing reads tags until the stream ends
 * or an end-group tag appears. It stores the three known fields and hands any other tag to
 * ParseUnknownField. WriteTo, CalcSerializedSize and PrintTo all handle the same fields in
 * field-number order.
 */
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class NewsMessage : Google.ProtocolBuffers.GeneratedMessageLite<NewsMessage> {
    /// <summary>
    /// All three fields of the shared default instance are null.
    /// </summary>
    private static readonly NewsMessage defaultInstance = new NewsMessage(null, null, null);
    private readonly string title_;
    private readonly string description_;
    private readonly string image_;

    private NewsMessage() { }

    public NewsMessage(string _title, string _description, string _image) {
      title_ = _title;
      description_ = _description;
      image_ = _image;
    }

    public NewsMessage(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Each tag is the field number shifted left by three, ORed with wire type 2
        // (length-delimited). For example, 1<<3|2 = 10 for title, 18 for field 2 and 26 for field
        // 3. A repeated tag overwrites the earlier value.
        switch (tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message early, as happens when it is nested inside a
            // group.
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            input.ReadString(out title_);
            break;
          }
          case 18: {
            input.ReadString(out description_);
            break;
          }
          case 26: {
            input.ReadString(out image_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    static NewsMessage() {
      // Reading a static member of Common forces that type's static initialization to run before
      // this message is used.
      object.ReferenceEquals(global::Sh.Settings.Common.Descriptor, null);
    }

    public override global::Google.ProtocolBuffers.IMessageLite Create(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) { return new NewsMessage(input, extensionRegistry); }

    public static NewsMessage DefaultInstance { get { return defaultInstance; } }

    public override NewsMessage DefaultInstanceForType { get { return DefaultInstance; } }

    public string Title {
      get { return title_; }
    }
    public string Description {
      get { return description_; }
    }
    public string Image {
      get { return image_; }
    }

    public override void WriteTo(global::Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, title_);
      output.WriteString(2, description_);
      output.WriteString(3, image_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(1, title_);
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(2, description_);
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(3, image_);
      return size;
    }

    public override int GetHashCode() {
      // Every instance returns the same value, which keeps it consistent with the value-based
      // Equals below.
      return 0;
    }
    public override bool Equals(object obj) {
      NewsMessage other = obj as NewsMessage;
      if (other == null) return false;
      // C# string != compares by value, so two null fields count as equal.
      if (title_ != other.title_) return false;
      if (description_ != other.description_) return false;
      if (image_ != other.image_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("title", true, title_, writer);
      PrintField("description", true, description_, writer);
      PrintField("image", true, image_, writer);
    }

  }

}
