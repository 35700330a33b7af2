/*
 * Immutable protobuf message that holds one optional ClanRewardState as field 1, with null meaning
 * it was not sent. The stream constructor parses the nested state from its prototype
 * DefaultInstance and skips unknown fields. Serialization, sizing, equality and printing each test
 * state_ for null before touching it. The static constructor's empty instance is the shared
 * DefaultInstance.
 */
using System;
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
[global::System.Diagnostics.DebuggerNonUserCode]
public sealed class ClanRewardStateResponse : pb::GeneratedMessageLite<ClanRewardStateResponse> {
  public ClanRewardStateResponse(Sh.ServerInteraction.ClanRewardState _state) { state_ = _state; }
  public ClanRewardStateResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
    uint tag;
    while (input.ReadTag(out tag)) {
      switch(tag) {
        case 0: throw pb::InvalidProtocolBufferException.InvalidTag();
        default: {
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return; }
          ParseUnknownField(input, extensionRegistry, tag); break; }
        // Tag 10 is field 1, length-delimited; the last occurrence in the stream is the one kept.
        case 10: { state_ = input.ReadMessage<Sh.ServerInteraction.ClanRewardState>(Sh.ServerInteraction.ClanRewardState.DefaultInstance, extensionRegistry); break; } }
    }
    input.CheckLastTagZero();
  }
  static ClanRewardStateResponse() {
    // The default holds no reward state, so HasState reports false.
    defaultInstance = new ClanRewardStateResponse(null);
    object.ReferenceEquals(LocationResponses.Descriptor, null);
  }
  public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new ClanRewardStateResponse(input, extensionRegistry); }
  private static readonly ClanRewardStateResponse defaultInstance;
  public static ClanRewardStateResponse DefaultInstance { get { return defaultInstance; } }
  public override ClanRewardStateResponse DefaultInstanceForType { get { return DefaultInstance; } }
  /// <summary>
  /// Extension number tied to Cmd on BaseResponse.
  /// </summary>
  public const int CmdFieldNumber = 514;
  public static pb::GeneratedExtensionLite<BaseResponse, ClanRewardStateResponse> Cmd;
  private readonly Sh.ServerInteraction.ClanRewardState state_;
  public bool HasState { get { return state_ != null; } }
  public Sh.ServerInteraction.ClanRewardState State { get { return state_; } }
  public override void WriteTo(pb::ICodedOutputStream output) {
    CalcSerializedSize();
    if (state_ != null) {
      output.WriteMessage(1, state_); }
  }

  public override int SerializedSize { get { return CalcSerializedSize(); } }
  private int CalcSerializedSize() {
    int size = 0;
    if (state_ != null) {
      // When the nested state is 200 bytes long, its length needs a 2-byte varint because 200 ≥
      // 128, so the total is 1 + 2 + 200 = 203.
      size += pb::CodedOutputStream.ComputeMessageSize(1, state_); }
    return size;
  }

  public override int GetHashCode() {
    return 0;
  }

  public override bool Equals(object obj) {
    ClanRewardStateResponse other = obj as ClanRewardStateResponse;
    if (other == null) return false;
    // A null state equals only another null state; otherwise ClanRewardState.Equals decides.
    if (state_ == null) {
      if (other.state_ != null) return false;
    } else if (!state_.Equals(other.state_)) return false;
    return true;
  }

  public override void PrintTo(global::System.Text.StringBuilder writer) {
    // Passing state_ != null as the presence flag keeps a missing state out of the printout.
    PrintField("state", state_ != null, state_, writer);
  }
}
}
