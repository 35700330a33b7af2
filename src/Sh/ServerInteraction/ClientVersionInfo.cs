/*
 * Immutable lite protocol buffer message carrying two strings and two optional booleans. It is
 * either built directly from values or parsed from a coded input stream. Each boolean has a
 * separate presence flag, set in both constructors, which decides whether that value is
 * serialized, compared in Equals and printed. The two strings have no flag and are always written.
 * The serializer uses the same field numbers the parser switches on, so the two must be changed
 * together.
 */
using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClientVersionInfo : pb::GeneratedMessageLite<ClientVersionInfo> {
    /// <summary>
    /// Shared empty instance: both strings are null and neither boolean is marked present.
    /// </summary>
    private static readonly ClientVersionInfo defaultInstance = new ClientVersionInfo(null, null, false, false);
    private readonly string resourcesUrl_;
    private readonly string dynamicSettings_;
    private readonly bool hasUnsupported;
    private readonly bool unsupported_;
    private readonly bool hasUpdateAvailable;
    private readonly bool updateAvailable_;


    /// <summary>
    /// A null argument leaves the presence flag false and the value false. Passing null therefore
    /// differs from passing false in Equals and on the wire.
    /// </summary>
    public ClientVersionInfo(string _resourcesUrl, string _dynamicSettings, bool? _unsupported, bool? _updateAvailable) {
      resourcesUrl_ = _resourcesUrl;
      dynamicSettings_ = _dynamicSettings;
      if (_unsupported.HasValue) {
        unsupported_ = _unsupported.Value;
        hasUnsupported = true;
      }
      if (_updateAvailable.HasValue) {
        updateAvailable_ = _updateAvailable.Value;
        hasUpdateAvailable = true;
      }
    }

    /// <summary>
    /// Reads tags until the stream reports none left or an end-group tag arrives. Each tag is the
    /// field number shifted left three bits plus the wire type. For example, 10 = (1 &lt;&lt; 3) |
    /// 2 is the length-delimited string in field 1 and 18 is field 2, while 24 = (3 &lt;&lt; 3) | 0
    /// is the varint boolean in field 3 and 32 is field 4.
    /// </summary>
    public ClientVersionInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // The default label comes first, but a switch matches by value, so it handles only the
        // tags not listed in the other cases.
        switch(tag) {
          case 0: {
            // A zero tag is never valid, because field number 0 is not allowed in the format.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              
              return;
            }
            // Fields this message does not know are passed to the base class's ParseUnknownField
            // together with the registry.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            input.ReadString(out resourcesUrl_);
            break;
          }
          case 18: {
            input.ReadString(out dynamicSettings_);
            break;
          }
          case 24: {
            // The presence flag takes ReadBool's return value. If the field appears more than
            // once, the last value read wins.
            hasUnsupported = input.ReadBool(out unsupported_);
            break;
          }
          case 32: {
            hasUpdateAvailable = input.ReadBool(out updateAvailable_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    static ClientVersionInfo() {
      // The comparison result is discarded; the line exists only to read the static field, which
      // runs Authorization's static initialization if it has not run yet.
      object.ReferenceEquals(Authorization.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClientVersionInfo(input, extensionRegistry);
    }
    public static ClientVersionInfo DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ClientVersionInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public string ResourcesUrl {
      get { return resourcesUrl_; }
    }
    public string DynamicSettings {
      get { return dynamicSettings_; }
    }
    public bool HasUnsupported {
      get { return hasUnsupported; }
    }
    public bool Unsupported {
      get { return unsupported_; }
    }
    public bool HasUpdateAvailable {
      get { return hasUpdateAvailable; }
    }
    public bool UpdateAvailable {
      get { return updateAvailable_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Fields 1 and 2 are written on every call because the strings have no presence flag; the
      // booleans follow only when marked present.
      output.WriteString(1, resourcesUrl_);
      output.WriteString(2, dynamicSettings_);
      if (hasUnsupported) {
        output.WriteBool(3, unsupported_);
      }
      if (hasUpdateAvailable) {
        output.WriteBool(4, updateAvailable_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Recomputed on every call, with nothing cached. Example: a present field 3 costs 2 bytes, one
    /// for tag 24 and one for the value. A field 1 string "abc" costs 5 bytes: 1 tag byte, 1 length
    /// byte and 3 content bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, resourcesUrl_);
      size += pb::CodedOutputStream.ComputeStringSize(2, dynamicSettings_);
      if (hasUnsupported) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, unsupported_);
      }
      if (hasUpdateAvailable) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, updateAvailable_);
      }
      return size;
    }

    
    /// <summary>
    /// Every instance hashes to 0, which keeps hashes consistent with Equals but places all
    /// instances in one bucket of a hash-based collection.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Strings compare by content through the string operator. A boolean's value matters only when
    /// both sides mark it present, so two unset fields are equal whatever values are stored.
    /// </summary>
    public override bool Equals(object obj) {
      ClientVersionInfo other = obj as ClientVersionInfo;
      if (other == null) return false;
      if (resourcesUrl_ != other.resourcesUrl_) return false;
      if (dynamicSettings_ != other.dynamicSettings_) return false;
      if (hasUnsupported != other.hasUnsupported || (hasUnsupported && !unsupported_.Equals(other.unsupported_))) return false;
      if (hasUpdateAvailable != other.hasUpdateAvailable || (hasUpdateAvailable && !updateAvailable_.Equals(other.updateAvailable_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // The strings are passed to PrintField as always present, while each boolean is passed its
      // own presence flag.
      PrintField("resourcesUrl", true, resourcesUrl_, writer);
      PrintField("dynamicSettings", true, dynamicSettings_, writer);
      PrintField("unsupported", hasUnsupported, unsupported_, writer);
      PrintField("updateAvailable", hasUpdateAvailable, updateAvailable_, writer);
    }
  }
  
}
