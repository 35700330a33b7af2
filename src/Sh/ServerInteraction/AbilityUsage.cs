using System.Text;
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  /// <summary>
  /// One use of an object's ability at a battle time, as the player ordered it; a playable battle
  /// state carries the list so a battle can be replayed with the same orders.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AbilityUsage : pb::GeneratedMessageLite<AbilityUsage> {
    private static readonly AbilityUsage defaultInstance = new AbilityUsage(0, 0, 0F);

    private AbilityUsage() { }

    private readonly int objectId_;
    private readonly int objectAbilityId_;
    private readonly float useTime_;

    public AbilityUsage(int _objectId, int _objectAbilityId, float _useTime) {
      objectId_ = _objectId;
      objectAbilityId_ = _objectAbilityId;
      useTime_ = _useTime;
    }

    public AbilityUsage(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Tag 8 and 16 are the two ids as varints, 29 the time as fixed32 (3 << 3 | 5).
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
          case 8: {
            input.ReadInt32(out objectId_);
            break;
          }
          case 16: {
            input.ReadInt32(out objectAbilityId_);
            break;
          }
          case 29: {
            input.ReadFloat(out useTime_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AbilityUsage(input, extensionRegistry);
    }

    public static AbilityUsage DefaultInstance {
      get { return defaultInstance; }
    }

    public override AbilityUsage DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int ObjectId {
      get { return objectId_; }
    }

    public int ObjectAbilityId {
      get { return objectAbilityId_; }
    }

    public float UseTime {
      get { return useTime_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, objectId_);
      output.WriteInt32(2, objectAbilityId_);
      output.WriteFloat(3, useTime_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, objectId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, objectAbilityId_);
      size += pb::CodedOutputStream.ComputeFloatSize(3, useTime_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      AbilityUsage other = obj as AbilityUsage;
      if (other == null) {
        return false;
      }
      return objectId_ == other.objectId_ && objectAbilityId_ == other.objectAbilityId_ && useTime_.Equals(other.useTime_);
    }

    public override void PrintTo(StringBuilder writer) {
      PrintField("objectId", true, objectId_, writer);
      PrintField("objectAbilityId", true, objectAbilityId_, writer);
      PrintField("useTime", true, useTime_, writer);
    }
  }
}
