/*
 * Carries one ability use as a protobuf message: the ability id, an optional target id, an
 * optional target position and an optional owner id. The two optional ints are tracked by has
 * flags and the position by a null check. WriteTo, CalcSerializedSize, Equals and PrintTo all
 * apply those same three tests, so absent values never reach the wire. An instance is built from
 * values or from a stream and is read-only after that.
 */
using System.Text;
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  /// <summary>
  /// Ability use payload registered as extension 104 of BaseAction: the object ability used, and
  /// its target, either an object id or a position.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UseAbilityAction : pb::GeneratedMessageLite<UseAbilityAction> {
    /// <summary>
    /// Ability 0 with no target id, no position and no owner id.
    /// </summary>
    private static readonly UseAbilityAction defaultInstance = new UseAbilityAction(0, null, null, null);

    static UseAbilityAction() {
      // Reading Battle.Descriptor makes Battle's static initialization run first; the comparison
      // result is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
    }

    private UseAbilityAction() { }

    public const int ExtFieldNumber = 104;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.UseAbilityAction> Ext;

    private readonly int abilityId_;
    private readonly bool hasTargetId;
    private readonly int targetId_;
    private readonly global::Sh.Settings.Pair targetPos_;
    private readonly bool hasAbilityOwnerId;
    private readonly int abilityOwnerId_;

    /// <summary>
    /// A null int? leaves the value 0 and its has flag false, while an explicit 0 sets the flag, so
    /// 0 and absent stay distinct. A null position simply means no position.
    /// </summary>
    public UseAbilityAction(int _abilityId, int? _targetId, global::Sh.Settings.Pair _targetPos, int? _abilityOwnerId) {
      abilityId_ = _abilityId;
      if (_targetId != null) {
        targetId_ = _targetId.Value;
        hasTargetId = true;
      }
      targetPos_ = _targetPos;
      if (_abilityOwnerId != null) {
        abilityOwnerId_ = _abilityOwnerId.Value;
        hasAbilityOwnerId = true;
      }
    }

    public UseAbilityAction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Varints at 8, 16 and 32; the position is a length-delimited message at 26.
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
            input.ReadInt32(out abilityId_);
            break;
          }
          case 16: {
            // The has flag is taken from ReadInt32's bool result, not set unconditionally.
            hasTargetId = input.ReadInt32(out targetId_);
            break;
          }
          case 26: {
            // A second position tag replaces the earlier position; it does not merge with it.
            targetPos_ = input.ReadMessage(global::Sh.Settings.Pair.DefaultInstance, extensionRegistry);
            break;
          }
          case 32: {
            hasAbilityOwnerId = input.ReadInt32(out abilityOwnerId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new UseAbilityAction(input, extensionRegistry);
    }

    public static UseAbilityAction DefaultInstance {
      get { return defaultInstance; }
    }

    public override UseAbilityAction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int AbilityId {
      get { return abilityId_; }
    }

    public bool HasTargetId {
      get { return hasTargetId; }
    }

    public int TargetId {
      get { return targetId_; }
    }

    public global::Sh.Settings.Pair TargetPos {
      // Never returns null: an absent position reads as Pair.DefaultInstance and looks the same as
      // a default position.
      get { return targetPos_ ?? global::Sh.Settings.Pair.DefaultInstance; }
    }

    public bool HasAbilityOwnerId {
      get { return hasAbilityOwnerId; }
    }

    public int AbilityOwnerId {
      get { return abilityOwnerId_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, abilityId_);
      if (hasTargetId) {
        output.WriteInt32(2, targetId_);
      }
      if (targetPos_ != null) {
        output.WriteMessage(3, targetPos_);
      }
      if (hasAbilityOwnerId) {
        output.WriteInt32(4, abilityOwnerId_);
      }
    }

    /// <summary>
    /// Recomputed on every read; nothing is cached.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// For ability 7 with target 3, no position and no owner, this gives 2 + 2 = 4 bytes: one tag
    /// byte and one varint byte per field.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, abilityId_);
      if (hasTargetId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, targetId_);
      }
      if (targetPos_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, targetPos_);
      }
      if (hasAbilityOwnerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, abilityOwnerId_);
      }
      return size;
    }

    public override int GetHashCode() {
      // A constant hash stays consistent with Equals, since equal instances always hash alike.
      return 0;
    }

    public override bool Equals(object obj) {
      UseAbilityAction other = obj as UseAbilityAction;
      if (other == null) {
        return false;
      }
      // A target id is compared only when both sides have one, so two absent targets match
      // whatever targetId_ holds.
      if (abilityId_ != other.abilityId_ || hasTargetId != other.hasTargetId || (hasTargetId && targetId_ != other.targetId_)) {
        return false;
      }
      if (hasAbilityOwnerId != other.hasAbilityOwnerId || (hasAbilityOwnerId && abilityOwnerId_ != other.abilityOwnerId_)) {
        return false;
      }
      // Positions are compared through Pair's Equals. A null position never matches a set one,
      // even if the set one equals the default.
      return targetPos_ == null ? other.targetPos_ == null : targetPos_.Equals(other.targetPos_);
    }

    public override void PrintTo(StringBuilder writer) {
      PrintField("abilityId", true, abilityId_, writer);
      // Each optional field prints only when present, using the same tests as WriteTo.
      PrintField("targetId", hasTargetId, targetId_, writer);
      PrintField("targetPos", targetPos_ != null, targetPos_, writer);
      PrintField("abilityOwnerId", hasAbilityOwnerId, abilityOwnerId_, writer);
    }
  }
}
