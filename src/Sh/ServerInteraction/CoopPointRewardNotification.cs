/*
 * Immutable lite protobuf message that carries a point id, a list of rewards and a list of bonus
 * battle rewards. It is built either from plain values or by reading a coded input stream tag by
 * tag. It is read back through getters and written out again by WriteTo, which uses the same field
 * numbers 1–3 that the parser matches. Every constructor leaves both lists non-null, so the
 * Count-based members can rely on that.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopPointRewardNotification : Google.ProtocolBuffers.GeneratedMessageLite<CoopPointRewardNotification> {
    /// <summary>
    /// Created in the static constructor with id 0 and two empty lists; DefaultInstance hands out
    /// this one shared object.
    /// </summary>
    private static readonly CoopPointRewardNotification defaultInstance;
      public const int ExtFieldNumber = 43;
      public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, Sh.ServerInteraction.CoopPointRewardNotification> Ext;
    private CoopPointRewardNotification() {
      rewards_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      bonusRewards_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BonusBattleRewards>();
    }
    
    #region Constructors
    /// <summary>
    /// Null arguments become the shared empty collection. Non-null lists are wrapped in a
    /// ReadOnlyCollection rather than copied, so later changes to the caller's list show through
    /// this message.
    /// </summary>
    public CoopPointRewardNotification(int _pointId, global::System.Collections.Generic.IList<global::Sh.Settings.Reward> _rewards, global::System.Collections.Generic.IList<global::Sh.ServerInteraction.BonusBattleRewards> _bonusRewards) {
      this.pointId_ = _pointId;
      this.rewards_ = _rewards == null ? global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
      this.bonusRewards_ = _bonusRewards == null ? global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BonusBattleRewards>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.BonusBattleRewards>(_bonusRewards);
    }
    public CoopPointRewardNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Reads tags until ReadTag returns false at the end of input; each tag combines a field
      // number with a wire type.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Tag 0 never occurs in valid protobuf data, so the input is rejected.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message early when it is embedded as a group; the check
            // runs before the tag could be treated as an unknown field.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags not matched by any case, including extension fields, are handed to
            // ParseUnknownField.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag = field number << 3 | wire type: 8 = field 1 as a varint, 18 = (2 << 3) | 2 for
          // field 2 length-delimited, 26 = (3 << 3) | 2 for field 3.
          case 8: {
            input.ReadInt32(out pointId_);
            break;
          }
          case 18: {
            rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            bonusRewards_ = input.ReadMessageArray<global::Sh.ServerInteraction.BonusBattleRewards>(tag, global::Sh.ServerInteraction.BonusBattleRewards.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Restores the non-null invariant for lists that were absent from the input, so
      // RewardsNullOrEmpty and Equals do not dereference null.
      if (rewards_ == null) {
        rewards_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      if (bonusRewards_ == null) {
        bonusRewards_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BonusBattleRewards>();
      }
      input.CheckLastTagZero();
    }
    #endregion
    static CoopPointRewardNotification() {
      defaultInstance = new CoopPointRewardNotification(0, (global::System.Collections.Generic.IList<Sh.Settings.Reward>) null, (global::System.Collections.Generic.IList<global::Sh.ServerInteraction.BonusBattleRewards>) null);
      object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
    }
    
    public override pb::IMessageLite Create (pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopPointRewardNotification(input, extensionRegistry);
    }

    public static CoopPointRewardNotification DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override CoopPointRewardNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private int pointId_;
    public int PointId {
      get { return pointId_; }
    }
    
    private pbc::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
    /// <summary>
    /// Checks only Count; it relies on the constructors never leaving rewards_ null.
    /// </summary>
    public bool RewardsNullOrEmpty {
      get { return rewards_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }
    
    private pbc::ReadOnlyCollection<global::Sh.ServerInteraction.BonusBattleRewards> bonusRewards_;
    public bool BonusRewardsNullOrEmpty {
      get { return bonusRewards_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.BonusBattleRewards> BonusRewardsList {
      get { return bonusRewards_; }
    }
    /// <summary>
    /// pointId is always written, even when it is 0, while each list is written only when it has
    /// elements.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, pointId_);
      if (rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.Reward>(2, rewards_);
      }
      if (bonusRewards_ != null && bonusRewards_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.BonusBattleRewards>(3, bonusRewards_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Sums tag plus encoded value for each field; for example, pointId 5 gives a 1-byte tag and a
    /// 1-byte varint, so 2 bytes. Each list element adds its own tag and length-prefixed message
    /// size.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, pointId_);
      if (rewards_ != null) {
        foreach (global::Sh.Settings.Reward element in rewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (bonusRewards_ != null) {
        foreach (global::Sh.ServerInteraction.BonusBattleRewards element in bonusRewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Compares the id first, then the lists element by element; when both messages share the same
    /// list instance, that list's comparison is skipped.
    /// </summary>
    public override bool Equals(object obj) {
      CoopPointRewardNotification other = obj as CoopPointRewardNotification;
      if (other == null) return false;
      if (pointId_ != other.pointId_) return false;
      if (rewards_ != other.rewards_) {
        if (rewards_.Count != other.rewards_.Count) return false;
        for (int ix = 0; ix < rewards_.Count; ix++)
          if (!rewards_[ix].Equals(other.rewards_[ix])) return false;
      }
      if (bonusRewards_ != other.bonusRewards_) {
        if (bonusRewards_.Count != other.bonusRewards_.Count) return false;
        for (int ix = 0; ix < bonusRewards_.Count; ix++)
          if (!bonusRewards_[ix].Equals(other.bonusRewards_[ix])) return false;
      }
      return true;
    }

    /// <summary>
    /// Prints the id and both lists under their protobuf field names.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("pointId", true, pointId_, writer);
      PrintField("rewards", rewards_, writer);
      PrintField("bonusRewards", bonusRewards_, writer);
    }
  }
  
}
