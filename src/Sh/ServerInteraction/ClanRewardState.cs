/*
 * Represents an immutable clan reward record as a protocol-buffers lite message. It holds the
 * period bounds, collected totals, the player's share, threshold, status and optional reward
 * content. Values arrive through the field-by-field constructor or through the stream constructor,
 * which decodes tags until input ends; Create lets the library build instances that second way.
 * WriteTo and CalcSerializedSize emit the same fields under the same conditions, so the computed
 * size matches the bytes written.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanRewardState : Google.ProtocolBuffers.GeneratedMessageLite<ClanRewardState> {
    /// <summary>
    /// Shared empty instance built in the static constructor: every number 0, status
    /// READY_FOR_COLLECT and no reward content.
    /// </summary>
    private static readonly ClanRewardState defaultInstance;

    private readonly int periodStartTime_;
    private readonly int collectedValue_;
    private readonly int periodFinishTime_;
    private readonly global::Sh.ServerInteraction.ClanRewardContent rewardContent_;
    private readonly int playerCollectedValue_;
    private readonly int requiredPlayerThreshold_;
    /// <summary>
    /// The initializer runs before either constructor body, so a decoded message with no field 6
    /// still reports READY_FOR_COLLECT.
    /// </summary>
    private readonly global::Sh.ServerInteraction.ClanMemberRewardStatus playerRewardStatus_ = global::Sh.ServerInteraction.ClanMemberRewardStatus.READY_FOR_COLLECT;
    
    #region Constructors

    private ClanRewardState() { }
    
    public ClanRewardState(
      int _periodStartTime,
      int _collectedValue,
      int _periodFinishTime,
      int _playerCollectedValue,
      global::Sh.ServerInteraction.ClanMemberRewardStatus _playerRewardStatus,
      int _requiredPlayerThreshold,
      global::Sh.ServerInteraction.ClanRewardContent _rewardContent)
    {
      this.periodStartTime_ = _periodStartTime;
      this.collectedValue_ = _collectedValue;
      this.periodFinishTime_ = _periodFinishTime;
      this.rewardContent_ = _rewardContent;
      this.playerCollectedValue_ = _playerCollectedValue;
      this.playerRewardStatus_ = _playerRewardStatus;
      this.requiredPlayerThreshold_ = _requiredPlayerThreshold;
    }

    /// <summary>
    /// Fields may arrive in any order. A field seen twice keeps its last value, and a field never
    /// seen keeps its default. Readonly fields can be filled through out arguments because this
    /// runs inside a constructor.
    /// </summary>
    public ClanRewardState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Each tag is the field number times 8 plus the wire type: 8 is field 1 as a varint, and
        // 34 is field 4 (4*8+2) as a length-delimited message. Case order has no effect, and
        // default sees only unlisted tags.
        switch (tag) {
          case 0: {
            // Tag 0 carries no field number and is rejected.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message early, as when it was read as a nested group.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Unlisted tags, including a known field number with an unexpected wire type, go to
            // the base class instead of failing.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out periodStartTime_);
            break;
          }
          case 16: {
            input.ReadInt32(out collectedValue_);
            break;
          }
          case 24: {
            input.ReadInt32(out periodFinishTime_);
            break;
          }
          case 34: {
            rewardContent_ = input.ReadMessage<global::Sh.ServerInteraction.ClanRewardContent>(global::Sh.ServerInteraction.ClanRewardContent.DefaultInstance, extensionRegistry);
            break;
          }
          case 40: {
            input.ReadInt32(out playerCollectedValue_);
            break;
          }
          case 48: {
            input.ReadEnum<global::Sh.ServerInteraction.ClanMemberRewardStatus>(ref playerRewardStatus_);
            break;
          }
          case 56: {
            input.ReadInt32(out requiredPlayerThreshold_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    static ClanRewardState() {
      defaultInstance = new ClanRewardState(0, 0, 0, 0, global::Sh.ServerInteraction.ClanMemberRewardStatus.READY_FOR_COLLECT, 0, null);
      // Reading Descriptor makes ClanResourceReward's static constructor run first; the
      // comparison's result is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanResourceReward.Descriptor, null);
    }
    
    #endregion

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanRewardState(input, extensionRegistry);
    }

    public static ClanRewardState DefaultInstance {
      get { return defaultInstance; }
    }

    public override ClanRewardState DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int PeriodStartTime {
      get { return periodStartTime_; }
    }

    public int CollectedValue {
      get { return collectedValue_; }
    }

    public int PeriodFinishTime {
      get { return periodFinishTime_; }
    }

    /// <summary>
    /// Absence of field 4 is marked only by null. The int fields have no flag, so zero and missing
    /// read the same.
    /// </summary>
    public bool HasRewardContent {
      get { return rewardContent_ != null; }
    }
    public global::Sh.ServerInteraction.ClanRewardContent RewardContent {
      get { return rewardContent_; }
    }

    public int PlayerCollectedValue {
      get { return playerCollectedValue_; }
    }

    public global::Sh.ServerInteraction.ClanMemberRewardStatus PlayerRewardStatus {
      get { return playerRewardStatus_; }
    }

    public int RequiredPlayerThreshold {
      get { return requiredPlayerThreshold_; }
    }

    /// <summary>
    /// Integer and enum fields are written even when zero; only a null reward content is skipped.
    /// Field numbers and conditions must stay in step with CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, periodStartTime_);
      output.WriteInt32(2, collectedValue_);
      output.WriteInt32(3, periodFinishTime_);
      if (rewardContent_ != null) {
        output.WriteMessage(4, RewardContent);
      }
      output.WriteInt32(5, playerCollectedValue_);
      output.WriteEnum(6, (int) playerRewardStatus_, playerRewardStatus_);
      output.WriteInt32(7, requiredPlayerThreshold_);
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Recomputed on every SerializedSize read. For example, periodStartTime_ 0 costs 2 bytes (one
    /// tag byte, one value byte), while a negative value costs 11 because int32 varints sign-extend
    /// to ten bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, periodStartTime_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, collectedValue_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, periodFinishTime_);
      if (rewardContent_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, RewardContent);
      }
      size += pb::CodedOutputStream.ComputeInt32Size(5, playerCollectedValue_);
      size += pb::CodedOutputStream.ComputeEnumSize(6, (int) PlayerRewardStatus);
      size += pb::CodedOutputStream.ComputeInt32Size(7, requiredPlayerThreshold_);
      return size;
    }
    
    /// <summary>
    /// Returns 0 for every instance, so instances equal under Equals always share a hash code.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      ClanRewardState other = obj as ClanRewardState;
      if (other == null) return false;
      if (periodStartTime_ != other.periodStartTime_) return false;
      if (collectedValue_ != other.collectedValue_) return false;
      if (periodFinishTime_ != other.periodFinishTime_) return false;
      // The same reference, including both null, counts as equal; otherwise the left side must be
      // non-null and equal by its own Equals.
      if (rewardContent_ != other.rewardContent_ && (rewardContent_ == null || !rewardContent_.Equals(other.rewardContent_))) return false;
      if (playerCollectedValue_ != other.playerCollectedValue_) return false;
      if (playerRewardStatus_ != other.playerRewardStatus_) return false;
      if (requiredPlayerThreshold_ != other.requiredPlayerThreshold_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("periodStartTime", true, periodStartTime_, writer);
      PrintField("collectedValue", true, collectedValue_, writer);
      PrintField("periodFinishTime", true, periodFinishTime_, writer);
      // Reward content is printed only when present; every other field is printed even at its
      // default.
      PrintField("rewardContent", rewardContent_ != null, rewardContent_, writer);
      PrintField("playerCollectedValue", true, playerCollectedValue_, writer);
      PrintField("playerRewardStatus", true, playerRewardStatus_, writer);
      PrintField("requiredPlayerThreshold", true, requiredPlayerThreshold_, writer);
    }
  }
  #endregion
}
