/*
 * Defines an immutable protocol-buffer message with three string fields (title, description,
 * image) and a Builder that creates and fills it. Parsing always runs through a fresh Builder: its
 * MergeFrom reads wire tags into the builder's private message, and BuildParsed hands that message
 * back. The Builder shares its current message, either the default instance or a prototype, until
 * the first change, and only then copies it. SerializedSize caches its byte count after the first
 * call, and WriteTo emits only the fields whose presence flag is set.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PlayerBackNewsMessage : pb::GeneratedMessageLite<PlayerBackNewsMessage, PlayerBackNewsMessage.Builder> {
    /// <summary>
    /// The shared empty message; Builders point at it until their first change, so it must never be
    /// mutated.
    /// </summary>
    private static readonly PlayerBackNewsMessage defaultInstance = new PlayerBackNewsMessage().MakeReadOnly();
    /// <summary>
    /// Sorted by ordinal order so Array.BinarySearch in the parser can find a name; entry i pairs
    /// with the tag at the same index in the next array.
    /// </summary>
    private static readonly string[] _playerBackNewsMessageFieldNames = new string[] { "description", "image", "title" };
    /// <summary>
    /// Tags are (field number &lt;&lt; 3) | 2, the length-delimited wire type: title is 1 → 10,
    /// description is 2 → 18, image is 3 → 26, listed in the same order as the sorted names.
    /// </summary>
    private static readonly uint[] _playerBackNewsMessageFieldTags = new uint[] { 18, 26, 10 };
    
    #region Construction
    static PlayerBackNewsMessage() {
      // Reads PlayerBack.Descriptor only so that type's static initialization runs before this one
      // is used; the comparison result is thrown away.
      object.ReferenceEquals(global::Sh.Settings.PlayerBack.Descriptor, null);
    }
    #endregion
    
    #region Instance fields
    public const int TitleFieldNumber = 1;
    /// <summary>
    /// Each string field has a presence flag, so an explicitly set empty string is told apart from
    /// an unset field.
    /// </summary>
    private bool hasTitle;
    private string title_ = "";
    public const int DescriptionFieldNumber = 2;
    private bool hasDescription;
    private string description_ = "";
    public const int ImageFieldNumber = 3;
    private bool hasImage;
    private string image_ = "";
    #endregion
    
    #region Constructors
    private PlayerBackNewsMessage() { }
    #endregion
    
    public static PlayerBackNewsMessage DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PlayerBackNewsMessage DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override PlayerBackNewsMessage ThisMessage {
      get { return this; }
    }
    
    public bool HasTitle {
      get { return hasTitle; }
    }
    public string Title {
      get { return title_; }
    }
    
    public bool HasDescription {
      get { return hasDescription; }
    }
    public string Description {
      get { return description_; }
    }
    
    public bool HasImage {
      get { return hasImage; }
    }
    public string Image {
      get { return image_; }
    }
    
    /// <summary>
    /// All three fields count as required here: a message missing any one of them is not
    /// initialized, even if that field holds "".
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasTitle) return false;
        if (!hasDescription) return false;
        if (!hasImage) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _playerBackNewsMessageFieldNames;
      if (hasTitle) {
        // Writes in field-number order; field_names is indexed by the sorted name array, so title
        // is index 2, not 0.
        output.WriteString(1, field_names[2], Title);
      }
      if (hasDescription) {
        output.WriteString(2, field_names[0], Description);
      }
      if (hasImage) {
        output.WriteString(3, field_names[1], Image);
      }
    }
    
    public override int SerializedSize {
      get {
        // -1 means not yet computed; any real size, including 0 for an empty message, is cached
        // and returned.
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }
    
    private int memoizedSerializedSize = -1;
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasTitle) {
        // Each present field costs one tag byte, a varint length and the UTF-8 bytes, so a title
        // of "abc" adds 1 + 1 + 3 = 5.
        size += pb::CodedOutputStream.ComputeStringSize(1, Title);
      }
      if (hasDescription) {
        size += pb::CodedOutputStream.ComputeStringSize(2, Description);
      }
      if (hasImage) {
        size += pb::CodedOutputStream.ComputeStringSize(3, Image);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override int GetHashCode() {
      // Starts from the type's hash and XORs in only the present fields, so messages that are
      // equal under Equals hash alike.
      int hash = GetType().GetHashCode();
      if (hasTitle) hash ^= Title.GetHashCode();
      if (hasDescription) hash ^= Description.GetHashCode();
      if (hasImage) hash ^= Image.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      PlayerBackNewsMessage other = obj as PlayerBackNewsMessage;
      if (other == null) return false;
      // Presence must match first, so an unset title and a title set to "" are not equal even
      // though both read as "".
      if (hasTitle != other.hasTitle || (hasTitle && !Title.Equals(other.Title))) return false;
      if (hasDescription != other.hasDescription || (hasDescription && !Description.Equals(other.Description))) return false;
      if (hasImage != other.hasImage || (hasImage && !Image.Equals(other.Image))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("title", hasTitle, title_, writer);
      PrintField("description", hasDescription, description_, writer);
      PrintField("image", hasImage, image_, writer);
    }
    #region MergeFrom(pb::ByteString data) and related
    public static PlayerBackNewsMessage ParseFrom(pb::ByteString data) {
      // Every overload follows the same path: a fresh Builder merges the input, and BuildParsed
      // returns the filled message.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PlayerBackNewsMessage ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PlayerBackNewsMessage ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PlayerBackNewsMessage ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PlayerBackNewsMessage ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PlayerBackNewsMessage ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PlayerBackNewsMessage ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PlayerBackNewsMessage ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static PlayerBackNewsMessage ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PlayerBackNewsMessage ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    #endregion
    /// <summary>
    /// Returns the same instance without changing it; read-only here only means the Builder stops
    /// writing to it.
    /// </summary>
    private PlayerBackNewsMessage MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PlayerBackNewsMessage prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<PlayerBackNewsMessage, Builder> {
      private bool resultIsReadOnly;
      private PlayerBackNewsMessage result;
      
      public Builder() {
        // Starts out sharing DefaultInstance; resultIsReadOnly makes the first change copy it
        // first.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      
      internal Builder(PlayerBackNewsMessage cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Copy-on-write step that every mutator calls before touching result. resultIsReadOnly is
      /// cleared before MergeFrom(original), so the PrepareBuilder call inside MergeFrom does
      /// nothing instead of copying again.
      /// </summary>
      private PlayerBackNewsMessage PrepareBuilder() {
        if (resultIsReadOnly) {
          PlayerBackNewsMessage original = result;
          result = new PlayerBackNewsMessage();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override PlayerBackNewsMessage MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        // A Builder that is still read-only can share its message with the clone; one holding
        // private changes must be copied so the two builders stay independent.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override PlayerBackNewsMessage DefaultInstanceForType {
        get { return global::Sh.Settings.PlayerBackNewsMessage.DefaultInstance; }
      }
      
      public override PlayerBackNewsMessage BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // Marking the result read-only again means later setter calls copy it first, so the
        // message handed out here is not changed afterwards.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is PlayerBackNewsMessage) {
          return MergeFrom((PlayerBackNewsMessage) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(PlayerBackNewsMessage other) {
        // Merging the empty default instance changes nothing, so this skips the copy. Otherwise
        // each field present in other overwrites ours, and absent ones are left as they are.
        if (other == global::Sh.Settings.PlayerBackNewsMessage.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTitle) {
          Title = other.Title;
        }
        if (other.HasDescription) {
          Description = other.Description;
        }
        if (other.HasImage) {
          Image = other.Image;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a field name is looked up by name, and the tag from the
          // parallel array is used instead; an unknown name is passed to ParseUnknownField and
          // skipped.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_playerBackNewsMessageFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _playerBackNewsMessageFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A real tag of 0 is never valid on the wire, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Reaching the end-group tag means this message was nested as a group, so control
              // goes back to the caller without consuming further input.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // ReadString fills the field by reference, and its return value becomes the presence
              // flag. If a tag repeats, the last value wins.
              result.hasTitle = input.ReadString(ref result.title_);
              break;
            }
            case 18: {
              result.hasDescription = input.ReadString(ref result.description_);
              break;
            }
            case 26: {
              result.hasImage = input.ReadString(ref result.image_);
              break;
            }
          }
        }
        
        // The loop ends when ReadTag finds no more input; the fields read so far stay in result
        // until BuildPartial or Build.
        return this;
      }
      
      
      public bool HasTitle {
        get { return result.hasTitle; }
      }
      public string Title {
        get { return result.Title; }
        set { SetTitle(value); }
      }
      public Builder SetTitle(string value) {
        // Null is rejected before PrepareBuilder, so a failed call leaves the builder unchanged;
        // clear the field with ClearTitle instead.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTitle = true;
        result.title_ = value;
        return this;
      }
      public Builder ClearTitle() {
        PrepareBuilder();
        result.hasTitle = false;
        // Clearing resets both the flag and the value, so the getter returns "" and the field is
        // left out of the output and the hash.
        result.title_ = "";
        return this;
      }
      
      public bool HasDescription {
        get { return result.hasDescription; }
      }
      public string Description {
        get { return result.Description; }
        set { SetDescription(value); }
      }
      public Builder SetDescription(string value) {
        // Same rules as SetTitle: throws on null, copies a shared message first, then sets the
        // value and its presence flag.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDescription = true;
        result.description_ = value;
        return this;
      }
      public Builder ClearDescription() {
        PrepareBuilder();
        result.hasDescription = false;
        result.description_ = "";
        return this;
      }
      
      public bool HasImage {
        get { return result.hasImage; }
      }
      public string Image {
        get { return result.Image; }
        set { SetImage(value); }
      }
      public Builder SetImage(string value) {
        // Same rules as SetTitle, applied to the image field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasImage = true;
        result.image_ = value;
        return this;
      }
      public Builder ClearImage() {
        // Copies a shared message before clearing, so DefaultInstance or the prototype is never
        // changed.
        PrepareBuilder();
        result.hasImage = false;
        result.image_ = "";
        return this;
      }
    }
  }
  
}
