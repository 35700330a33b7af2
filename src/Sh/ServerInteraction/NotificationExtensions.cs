// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  /// <summary>
  /// Tells that a good bought for real money was delivered; the client reads no field of it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class RealShopGoodPurchasedNotification : pb::GeneratedMessageLite<RealShopGoodPurchasedNotification> {
    /// <summary>
    /// The message has no fields, and Equals returns true for any two instances of this type.
    /// </summary>
    private static readonly RealShopGoodPurchasedNotification defaultInstance = new RealShopGoodPurchasedNotification();



    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public RealShopGoodPurchasedNotification() {
    }

    /// <summary>
    /// No field tags are recognised here, so every non-zero, non-end-group tag goes to
    /// ParseUnknownField.
    /// </summary>
    public RealShopGoodPurchasedNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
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
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// This is extension field 18 of Notification. Ext is not assigned anywhere in this class.
    /// </summary>
    public const int ExtFieldNumber = 18;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.RealShopGoodPurchasedNotification> Ext;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RealShopGoodPurchasedNotification(input, extensionRegistry);
    }

    public static RealShopGoodPurchasedNotification DefaultInstance {
      get { return defaultInstance; }
    }

    public override RealShopGoodPurchasedNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
    }

    /// <summary>
    /// The size is zero, which matches WriteTo writing nothing.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = 0;
        return size;
      }
    }

    /// <summary>
    /// A constant hash agrees with Equals, which treats all instances alike.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      RealShopGoodPurchasedNotification other = obj as RealShopGoodPurchasedNotification;
      // There are no fields to compare, so any non-null instance of this type counts as equal.
      if (other == null) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
    }
  }

  /// <summary>
  /// Greets a player who came back: the player-back group of the settings whose letter is shown,
  /// and the rewards it gives.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PlayerBackNotification : pb::GeneratedMessageLite<PlayerBackNotification> {
    /// <summary>
    /// The default is group id 0 with the shared empty reward collection.
    /// </summary>
    private static readonly PlayerBackNotification defaultInstance = new PlayerBackNotification(0, null);

    private int groupId_;
    private sco::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;

    /// <summary>
    /// A null list becomes the shared empty collection.
    /// </summary>
    public PlayerBackNotification(int _groupId, scg::IList<global::Sh.Settings.Reward> _rewards) {
      groupId_ = _groupId;
      // The caller's list is wrapped, not copied. A ReadOnlyCollection reads through to the list
      // it wraps, so later changes to _rewards show up here.
      rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new sco::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
    }

    public PlayerBackNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      // This is set before the loop so that a stream without field 2 leaves an empty list rather
      // than null. WriteTo, SerializedSize and GetHashCode read the list without a null check.
      rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      uint tag;
      while (input.ReadTag(out tag)) {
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
          // Tag 8 is (1 << 3) | 0: field 1, the group id, as a varint.
          case 8: {
            input.ReadInt32(out groupId_);
            break;
          }
          // Tag 18 is (2 << 3) | 2: field 2, the rewards, as length-delimited messages.
          case 18: {
            rewards_ = input.ReadMessageArray(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// This is extension field 19 of Notification.
    /// </summary>
    public const int ExtFieldNumber = 19;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.PlayerBackNotification> Ext;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PlayerBackNotification(input, extensionRegistry);
    }

    public static PlayerBackNotification DefaultInstance {
      get { return defaultInstance; }
    }

    public override PlayerBackNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int GroupId {
      get { return groupId_; }
    }

    public sco::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The group id is written even when it is 0. Rewards are written only when the list has
      // entries, so an empty list adds no bytes.
      output.WriteInt32(1, groupId_);
      if (rewards_.Count > 0) {
        output.WriteMessageArray(2, rewards_);
      }
    }

    public override int SerializedSize {
      get {
        // This mirrors WriteTo: the group id always, plus one tagged message per reward. With no
        // rewards the loop adds nothing, matching the skipped write.
        int size = pb::CodedOutputStream.ComputeInt32Size(1, groupId_);
        foreach (global::Sh.Settings.Reward element in rewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
        return size;
      }
    }

    public override int GetHashCode() {
      // Equal messages share the group id and reward count, so this hash agrees with Equals. For
      // example, group 3 with two rewards hashes to 3 ^ 2 = 1, since an int hashes to itself.
      return groupId_.GetHashCode() ^ rewards_.Count;
    }

    public override bool Equals(object obj) {
      PlayerBackNotification other = obj as PlayerBackNotification;
      // Rewards are compared in order using each Reward's Equals, so the same rewards in another
      // order make the messages differ.
      return other != null && groupId_ == other.groupId_ && global::System.Linq.Enumerable.SequenceEqual(rewards_, other.rewards_);
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("groupId", true, groupId_, writer);
      PrintField("rewards", rewards_, writer);
    }
  }

  /// <summary>
  /// A tourney entry was cancelled; the details say what is refunded.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CancelTourneySuccessNotification : pb::GeneratedMessageLite<CancelTourneySuccessNotification> {
    /// <summary>
    /// The default has no participation details.
    /// </summary>
    private static readonly CancelTourneySuccessNotification defaultInstance = new CancelTourneySuccessNotification(null);

    private readonly global::Sh.ServerInteraction.TourneyParticipationDetails participationDetails_;

    private CancelTourneySuccessNotification() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public CancelTourneySuccessNotification(global::Sh.ServerInteraction.TourneyParticipationDetails _participationDetails = null) {
      // Absence is kept as a null reference. There is no Has flag, so WriteTo and Equals test for
      // null directly.
      participationDetails_ = _participationDetails;
    }

    public CancelTourneySuccessNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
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
          // Tag 10 is (1 << 3) | 2: field 1 as an embedded message.
          case 10: {
            participationDetails_ = input.ReadMessage<global::Sh.ServerInteraction.TourneyParticipationDetails>(global::Sh.ServerInteraction.TourneyParticipationDetails.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// This is extension field 20 of Notification.
    /// </summary>
    public const int ExtFieldNumber = 20;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.CancelTourneySuccessNotification> Ext;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CancelTourneySuccessNotification(input, extensionRegistry);
    }

    public static CancelTourneySuccessNotification DefaultInstance {
      get { return defaultInstance; }
    }

    public override CancelTourneySuccessNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int ParticipationDetailsFieldNumber = 1;
    /// <summary>
    /// This is null when the stream carried no field 1 or the constructor got null, so callers
    /// check before use.
    /// </summary>
    public global::Sh.ServerInteraction.TourneyParticipationDetails ParticipationDetails {
      get { return participationDetails_; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      if (participationDetails_ != null) {
        output.WriteMessage(1, participationDetails_);
      }
    }

    public override int SerializedSize {
      get {
        int size = 0;
        size += pb::CodedOutputStream.ComputeMessageSize(1, participationDetails_);
        return size;
      }
    }

    public override int GetHashCode() {
      // A constant hash agrees with Equals, which still tells instances apart by their details.
      return 0;
    }

    public override bool Equals(object obj) {
      CancelTourneySuccessNotification other = obj as CancelTourneySuccessNotification;
      if (other == null) return false;
      // object.Equals is true when both sides are null, false when only one is, and otherwise uses
      // the details' own Equals.
      if (!object.Equals(participationDetails_, other.participationDetails_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("participationDetails", true, participationDetails_, writer);
    }
  }

  /// <summary>
  /// Rewards for a finished tourney: the place taken, the rewards, festival rewards, a special chest and hero rewards.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TourneyRewardsNotification : pb::GeneratedMessageLite<TourneyRewardsNotification> {
    /// <summary>
    /// The default is place 0, three empty lists and no special chest.
    /// </summary>
    private static readonly TourneyRewardsNotification defaultInstance = new TourneyRewardsNotification(0, null, null, null, null);

    private readonly int place_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.FestivalRewards> festivalRewards_;
    /// <summary>
    /// Both constructors keep this in step with specialChestReward_. It becomes true when a
    /// non-null chest is given or field 4 is read.
    /// </summary>
    private readonly bool hasSpecialChestReward;
    private readonly global::Sh.Settings.Reward specialChestReward_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Reward> heroRewards_;

    private TourneyRewardsNotification() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public TourneyRewardsNotification(int _place, scg::IList<global::Sh.Settings.Reward> _rewards = null, scg::IList<global::Sh.ServerInteraction.FestivalRewards> _festivalRewards = null, global::Sh.Settings.Reward _specialChestReward = null, scg::IList<global::Sh.Settings.Reward> _heroRewards = null) {
      place_ = _place;
      // Each caller list is wrapped, not copied, and a null list becomes the shared empty
      // collection.
      rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new sco::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
      festivalRewards_ = _festivalRewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalRewards>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.FestivalRewards>(_festivalRewards);
      specialChestReward_ = _specialChestReward;
      // The flag follows the reference, so passing null is the way to say there is no chest.
      hasSpecialChestReward = _specialChestReward != null;
      heroRewards_ = _heroRewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new sco::ReadOnlyCollection<global::Sh.Settings.Reward>(_heroRewards);
    }

    public TourneyRewardsNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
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
          // Tags are (field << 3) | wire type. Tag 8 is place as a varint, and 18, 26, 34 and 42
          // are fields 2 to 5, all length-delimited messages.
          case 8: {
            input.ReadInt32(out place_);
            break;
          }
          case 18: {
            rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            festivalRewards_ = input.ReadMessageArray<global::Sh.ServerInteraction.FestivalRewards>(tag, global::Sh.ServerInteraction.FestivalRewards.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            // A second field 4 in the stream replaces the first chest, and the flag stays true.
            specialChestReward_ = input.ReadMessage<global::Sh.Settings.Reward>(global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            hasSpecialChestReward = true;
            break;
          }
          case 42: {
            heroRewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // A list field missing from the stream is still null after the loop. Here it gets the shared
      // empty collection so that the Count properties, WriteTo, SerializedSize and Equals can read
      // it.
      if (rewards_ == null) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      if (festivalRewards_ == null) {
        festivalRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalRewards>();
      }
      if (heroRewards_ == null) {
        heroRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// This is extension field 21 of Notification.
    /// </summary>
    public const int ExtFieldNumber = 21;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.TourneyRewardsNotification> Ext;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TourneyRewardsNotification(input, extensionRegistry);
    }

    public static TourneyRewardsNotification DefaultInstance {
      get { return defaultInstance; }
    }

    public override TourneyRewardsNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int PlaceFieldNumber = 1;
    public int Place {
      get { return place_; }
    }

    public const int RewardsFieldNumber = 2;
    public sco::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }
    public int RewardsCount {
      get { return rewards_.Count; }
    }
    public bool RewardsNullOrEmpty {
      // This tests only for zero entries; the list itself is not null-checked.
      get { return rewards_.Count == 0; }
    }

    public const int FestivalRewardsFieldNumber = 3;
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.FestivalRewards> FestivalRewardsList {
      get { return festivalRewards_; }
    }
    public int FestivalRewardsCount {
      get { return festivalRewards_.Count; }
    }
    public bool FestivalRewardsNullOrEmpty {
      get { return festivalRewards_.Count == 0; }
    }

    public const int SpecialChestRewardFieldNumber = 4;
    /// <summary>
    /// Test this before reading SpecialChestReward, which is null when the chest is absent.
    /// </summary>
    public bool HasSpecialChestReward {
      get { return hasSpecialChestReward; }
    }
    public global::Sh.Settings.Reward SpecialChestReward {
      get { return specialChestReward_; }
    }

    public const int HeroRewardsFieldNumber = 5;
    public sco::ReadOnlyCollection<global::Sh.Settings.Reward> HeroRewardsList {
      get { return heroRewards_; }
    }
    public int HeroRewardsCount {
      get { return heroRewards_.Count; }
    }
    public bool HeroRewardsNullOrEmpty {
      get { return heroRewards_.Count == 0; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Place is written even when 0. Empty lists and a null chest add nothing to the output.
      output.WriteInt32(1, place_);
      if (rewards_.Count > 0) {
        output.WriteMessageArray(2, rewards_);
      }
      if (festivalRewards_.Count > 0) {
        output.WriteMessageArray(3, festivalRewards_);
      }
      if (specialChestReward_ != null) {
        output.WriteMessage(4, specialChestReward_);
      }
      if (heroRewards_.Count > 0) {
        output.WriteMessageArray(5, heroRewards_);
      }
    }

    public override int SerializedSize {
      get {
        int size = 0;
        // This follows the same order as WriteTo: place first, then one tagged message for each
        // entry of each list.
        size += pb::CodedOutputStream.ComputeInt32Size(1, place_);
        foreach (global::Sh.Settings.Reward element in rewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
        foreach (global::Sh.ServerInteraction.FestivalRewards element in festivalRewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
        size += pb::CodedOutputStream.ComputeMessageSize(4, specialChestReward_);
        foreach (global::Sh.Settings.Reward element in heroRewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
        return size;
      }
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      TourneyRewardsNotification other = obj as TourneyRewardsNotification;
      if (other == null) return false;
      // object.Equals boxes both ints and compares their values.
      if (!object.Equals(place_, other.place_)) return false;
      // Each list must match in length and then element by element, in order.
      if (rewards_.Count != other.rewards_.Count) return false;
      for (int i = 0; i < rewards_.Count; i++) {
        if (!object.Equals(rewards_[i], other.rewards_[i])) return false;
      }
      if (festivalRewards_.Count != other.festivalRewards_.Count) return false;
      for (int i = 0; i < festivalRewards_.Count; i++) {
        if (!object.Equals(festivalRewards_[i], other.festivalRewards_[i])) return false;
      }
      // A chest that is null on both sides counts as equal; the Has flag follows the reference, so
      // it needs no separate check.
      if (!object.Equals(specialChestReward_, other.specialChestReward_)) return false;
      if (heroRewards_.Count != other.heroRewards_.Count) return false;
      for (int i = 0; i < heroRewards_.Count; i++) {
        if (!object.Equals(heroRewards_[i], other.heroRewards_[i])) return false;
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("place", true, place_, writer);
      PrintField("rewards", rewards_, writer);
      PrintField("festivalRewards", festivalRewards_, writer);
      PrintField("specialChestReward", true, specialChestReward_, writer);
      PrintField("heroRewards", heroRewards_, writer);
    }
  }
}
