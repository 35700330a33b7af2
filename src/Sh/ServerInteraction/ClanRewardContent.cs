/*
 * Defines an immutable clan reward message and its two nested entry types, each able to read
 * itself from and write itself to the protocol buffer wire format. ClanRewardContent holds a
 * period start time, a collected value and two repeated lists: SingleReward entries (an id, a
 * Reward and an optional owner Character) and PlayerRewardInfo entries (a Character, a
 * ClanMemberRewardStatus and two integer counters). Parsing runs through the stream constructors,
 * which Create forwards to, and each list element is read by ReadMessageArray with the nested
 * type's DefaultInstance. Writing runs through WriteTo, while SerializedSize and
 * CalcSerializedSize give the byte count. No field is reassigned after construction.
 */
#region Designer generated code
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using scom = global::System.Collections.ObjectModel;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanRewardContent : pb::GeneratedMessageLite<ClanRewardContent> {
    /// <summary>
    /// Shared empty value: both integers are 0, and the null lists become the cached empty
    /// collections through the constructor's null checks.
    /// </summary>
    private static readonly ClanRewardContent defaultInstance = new ClanRewardContent(0, 0, null, null);
    
    private readonly int periodStartTime_;
    private readonly int collectedValue_;
    /// <summary>
    /// The initializer gives the private and stream constructors a non-null empty list to start
    /// from; RewardsNullOrEmpty and Equals read Count without checking for null, so this field must
    /// never be null.
    /// </summary>
    private readonly scom::ReadOnlyCollection<global::Sh.ServerInteraction.ClanRewardContent.Types.SingleReward> rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanRewardContent.Types.SingleReward>();
    private readonly scom::ReadOnlyCollection<global::Sh.ServerInteraction.ClanRewardContent.Types.PlayerRewardInfo> playerRewardsInfo_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanRewardContent.Types.PlayerRewardInfo>();
    private ClanRewardContent() { }
    
    /// <summary>
    /// A null list becomes the shared cached empty collection. A non-null list is wrapped rather
    /// than copied, so later changes to the caller's list show through RewardsList and
    /// PlayerRewardsInfoList.
    /// </summary>
    public ClanRewardContent(int _periodStartTime, int _collectedValue, scg::IList<global::Sh.ServerInteraction.ClanRewardContent.Types.SingleReward> _rewards, scg::IList<global::Sh.ServerInteraction.ClanRewardContent.Types.PlayerRewardInfo> _playerRewardsInfo) {
      this.periodStartTime_ = _periodStartTime;
      this.collectedValue_ = _collectedValue;
      rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanRewardContent.Types.SingleReward>() : new scom::ReadOnlyCollection<global::Sh.ServerInteraction.ClanRewardContent.Types.SingleReward>(_rewards);
      playerRewardsInfo_ = _playerRewardsInfo == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanRewardContent.Types.PlayerRewardInfo>() : new scom::ReadOnlyCollection<global::Sh.ServerInteraction.ClanRewardContent.Types.PlayerRewardInfo>(_playerRewardsInfo);
    }
    
    /// <summary>
    /// Reads tags until the stream ends or an end-group tag appears; each tag is the field number
    /// shifted left by three, combined with the wire type in the low three bits.
    /// </summary>
    public ClanRewardContent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // A zero tag can never be valid because field numbers start at 1, so the input is
          // rejected.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // 8 is field 1 with wire type 0 (varint), since 1 << 3 | 0 = 8; 16 below is field 2 the
          // same way.
          case 8: {
            input.ReadInt32(out periodStartTime_);
            break;
          }
          case 16: {
            input.ReadInt32(out collectedValue_);
            break;
          }
          // 26 is field 3 with wire type 2 (length-delimited), 3 << 3 | 2; 34 below is field 4, 4
          // << 3 | 2.
          case 26: {
            rewards_ = input.ReadMessageArray<global::Sh.ServerInteraction.ClanRewardContent.Types.SingleReward>(tag, global::Sh.ServerInteraction.ClanRewardContent.Types.SingleReward.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            playerRewardsInfo_ = input.ReadMessageArray<global::Sh.ServerInteraction.ClanRewardContent.Types.PlayerRewardInfo>(tag, global::Sh.ServerInteraction.ClanRewardContent.Types.PlayerRewardInfo.DefaultInstance, extensionRegistry);
            break;
          }
          // An end-group tag means this message was embedded as a group, so parsing stops there.
          // Any other unknown tag is skipped through ParseUnknownField instead of failing the
          // whole read.
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
        }
      }
      // Restores the non-null invariant in case the array read left a list null, so the
      // Count-based properties and Equals still work.
      if (rewards_ == null) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanRewardContent.Types.SingleReward>();
      }
      if (playerRewardsInfo_ == null) {
        playerRewardsInfo_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanRewardContent.Types.PlayerRewardInfo>();
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Reading ClanResourceReward.Descriptor forces that type's static initialization to run before
    /// this type is used; the comparison result itself is discarded.
    /// </summary>
    static ClanRewardContent() {
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanResourceReward.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanRewardContent(input, extensionRegistry);
    }
    
    public static ClanRewardContent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ClanRewardContent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int PeriodStartTime {
      get { return periodStartTime_; }
    }
    
    public int CollectedValue {
      get { return collectedValue_; }
    }
    
    /// <summary>
    /// True when there are no rewards. It reads Count directly, which depends on rewards_ never
    /// being null.
    /// </summary>
    public bool RewardsNullOrEmpty {
      get { return rewards_.Count == 0; }
    }
    
    public scom::ReadOnlyCollection<global::Sh.ServerInteraction.ClanRewardContent.Types.SingleReward> RewardsList {
      get { return rewards_; }
    }
    
    public bool PlayerRewardsInfoNullOrEmpty {
      get { return playerRewardsInfo_.Count == 0; }
    }
    
    public scom::ReadOnlyCollection<global::Sh.ServerInteraction.ClanRewardContent.Types.PlayerRewardInfo> PlayerRewardsInfoList {
      get { return playerRewardsInfo_; }
    }
    
    /// <summary>
    /// Fields 1 and 2 are always written, even when 0. For example, periodStartTime 0 costs 2
    /// bytes: the tag byte 8 plus a one-byte varint 0. The lists are written only when they have
    /// elements, so an empty list adds no bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, periodStartTime_);
      output.WriteInt32(2, collectedValue_);
      if (rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray(3, rewards_);
      }
      if (playerRewardsInfo_ != null && playerRewardsInfo_.Count > 0) {
        output.WriteMessageArray(4, playerRewardsInfo_);
      }
    }
    
    /// <summary>
    /// Nothing is cached, so every read walks both lists again and the cost grows with their
    /// length.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      // A negative int32 is encoded as a 10-byte varint, so for example a value of -1 makes this
      // field take 11 bytes including its tag.
      size += pb::CodedOutputStream.ComputeInt32Size(1, periodStartTime_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, collectedValue_);
      // Each element adds its tag, its varint length prefix and its own serialized size. An empty
      // list adds 0, which matches WriteTo skipping it.
      if (rewards_ != null) {
        foreach (global::Sh.ServerInteraction.ClanRewardContent.Types.SingleReward element in rewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      if (playerRewardsInfo_ != null) {
        foreach (global::Sh.ServerInteraction.ClanRewardContent.Types.PlayerRewardInfo element in playerRewardsInfo_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// List comparison is element by element and depends on order. When both sides hold the same
    /// collection object, as two instances sharing the cached empty list do, the loop is skipped.
    /// </summary>
    public override bool Equals(object obj) {
      ClanRewardContent other = obj as ClanRewardContent;
      if (other == null) return false;
      if (periodStartTime_ != other.periodStartTime_) return false;
      if (collectedValue_ != other.collectedValue_) return false;
      if (!object.ReferenceEquals(rewards_, other.rewards_)) {
        if (rewards_.Count != other.rewards_.Count) return false;
        for (int i = 0; i < rewards_.Count; i++) {
          if (!rewards_[i].Equals(other.rewards_[i])) return false;
        }
      }
      if (!object.ReferenceEquals(playerRewardsInfo_, other.playerRewardsInfo_)) {
        if (playerRewardsInfo_.Count != other.playerRewardsInfo_.Count) return false;
        for (int i = 0; i < playerRewardsInfo_.Count; i++) {
          if (!playerRewardsInfo_[i].Equals(other.playerRewardsInfo_[i])) return false;
        }
      }
      return true;
    }
    
    /// <summary>
    /// The scalars are always printed. The lists go through the PrintField overload that takes a
    /// collection.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("periodStartTime", true, periodStartTime_, writer);
      PrintField("collectedValue", true, collectedValue_, writer);
      PrintField("rewards", rewards_, writer);
      PrintField("playerRewardsInfo", playerRewardsInfo_, writer);
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      #region Messages
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class SingleReward : pb::GeneratedMessageLite<SingleReward> {
        /// <summary>
        /// Shared empty entry with id 0 and no reward or owner.
        /// </summary>
        private static readonly SingleReward defaultInstance = new SingleReward(0, null, null);
        
        private readonly int id_;
        private readonly global::Sh.Settings.Reward reward_;
        private readonly global::Sh.ServerInteraction.Character owner_;
        private SingleReward() { }
        
        /// <summary>
        /// reward and owner may be null; null stands for a field that is absent on the wire.
        /// </summary>
        public SingleReward(int _id, global::Sh.Settings.Reward _reward, global::Sh.ServerInteraction.Character _owner) {
          this.id_ = _id;
          this.reward_ = _reward;
          this.owner_ = _owner;
        }
        
        public SingleReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              case 8: {
                input.ReadInt32(out id_);
                break;
              }
              // 18 is field 2 with wire type 2 (2 << 3 | 2); 26 below is field 3 the same way.
              case 18: {
                reward_ = input.ReadMessage<global::Sh.Settings.Reward>(global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
                break;
              }
              case 26: {
                owner_ = input.ReadMessage<global::Sh.ServerInteraction.Character>(global::Sh.ServerInteraction.Character.DefaultInstance, extensionRegistry);
                break;
              }
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        
        static SingleReward() {
          object.ReferenceEquals(global::Sh.ServerInteraction.ClanResourceReward.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new SingleReward(input, extensionRegistry);
        }
        
        public static SingleReward DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override SingleReward DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int Id {
          get { return id_; }
        }
        
        public global::Sh.Settings.Reward Reward {
          get { return reward_; }
        }
        
        /// <summary>
        /// Only the owner has a presence check. Reward simply returns null when no reward was read
        /// or given.
        /// </summary>
        public bool HasOwner {
          get { return owner_ != null; }
        }
        
        public global::Sh.ServerInteraction.Character Owner {
          get { return owner_; }
        }
        
        /// <summary>
        /// id is always written. reward and owner are skipped when null, so parsing the output
        /// leaves them null again.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, id_);
          if (reward_ != null) {
            output.WriteMessage(2, reward_);
          }
          if (owner_ != null) {
            output.WriteMessage(3, owner_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
          // These null checks match the ones in WriteTo, so the computed size covers exactly the
          // bytes written.
          if (reward_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, reward_);
          }
          if (owner_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, owner_);
          }
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        public override bool Equals(object obj) {
          SingleReward other = obj as SingleReward;
          if (other == null) return false;
          if (id_ != other.id_) return false;
          // Null-aware comparison: two nulls are equal, one null against a value is unequal, and
          // otherwise the Reward's own Equals decides.
          if (reward_ == null ? other.reward_ != null : !reward_.Equals(other.reward_)) return false;
          if (owner_ == null ? other.owner_ != null : !owner_.Equals(other.owner_)) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("id", true, id_, writer);
          PrintField("reward", true, reward_, writer);
          // The owner is printed only when present, unlike reward, which is always passed with a
          // true flag.
          PrintField("owner", owner_ != null, owner_, writer);
        }
      }
      #endregion
      
      #region Messages
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class PlayerRewardInfo : pb::GeneratedMessageLite<PlayerRewardInfo> {
        /// <summary>
        /// Shared empty entry with no character, status READY_FOR_COLLECT and both counters 0.
        /// </summary>
        private static readonly PlayerRewardInfo defaultInstance = new PlayerRewardInfo(null, global::Sh.ServerInteraction.ClanMemberRewardStatus.READY_FOR_COLLECT, 0, 0);
        
        private readonly global::Sh.ServerInteraction.Character character_;
        /// <summary>
        /// The stream constructor assigns this field only on tag 16, so a message without that tag
        /// keeps READY_FOR_COLLECT from this initializer.
        /// </summary>
        private readonly global::Sh.ServerInteraction.ClanMemberRewardStatus rewardStatus_ = global::Sh.ServerInteraction.ClanMemberRewardStatus.READY_FOR_COLLECT;
        private readonly int activityResource_;
        private readonly int donations_;
        private PlayerRewardInfo() { }
        
        public PlayerRewardInfo(global::Sh.ServerInteraction.Character _character, global::Sh.ServerInteraction.ClanMemberRewardStatus _rewardStatus, int _activityResource, int _donations) {
          this.character_ = _character;
          this.rewardStatus_ = _rewardStatus;
          this.activityResource_ = _activityResource;
          this.donations_ = _donations;
        }
        
        public PlayerRewardInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              // 10 is field 1 with wire type 2 (1 << 3 | 2), an embedded Character message.
              case 10: {
                character_ = input.ReadMessage<global::Sh.ServerInteraction.Character>(global::Sh.ServerInteraction.Character.DefaultInstance, extensionRegistry);
                break;
              }
              case 16: {
                // The field is passed by ref and starts out as READY_FOR_COLLECT.
                input.ReadEnum<global::Sh.ServerInteraction.ClanMemberRewardStatus>(ref rewardStatus_);
                break;
              }
              // 24 and 32 are fields 3 and 4 with wire type 0 (3 << 3 and 4 << 3).
              case 24: {
                input.ReadInt32(out activityResource_);
                break;
              }
              case 32: {
                input.ReadInt32(out donations_);
                break;
              }
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        
        static PlayerRewardInfo() {
          object.ReferenceEquals(global::Sh.ServerInteraction.ClanResourceReward.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new PlayerRewardInfo(input, extensionRegistry);
        }
        
        public static PlayerRewardInfo DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override PlayerRewardInfo DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public global::Sh.ServerInteraction.Character Character {
          get { return character_; }
        }
        
        public global::Sh.ServerInteraction.ClanMemberRewardStatus RewardStatus {
          get { return rewardStatus_; }
        }
        
        public int ActivityResource {
          get { return activityResource_; }
        }
        
        public int Donations {
          get { return donations_; }
        }
        
        /// <summary>
        /// The character is written only when non-null. Status and both counters are always
        /// written, so a parsed copy gets explicit values even for zero or READY_FOR_COLLECT.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          if (character_ != null) {
            output.WriteMessage(1, character_);
          }
          output.WriteEnum(2, (int) rewardStatus_, rewardStatus_);
          output.WriteInt32(3, activityResource_);
          output.WriteInt32(4, donations_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          if (character_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, character_);
          }
          // Goes through the RewardStatus property, which returns the same value as rewardStatus_
          // used in WriteTo.
          size += pb::CodedOutputStream.ComputeEnumSize(2, (int) RewardStatus);
          size += pb::CodedOutputStream.ComputeInt32Size(3, activityResource_);
          size += pb::CodedOutputStream.ComputeInt32Size(4, donations_);
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// All four fields must match. The character comparison is null-aware in the same way as in
        /// SingleReward.
        /// </summary>
        public override bool Equals(object obj) {
          PlayerRewardInfo other = obj as PlayerRewardInfo;
          if (other == null) return false;
          if (character_ == null ? other.character_ != null : !character_.Equals(other.character_)) return false;
          if (rewardStatus_ != other.rewardStatus_) return false;
          if (activityResource_ != other.activityResource_) return false;
          if (donations_ != other.donations_) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("character", true, character_, writer);
          PrintField("rewardStatus", true, rewardStatus_, writer);
          PrintField("activityResource", true, activityResource_, writer);
          PrintField("donations", true, donations_, writer);
        }
      }
      #endregion
      
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
