/*
 * Encodes two integers, the unit id and the stat value, as protobuf fields 1 and 2, and parses
 * them back from tags 8 and 16. The static Cmd extension that attaches the message to BaseRequest
 * is built once, in the static constructor, from CmdFieldNumber and the default instance. Cmd
 * therefore exists as soon as the type is first used.
 */
using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {

  /// <summary>
  /// Tells the server that a unit's trained skill was applied: the unit and the stat value the
  /// skill gave. Sent as extension 355 of BaseRequest with TRAINING_SKILL_COMPLETE.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TrainingSkillCompleteRequest : pb::GeneratedMessageLite<TrainingSkillCompleteRequest> {
    /// <summary>
    /// Both values are 0 here. Static field initializers run before the static constructor body, so
    /// Cmd can use this instance.
    /// </summary>
    private static readonly TrainingSkillCompleteRequest defaultInstance = new TrainingSkillCompleteRequest();
    public const int CmdFieldNumber = 355;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.TrainingSkillCompleteRequest> Cmd;
    private readonly int unitId_;
    private readonly int statValue_;

    private TrainingSkillCompleteRequest() {
    }

    public TrainingSkillCompleteRequest(int _unitId, int _statValue) {
      unitId_ = _unitId;
      statValue_ = _statValue;
    }

    /// <summary>
    /// Tag 8 is field 1 and tag 16 is field 2, both varints. Tag 0 throws, and other tags go to
    /// ParseUnknownField. A field that is missing stays 0, and a field that repeats keeps its last
    /// value.
    /// </summary>
    public TrainingSkillCompleteRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out unitId_);
            break;
          }
          case 16: {
            input.ReadInt32(out statValue_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static TrainingSkillCompleteRequest() {
      // Registers the message as a Message-typed field with number 355 on BaseRequest, using
      // BaseRequest's default instance as the containing type.
      Cmd = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.TrainingSkillCompleteRequest>("Sh.ServerInteraction.TrainingSkillCompleteRequest.cmd", global::Sh.ServerInteraction.BaseRequest.DefaultInstance, null, global::Sh.ServerInteraction.TrainingSkillCompleteRequest.DefaultInstance, null, CmdFieldNumber, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TrainingSkillCompleteRequest(input, extensionRegistry);
    }

    public static TrainingSkillCompleteRequest DefaultInstance {
      get { return defaultInstance; }
    }
    public override TrainingSkillCompleteRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int UnitId {
      get { return unitId_; }
    }

    public int StatValue {
      get { return statValue_; }
    }

    /// <summary>
    /// Both fields are always written, even when 0, so a zero unit id still goes on the wire.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      output.WriteInt32(1, unitId_);
      output.WriteInt32(2, statValue_);
    }
    /// <summary>
    /// Matches WriteTo. For example, unitId 1 and statValue 5 each take one tag byte plus one
    /// varint byte, 4 bytes in all, while a negative int32 takes 10 varint bytes.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, unitId_);
        size += pb::CodedOutputStream.ComputeInt32Size(2, statValue_);
        return size;
      }
    }
    public override int GetHashCode() {
      // Swapped pairs collide: (3, 5) and (5, 3) both hash to 6, and Equals still tells them
      // apart.
      return unitId_ ^ statValue_;
    }
    public override bool Equals(object obj) {
      TrainingSkillCompleteRequest other = obj as TrainingSkillCompleteRequest;
      if (other == null) {
        return false;
      }
      return unitId_ == other.unitId_ && statValue_ == other.statValue_;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("unitId", true, UnitId, writer);
      PrintField("statValue", true, StatValue, writer);
    }
  }
}
