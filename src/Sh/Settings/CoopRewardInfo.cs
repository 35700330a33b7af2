// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// A cooperative mission reward description; no fields are read by the client.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CoopRewardInfo : pb::GeneratedMessageLite<CoopRewardInfo> {
    private static readonly CoopRewardInfo defaultInstance = new CoopRewardInfo();



    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public CoopRewardInfo() {
    }

    public CoopRewardInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopRewardInfo(input, extensionRegistry);
    }

    public static CoopRewardInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override CoopRewardInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
    }

    public override int SerializedSize {
      get {
        int size = 0;
        return size;
      }
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      CoopRewardInfo other = obj as CoopRewardInfo;
      if (other == null) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
    }
  }
}
