/*
 * Immutable protobuf message that wraps one TrophiesInfo as field 1, with null standing for an
 * absent field. Parsing builds the nested message from TrophiesInfo.DefaultInstance and ignores
 * unknown tags. WriteTo, CalcSerializedSize and Equals all handle the null case explicitly. The
 * static constructor produces the shared DefaultInstance with no trophy info.
 */
using System;
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
[global::System.Diagnostics.DebuggerNonUserCode]
public sealed class TrophyStateResponse : pb::GeneratedMessageLite<TrophyStateResponse> {
  private TrophyStateResponse() { trophiesInfo_ = null; }
  public TrophyStateResponse(TrophiesInfo _trophiesInfo) { trophiesInfo_ = _trophiesInfo; }
  public TrophyStateResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
    uint tag;
    while (input.ReadTag(out tag)) {
      switch(tag) {
        case 0: throw pb::InvalidProtocolBufferException.InvalidTag();
        default: {
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return; }
          ParseUnknownField(input, extensionRegistry, tag); break; }
        // Tag 10 is field 1, length-delimited; a later occurrence replaces an earlier one.
        case 10: { trophiesInfo_ = input.ReadMessage<Sh.ServerInteraction.TrophiesInfo>(Sh.ServerInteraction.TrophiesInfo.DefaultInstance, extensionRegistry); break; } }
    }
    input.CheckLastTagZero();
  }
  static TrophyStateResponse() {
    // The default holds no trophy info, so TrophiesInfo returns null on it.
    defaultInstance = new TrophyStateResponse(null);
    object.ReferenceEquals(LocationResponses.Descriptor, null);
  }
  public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new TrophyStateResponse(input, extensionRegistry); }
  private static readonly TrophyStateResponse defaultInstance;
  public static TrophyStateResponse DefaultInstance { get { return defaultInstance; } }
  public override TrophyStateResponse DefaultInstanceForType { get { return DefaultInstance; } }
  /// <summary>
  /// Extension number bound to Cmd on BaseResponse.
  /// </summary>
  public const int CmdFieldNumber = 509;
  public static pb::GeneratedExtensionLite<BaseResponse, TrophyStateResponse> Cmd;
  private readonly Sh.ServerInteraction.TrophiesInfo trophiesInfo_;
  /// <summary>
  /// There is no presence flag; a null result means the field was absent.
  /// </summary>
  public Sh.ServerInteraction.TrophiesInfo TrophiesInfo { get { return trophiesInfo_; } }
  public override void WriteTo(pb::ICodedOutputStream output) {
    CalcSerializedSize();
    if (trophiesInfo_ != null) {
      output.WriteMessage(1, trophiesInfo_); }
  }

  public override int SerializedSize { get { return CalcSerializedSize(); } }
  private int CalcSerializedSize() {
    int size = 0;
    if (trophiesInfo_ != null) {
      // The size is the tag, the length varint and the body: a 130-byte TrophiesInfo needs a
      // 2-byte length, giving 1 + 2 + 130 = 133.
      size += pb::CodedOutputStream.ComputeMessageSize(1, trophiesInfo_); }
    return size;
  }

  public override int GetHashCode() {
    return 0;
  }

  public override bool Equals(object obj) {
    TrophyStateResponse other = obj as TrophyStateResponse;
    if (other == null) return false;
    // Both null counts as equal; otherwise TrophiesInfo.Equals compares the two values.
    if (trophiesInfo_ == null) {
      if (other.trophiesInfo_ != null) return false;
    } else if (!trophiesInfo_.Equals(other.trophiesInfo_)) return false;
    return true;
  }

  public override void PrintTo(global::System.Text.StringBuilder writer) {
    // Passing true prints the field even when it is null, although WriteTo would omit it.
    PrintField("trophiesInfo", true, trophiesInfo_, writer);
  }
}
}
