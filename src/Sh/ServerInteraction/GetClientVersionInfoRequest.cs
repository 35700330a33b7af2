/*
 * Immutable request message carrying a client platform and a version string, sent as extension 115
 * of a BaseRequest. It is built either from values or by decoding the wire form in the stream
 * constructor. WriteTo writes both fields, platform first, with no presence check. Platform falls
 * back to WINDOWS_PLATFORM when the input lacks it, and the version may be null, as it is in the
 * default instance.
 */
using Google.ProtocolBuffers;
using System;
using System.Text;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;

namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class GetClientVersionInfoRequest : pb::GeneratedMessageLite<GetClientVersionInfoRequest> {
    private static readonly GetClientVersionInfoRequest defaultInstance = new GetClientVersionInfoRequest(PlatformType.WINDOWS_PLATFORM, null);

    private GetClientVersionInfoRequest() { }
    public GetClientVersionInfoRequest(PlatformType _platform, string _version) : this() {
      platform_ = _platform;
      version_ = _version;
    }
    /// <summary>
    /// Tag 8 is field 1 as a varint enum, and tag 18 is field 2 length-delimited ((2 &lt;&lt; 3) |
    /// 2). Other tags go to ParseUnknownField, a zero tag throws, and an end-group tag ends the
    /// message.
    /// </summary>
    public GetClientVersionInfoRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8: {
            input.ReadEnum(ref platform_);
            break;
          }
          case 18: {
            input.ReadString(out version_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static GetClientVersionInfoRequest() {
      object.ReferenceEquals(SystemRequests.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GetClientVersionInfoRequest(input, extensionRegistry);
    }

    public static GetClientVersionInfoRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override GetClientVersionInfoRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int CmdFieldNumber = 115;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetClientVersionInfoRequest> Cmd;
    
    private readonly string version_;
    /// <summary>
    /// The field initializer runs before either constructor body, so a parsed message that has no
    /// tag 8 keeps WINDOWS_PLATFORM.
    /// </summary>
    private readonly PlatformType platform_ = PlatformType.WINDOWS_PLATFORM;
    
    public const int PlatformFieldNumber = 1;
    public PlatformType Platform {
      get { return platform_; }
    }

    public const int VersionFieldNumber = 2;
    public string Version {
      get { return version_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteEnum(1, (int) platform_, platform_);
      output.WriteString(2, version_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      // Sizes the enum from its integer value, the same (int) conversion that WriteTo applies.
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Platform);
      size += pb::CodedOutputStream.ComputeStringSize(2, version_);
      return size;
    }

    /// <summary>
    /// Constant hash of 0 for every instance, consistent with Equals.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      GetClientVersionInfoRequest other = obj as GetClientVersionInfoRequest;
      if (other == null) return false;
      if (platform_ != other.platform_) return false;
      // String inequality compares contents, so equal texts match even as distinct objects, and
      // two null versions count as equal.
      if (version_ != other.version_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
    	PrintField("platform", true, platform_, writer);
    	PrintField("version", true, version_, writer);
    }
  }
  #endregion
  
}
