/*
 * Defines a request message that carries one season number, read from and written to the
 * protocol-buffer wire format as field 1. It also defines an empty static holder with a null
 * descriptor and no extensions to register. The stream constructor fills the read-only field once,
 * and after that an instance only reports its size, serializes, compares and prints that value.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
#region Designer generated code

[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class GetTourneySeasonTopRequest : pb::GeneratedMessageLite<GetTourneySeasonTopRequest> {
    /// <summary>
    /// Shared instance with a season number of 0.
    /// </summary>
    private static readonly GetTourneySeasonTopRequest defaultInstance = new GetTourneySeasonTopRequest(0);

    private GetTourneySeasonTopRequest() { }

    public GetTourneySeasonTopRequest(int _seasonNumber) {
        seasonNumber_ = _seasonNumber;
    }

    public GetTourneySeasonTopRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
    {
        uint tag;
        // Reads tags until the stream ends; a repeated field 1 overwrites the earlier value, so
        // the last one wins.
        while (input.ReadTag(out tag)) {
            switch(tag) {
                case 0: {
                    // A zero tag is never valid in the wire format.
                    throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                    // An end-group tag ends this message when it is nested as a group.
                    if (pb::WireFormat.IsEndGroupTag(tag)) {
                        input.CheckLastTagZero();
                        return;
                    }
                    // Fields other than field 1 are passed to ParseUnknownField and do not change
                    // the season number.
                    ParseUnknownField(input, extensionRegistry, tag);
                    break;
                }
                // Tag 8 is field 1 with wire type 0 (varint), since (1 << 3) | 0 = 8.
                case 8: {
                    input.ReadInt32(out seasonNumber_);
                    break;
                }
            }
        }
        input.CheckLastTagZero();
    }

    static GetTourneySeasonTopRequest() {
        // Reading the descriptor field runs the static initializer of TourneyRequests before this
        // type is used.
        object.ReferenceEquals(global::Sh.ServerInteraction.TourneyRequests.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new GetTourneySeasonTopRequest(input, extensionRegistry);
    }

    public static GetTourneySeasonTopRequest DefaultInstance {
        get { return defaultInstance; }
    }

    public override GetTourneySeasonTopRequest DefaultInstanceForType {
        get { return DefaultInstance; }
    }

    private readonly int seasonNumber_;
    public int SeasonNumber {
        get { return seasonNumber_; }
    }
    public const int CmdFieldNumber = 504;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetTourneySeasonTopRequest> Cmd;

    public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        // Field 1 is written even when the value is 0.
        output.WriteInt32(1, seasonNumber_);
    }

    public override int SerializedSize {
        get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize()
    {
        int size = 0;
        // One tag byte plus the varint, so 3 gives 2 bytes, 300 gives 3, and a negative value
        // takes 10 varint bytes, 11 in total.
        size += pb::CodedOutputStream.ComputeInt32Size(1, seasonNumber_);
        return size;
    }
    public override int GetHashCode() {
        return 0;
    }

    public override bool Equals(object obj) {
        GetTourneySeasonTopRequest other = obj as GetTourneySeasonTopRequest;
        if (other == null) return false;
        // Only the season number decides equality; null or another type gives false.
        if (seasonNumber_ != other.seasonNumber_) return false;
        return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("seasonNumber", true, seasonNumber_, writer);
    }
}

#endregion
}

namespace Sh.ServerInteraction.Proto {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class BaseResponse {
    internal static readonly object Descriptor;

    static BaseResponse() {
      Descriptor = null;
    }

    #region Extensions
    /// <summary>
    /// No extensions are added to the registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
}
