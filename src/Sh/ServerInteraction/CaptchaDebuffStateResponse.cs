/*
 * Immutable protobuf message that wraps one optional CaptchaDebuffState sub-message as field 1,
 * where a null reference means the field is absent. Parsing reads the nested message using
 * CaptchaDebuffState.DefaultInstance as its prototype. WriteTo, CalcSerializedSize, Equals and
 * PrintTo all branch on that null in the same way, so an absent state is never written, counted or
 * printed. The instance built by the static constructor, which has no state, serves as
 * DefaultInstance.
 */
using System;
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
[global::System.Diagnostics.DebuggerNonUserCode]
public sealed class CaptchaDebuffStateResponse : pb::GeneratedMessageLite<CaptchaDebuffStateResponse> {
  public CaptchaDebuffStateResponse(CaptchaDebuffState _captchaDebuffState) { captchaDebuffState_ = _captchaDebuffState; }
  public CaptchaDebuffStateResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
    uint tag;
    while (input.ReadTag(out tag)) {
      switch(tag) {
        case 0: throw pb::InvalidProtocolBufferException.InvalidTag();
        default: {
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return; }
          ParseUnknownField(input, extensionRegistry, tag); break; }
        // Tag 10 is field 1 with length-delimited wire type (1 << 3 | 2); a second occurrence
        // replaces the first instead of merging with it.
        case 10: { captchaDebuffState_ = input.ReadMessage<Sh.ServerInteraction.CaptchaDebuffState>(Sh.ServerInteraction.CaptchaDebuffState.DefaultInstance, extensionRegistry); break; } }
    }
    input.CheckLastTagZero();
  }
  static CaptchaDebuffStateResponse() {
    // The default carries no state, so HasCaptchaDebuffState is false on it.
    defaultInstance = new CaptchaDebuffStateResponse(null);
    object.ReferenceEquals(LocationResponses.Descriptor, null);
  }
  public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new CaptchaDebuffStateResponse(input, extensionRegistry); }
  private static readonly CaptchaDebuffStateResponse defaultInstance;
  public static CaptchaDebuffStateResponse DefaultInstance { get { return defaultInstance; } }
  public override CaptchaDebuffStateResponse DefaultInstanceForType { get { return DefaultInstance; } }
  /// <summary>
  /// Extension number for Cmd on BaseResponse, distinct from the 513 and 514 used by the other
  /// responses here.
  /// </summary>
  public const int CmdFieldNumber = 517;
  public static pb::GeneratedExtensionLite<BaseResponse, CaptchaDebuffStateResponse> Cmd;
  private readonly Sh.ServerInteraction.CaptchaDebuffState captchaDebuffState_;
  /// <summary>
  /// Presence is tracked only by the reference being non-null; there is no separate has-flag.
  /// </summary>
  public bool HasCaptchaDebuffState { get { return captchaDebuffState_ != null; } }
  public Sh.ServerInteraction.CaptchaDebuffState CaptchaDebuffState { get { return captchaDebuffState_; } }
  public override void WriteTo(pb::ICodedOutputStream output) {
    CalcSerializedSize();
    if (captchaDebuffState_ != null) {
      output.WriteMessage(1, captchaDebuffState_); }
  }

  public override int SerializedSize { get { return CalcSerializedSize(); } }
  private int CalcSerializedSize() {
    int size = 0;
    if (captchaDebuffState_ != null) {
      // The size is a one-byte tag, a varint length prefix and the nested body: a 20-byte state
      // costs 1 + 1 + 20 = 22 bytes.
      size += pb::CodedOutputStream.ComputeMessageSize(1, captchaDebuffState_); }
    return size;
  }

  public override int GetHashCode() {
    return 0;
  }

  public override bool Equals(object obj) {
    CaptchaDebuffStateResponse other = obj as CaptchaDebuffStateResponse;
    if (other == null) return false;
    // Two responses that both lack a state are equal; otherwise the comparison goes to
    // CaptchaDebuffState.Equals, which also handles a null on the other side.
    if (captchaDebuffState_ == null) {
      if (other.captchaDebuffState_ != null) return false;
    } else if (!captchaDebuffState_.Equals(other.captchaDebuffState_)) return false;
    return true;
  }

  public override void PrintTo(global::System.Text.StringBuilder writer) {
    PrintField("captchaDebuffState", captchaDebuffState_ != null, captchaDebuffState_, writer);
  }
}
}
