/*
 * Holds three optional strings (title, image, description) in fields 1 to 3 and converts them to
 * and from the protocol buffer wire format. The stream constructor fills whichever string fields
 * appear and passes other tags to ParseUnknownField. Fields that are absent stay null, as they are
 * in the default instance. WriteTo and CalcSerializedSize both go through the three fields in
 * number order.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class News : pb::GeneratedMessageLite<News> {
    /// <summary>
    /// All three strings are null in the default instance, and any field missing from a parsed
    /// stream is null as well.
    /// </summary>
    private static readonly News defaultInstance = new News((string) null, (string) null, (string) null);
    public static News DefaultInstance {
      get { return defaultInstance; }
    }

    public override News DefaultInstanceForType {
      get { return defaultInstance; }
    }

    /// <summary>
    /// Reading the descriptor makes the static initialization of Proto.LongNews run first; the
    /// comparison result is thrown away.
    /// </summary>
    static News() {
      object.ReferenceEquals(global::Sh.Settings.Proto.LongNews.Descriptor, null);
    }

    private News() { }
    public News(string _title,
        string _image,
        string _description) {
      title_ = _title;
      image_ = _image;
      description_ = _description;
    }
    
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new News(input, extensionRegistry);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public News(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadString(out title_);
            break;
          }
          case 18: {
            input.ReadString(out image_);
            break;
          }
          case 26: {
            input.ReadString(out description_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    private readonly string title_;
    public string Title {
      get { return title_; }
    }
    
    private readonly string image_;
    public string Image {
      get { return image_; }
    }

    private readonly string description_;
    public string Description {
      get { return description_; }
    }
    
    /// <summary>
    /// WriteString is called for every field, including null ones, and the results are left to that
    /// method.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteString(1, title_);
      output.WriteString(2, image_);
      output.WriteString(3, description_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Each string costs a one-byte tag, a varint length and its UTF-8 bytes: a 5-character ASCII
    /// title adds 1 + 1 + 5 = 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, title_);
      size += pb::CodedOutputStream.ComputeStringSize(2, image_);
      size += pb::CodedOutputStream.ComputeStringSize(3, description_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// String inequality in C# compares content, so two separately parsed but identical messages
    /// are equal; null only equals null.
    /// </summary>
    public override bool Equals(object obj) {
      News other = obj as News;
      if (other == null) return false;
      if (title_ != other.title_) return false;
      if (image_ != other.image_) return false;
      if (description_ != other.description_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("title", true, title_, writer);
      PrintField("image", true, image_, writer);
      PrintField("description", true, description_, writer);
    }
  }
}
#endregion
