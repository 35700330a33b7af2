/*
 * Carries a server reply holding one optional PvpPointInfo and maps it to and from the protocol
 * buffer wire format as field 1. It is registered as the Cmd extension of BaseResponse under field
 * number 407. A null PvpPointInfo stands for an absent field throughout: the default instance has
 * none, serialization skips it, and Equals treats two absent values as equal.
 */
namespace Sh.ServerInteraction {
  using pb = global::Google.ProtocolBuffers;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PvpPointInfoResponse : global::Google.ProtocolBuffers.GeneratedMessageLite<PvpPointInfoResponse> {
    private static readonly PvpPointInfoResponse defaultInstance = new PvpPointInfoResponse((PvpPointInfo)null);

    public const int CmdFieldNumber = 407;
    public static global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.PvpPointInfoResponse> Cmd;

    private readonly PvpPointInfo pvpPointInfo_;

    private PvpPointInfoResponse() { }

    public PvpPointInfoResponse(PvpPointInfo _pvpPointInfo) {
      pvpPointInfo_ = _pvpPointInfo;
    }

    /// <summary>
    /// Tag 10 is field 1 with wire type 2 (1 &lt;&lt; 3 | 2). A repeated field 1 overwrites the
    /// earlier value, so the last occurrence wins. Tag 0 throws, an end-group tag returns early and
    /// any other tag goes to ParseUnknownField.
    /// </summary>
    public PvpPointInfoResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          pvpPointInfo_ = input.ReadMessage<PvpPointInfo>(global::Sh.ServerInteraction.PvpPointInfo.DefaultInstance, extensionRegistry);
          break;
        }
      }
      }
      input.CheckLastTagZero();
    }

    static PvpPointInfoResponse() {
      // Reading BattleResponses.Descriptor makes that type initialise before this class is used.
      object.ReferenceEquals(global::Sh.ServerInteraction.BattleResponses.Descriptor, null);
    }

    public override pb::IMessageLite Create (pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PvpPointInfoResponse(input, extensionRegistry);
    }

    public static PvpPointInfoResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override PvpPointInfoResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public PvpPointInfo PvpPointInfo {
      get { return pvpPointInfo_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (pvpPointInfo_ != null) {
        output.WriteMessage(1, pvpPointInfo_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Gives 0 when PvpPointInfo is null, otherwise the field-1 tag, the length prefix and the
    /// nested message size, matching what WriteTo emits.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (pvpPointInfo_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, pvpPointInfo_);
      }
      return size;
    }

    /// <summary>
    /// Constant 0, which is consistent with Equals for any pair; hashed lookups then rest on
    /// Equals.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      PvpPointInfoResponse other = obj as PvpPointInfoResponse;
      if (other == null) return false;
      // Equal when both values are null, or when PvpPointInfo.Equals accepts the other's value.
      if (pvpPointInfo_ == null && other.pvpPointInfo_ != null || (pvpPointInfo_ != null && !pvpPointInfo_.Equals(other.pvpPointInfo_)))  return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("pvpPointInfo", true, pvpPointInfo_, writer);
    }
  }
}
