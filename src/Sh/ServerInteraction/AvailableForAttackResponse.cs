/*
 * Immutable protobuf message that carries one int32, the time left for attack availability, as
 * field 1. The stream constructor reads tags until the input runs out or an end-group tag appears.
 * WriteTo and CalcSerializedSize encode that one field in the same way. The static constructor
 * builds the shared zero-valued DefaultInstance, and Create lets any instance parse a new one from
 * a stream.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
[global::System.Diagnostics.DebuggerNonUserCode]
public sealed class AvailableForAttackResponse : pb::GeneratedMessageLite<AvailableForAttackResponse> {
  private AvailableForAttackResponse() {
    availableForAttackTimeLeft_ = 0;
  }
  public AvailableForAttackResponse(int _availableForAttackTimeLeft) {
    availableForAttackTimeLeft_ = _availableForAttackTimeLeft;
  }
  public AvailableForAttackResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
    uint tag;
    // ReadTag returns false at the end of the input; tag 0 is never valid in protobuf, so it is
    // rejected as corrupt data.
    while (input.ReadTag(out tag)) {
      switch(tag) {
        case 0: throw pb::InvalidProtocolBufferException.InvalidTag();
        default: {
          // An end-group tag means this message was nested in a group, so parsing stops and the
          // rest of the stream is left to the caller; any other unknown tag is skipped by
          // ParseUnknownField.
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return; }
          ParseUnknownField(input, extensionRegistry, tag); break; }
        // Tag 8 is field 1 with varint wire type (1 << 3 | 0); if the field appears twice, the
        // last value read wins.
        case 8: {
          input.ReadInt32(out availableForAttackTimeLeft_);
          break;
        }
      }
    }
    input.CheckLastTagZero();
  }
  static AvailableForAttackResponse() {
    defaultInstance = new AvailableForAttackResponse(0);
    // Reading LocationResponses.Descriptor forces that type's static initialization; the result of
    // the comparison is discarded.
    object.ReferenceEquals(LocationResponses.Descriptor, null);
  }
  public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
    return new AvailableForAttackResponse(input, extensionRegistry);
  }
  private static readonly AvailableForAttackResponse defaultInstance;
  public static AvailableForAttackResponse DefaultInstance {
    get { return defaultInstance; }
  }
  public override AvailableForAttackResponse DefaultInstanceForType {
    get { return DefaultInstance; }
  }
  /// <summary>
  /// Extension field number paired with Cmd on BaseResponse.
  /// </summary>
  public const int CmdFieldNumber = 513;
  public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.AvailableForAttackResponse> Cmd;
  private readonly int availableForAttackTimeLeft_;
  public int AvailableForAttackTimeLeft {
    get { return availableForAttackTimeLeft_; }
  }
  public override void WriteTo(pb::ICodedOutputStream output) {
    CalcSerializedSize();
    // Field 1 is written even when it is zero, so a zero value still takes bytes on the wire.
    output.WriteInt32(1, availableForAttackTimeLeft_);
  }

  public override int SerializedSize {
    get { return CalcSerializedSize(); }
  }
  private int CalcSerializedSize() {
    int size = 0;
    // The size is one tag byte plus the varint value: 30 gives 1 + 1 = 2 bytes, while a negative
    // value is sign-extended to a 10-byte varint, giving 11.
    size += pb::CodedOutputStream.ComputeInt32Size(1, availableForAttackTimeLeft_);
    return size;
  }

  public override int GetHashCode() {
    return 0;
  }

  public override bool Equals(object obj) {
    AvailableForAttackResponse other = obj as AvailableForAttackResponse;
    if (other == null) return false;
    if (availableForAttackTimeLeft_ != other.availableForAttackTimeLeft_) return false;
    return true;
  }

  public override void PrintTo(global::System.Text.StringBuilder writer) {
    PrintField("availableForAttackTimeLeft", true, availableForAttackTimeLeft_, writer);
  }
}
}
