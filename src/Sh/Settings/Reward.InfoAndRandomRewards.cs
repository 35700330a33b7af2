/*
 * Defines immutable protocol-buffer lite messages for reward settings: a pack reference by integer
 * id, a reward tied to a ranked place, a single wrapped reward, and a named set of random rewards
 * with a description and an icon. Each type is built either from values through its public
 * constructor or by parsing a coded input stream, and writes itself back with WriteTo using the
 * same field numbers. RandomRewardsInfo holds a list of RandomRewardInfo, while TopPlaceReward,
 * RewardInfo and RandomRewardInfo nest the Reward message and parse it through
 * Reward.DefaultInstance. Fields are readonly, so an instance does not change after construction,
 * and each type's shared DefaultInstance stands for its empty message.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  
  #region Messages
  /// <summary>
  /// Wraps one int32 pack id as field 1; the id is the only value that Equals, WriteTo and printing
  /// look at.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RewardPackRef : pb::GeneratedMessageLite<RewardPackRef> {
    /// <summary>
    /// Shared empty message with pack id 0, returned by DefaultInstance and DefaultInstanceForType.
    /// </summary>
    private static readonly RewardPackRef defaultInstance = new RewardPackRef(0);
    private readonly int packId_;

    // Forces loading of the proto file which message is located in.
    static RewardPackRef() { object.ReferenceEquals(global::Sh.Settings.Proto.Reward.Descriptor, null); }
    
    private RewardPackRef() { }
    
    public RewardPackRef(int _packId) {
      packId_ = _packId;
    }
    
    /// <summary>
    /// Factory that parses a fresh instance from the stream; none of the receiver's own fields are
    /// read.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RewardPackRef(input, extensionRegistry);
    }
    
    public static RewardPackRef DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RewardPackRef DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Constructors
    /// <summary>
    /// Reads tags until the stream ends or an end-group tag arrives. A tag packs field number and
    /// wire type as (field &lt;&lt; 3) | type, so 8 is field 1 as a varint: 1 &lt;&lt; 3 | 0. Tag 0
    /// throws, and any other unknown tag goes to ParseUnknownField rather than failing the parse.
    /// </summary>
    public RewardPackRef(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      while (true) {
        uint tag;
        if (input.ReadTag(out tag)) {
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group inside an outer message,
              // so parsing stops here and leaves the rest of the stream to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 8: {
              // A second occurrence of field 1 overwrites the first, since each read assigns
              // packId_ again.
              input.ReadInt32(out packId_);
              break;
            }
          }
        } else {
          // ReadTag returned false, meaning the input has no more tags.
          input.CheckLastTagZero();
          break;
        }
      }
    }
    #endregion
    
    
    #region Accessors
    public int PackId {
      get { return packId_; }
    }
    #endregion
    
    
    /// <summary>
    /// Field 1 is written unconditionally, so even a pack id of 0 takes two bytes: tag 8 and a
    /// varint 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, packId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    #region Utility methods
    /// <summary>
    /// Must stay in step with WriteTo. Example: id 5 costs one tag byte plus one varint byte, 2 in
    /// total; a negative id is sign-extended to a 10-byte varint, making 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, packId_);
      return size;
    }
    
    #endregion
    
    #region Equals and hashCode
    /// <summary>
    /// Returns 0 for every instance; this stays consistent with Equals, since equal messages get
    /// equal hashes, but all instances share one bucket in a hash set or dictionary.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Value equality on pack id alone; null or another type gives false.
    /// </summary>
    public override bool Equals(object obj) {
      var t = obj as RewardPackRef;
      if(t == null) return false;
      if (packId_ != t.packId_) {
        return false;
      }
      return true;
    }
    
    #endregion
    
    /// <summary>
    /// Emits the field under the wire name packId rather than the C# property name.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("packId", true, packId_, writer);
    }
  }

  /// <summary>
  /// Pairs a place number in field 1 with a list of Reward messages in field 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TopPlaceReward : pb::GeneratedMessageLite<TopPlaceReward> {
    private static readonly TopPlaceReward defaultInstance = new TopPlaceReward(0, null);
    private readonly int place_;
    /// <summary>
    /// Constructors substitute the collection from ReadOnlyCollectionsCache when no list is given,
    /// or none was read by end of stream, because RewardsNullOrEmpty and Equals read Count with no
    /// null check.
    /// </summary>
    private readonly sco::ReadOnlyCollection<Reward> rewards_;

    // Forces loading of the proto file which message is located in.
    static TopPlaceReward() { object.ReferenceEquals(global::Sh.Settings.Proto.Reward.Descriptor, null); }
    
    private TopPlaceReward() {
      rewards_ = pb::ReadOnlyCollectionsCache.Get<Reward>();
    }
    
    public TopPlaceReward(int _place, 
        scg::IList<Reward> _rewards) {
      place_ = _place;
      // ReadOnlyCollection wraps a non-null list without copying it, so later changes the caller
      // makes to _rewards show through RewardsList.
      rewards_ =  _rewards == null ? pb::ReadOnlyCollectionsCache.Get<Reward>() : new sco::ReadOnlyCollection<Reward>(_rewards);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TopPlaceReward(input, extensionRegistry);
    }
    
    public static TopPlaceReward DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TopPlaceReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Constructors
    public TopPlaceReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      while (true) {
        uint tag;
        if (input.ReadTag(out tag)) {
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
            // Tag 8 is field 1 as a varint (1 << 3 | 0); tag 18 is field 2 length-delimited (2 <<
            // 3 | 2).
            case 8: {
              input.ReadInt32(out place_);
              break;
            }
            case 18: {
              // Each element is parsed against Reward.DefaultInstance, and the result replaces
              // whatever rewards_ held before.
              rewards_ = input.ReadMessageArray<Reward>(tag, Reward.DefaultInstance, extensionRegistry);
              break;
            }
          }
        } else {
          // A stream with no field 2 leaves rewards_ null up to here; this fills it in before the
          // loop ends.
          if (rewards_ == null)
            rewards_ = pb::ReadOnlyCollectionsCache.Get<Reward>();
          input.CheckLastTagZero();
          break;
        }
      }
    }
    #endregion
    
    
    #region Accessors
    public int Place {
      get { return place_; }
    }
    
    /// <summary>
    /// True when the list has no entries; it reads Count directly.
    /// </summary>
    public bool RewardsNullOrEmpty {
      get { return rewards_.Count == 0; }
    }

    
    public sco::ReadOnlyCollection<Reward> RewardsList {
      get { return rewards_; }
    }
    
    #endregion
    
    
    /// <summary>
    /// Place is always written; rewards go out as one length-delimited field-2 entry per Reward,
    /// and only when the list is non-empty.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, place_);
      if (rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray(2, rewards_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    #region Utility methods
    /// <summary>
    /// Example: place 3 with two rewards whose bodies are 4 and 6 bytes gives 2 + (1 + 1 + 4) + (1
    /// + 1 + 6) = 16 bytes: tag and varint for the place, then a tag, a length byte and the body
    /// per reward.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, place_);
      if (rewards_ != null) {
        foreach(Reward reward in rewards_)
          size += pb::CodedOutputStream.ComputeMessageSize(2, reward);
      }
      return size;
    }
    
    #endregion
    
    #region Equals and hashCode
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      var t = obj as TopPlaceReward;
      if(t == null) return false;
      if (place_ != t.place_) {
        return false;
      }
      // The same reference skips the element loop; otherwise the lists must match in length and
      // then element by element through Reward.Equals, so order matters: [a, b] and [b, a] differ.
      if (rewards_ != t.rewards_) {
        if (rewards_.Count != t.rewards_.Count) {
          return false;
        }
        for (int i = 0; i < rewards_.Count; i++) {
          if (!rewards_[i].Equals(t.rewards_[i])) {
            return false;
          }
        }
      }
      return true;
    }
    
    #endregion
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("place", true, place_, writer);
      PrintField("rewards", rewards_, writer);
    }
  }

  /// <summary>
  /// Wraps one optional Reward as field 1; a null reward means the field is absent.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RewardInfo : pb::GeneratedMessageLite<RewardInfo> {
    private static readonly RewardInfo defaultInstance = new RewardInfo(null);
    private readonly Reward reward_;

    // Forces loading of the proto file which message is located in.
    static RewardInfo() { object.ReferenceEquals(global::Sh.Settings.Proto.Reward.Descriptor, null); }
    
    private RewardInfo() { }
    
    public RewardInfo(Reward _reward) {
      reward_ = _reward;
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RewardInfo(input, extensionRegistry);
    }
    
    public static RewardInfo DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RewardInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Constructors
    public RewardInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      while (true) {
        uint tag;
        if (input.ReadTag(out tag)) {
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
            // Tag 10 is field 1 length-delimited (1 << 3 | 2), the embedded Reward message.
            case 10: {
              reward_ = input.ReadMessage(global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
              break;
            }
          }
        } else {
          input.CheckLastTagZero();
          break;
        }
      }
    }
    #endregion
    
    
    #region Accessors
    public global::Sh.Settings.Reward Reward {
      get { return reward_; }
    }
    #endregion
    
    
    /// <summary>
    /// Field 1 is skipped entirely when reward_ is null, so DefaultInstance serializes to zero
    /// bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (reward_ != null) {
        output.WriteMessage(1, Reward);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    #region Utility methods
    private int CalcSerializedSize() {
      int size = 0;
      if (reward_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Reward);
      }
      return size;
    }
    
    #endregion
    
    #region Equals and hashCode
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      var t = obj as RewardInfo;
      if(t == null) return false;
      // Two null rewards are equal and a null on this side only is unequal; otherwise
      // Reward.Equals decides, including the case where the other side is null.
      if ((reward_ == null && t.reward_ != null) || (reward_ != null && !reward_.Equals(t.reward_))) {
        return false;
      }
      return true;
    }
    
    #endregion
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("reward", true, reward_, writer);
    }
  }

  /// <summary>
  /// Named group of random rewards: the list is field 1, then name, description and icon as string
  /// fields 2, 3 and 4.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RandomRewardsInfo : pb::GeneratedMessageLite<RandomRewardsInfo> {
    private static readonly RandomRewardsInfo defaultInstance = new RandomRewardsInfo(null, null, null, null);
    private readonly sco::ReadOnlyCollection<RandomRewardInfo> rewards_;
    private readonly string name_;
    private readonly string description_;
    private readonly string icon_;

    // Forces loading of the proto file which message is located in.
    static RandomRewardsInfo() { object.ReferenceEquals(global::Sh.Settings.Proto.Reward.Descriptor, null); }
    
    private RandomRewardsInfo() {
      rewards_ = pb::ReadOnlyCollectionsCache.Get<RandomRewardInfo>();
    }
    
    /// <summary>
    /// Parameter order is name, description, icon, rewards, unlike the field-number order, where
    /// rewards come first.
    /// </summary>
    public RandomRewardsInfo(
       string _name,
       string _description,
       string _icon,
        scg::IList<RandomRewardInfo> _rewards) {
      rewards_ =  _rewards == null ? pb::ReadOnlyCollectionsCache.Get<RandomRewardInfo>() : new sco::ReadOnlyCollection<RandomRewardInfo>(_rewards);
      name_ = _name;
      description_ = _description;
      icon_ = _icon;
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RandomRewardsInfo(input, extensionRegistry);
    }
    
    public static RandomRewardsInfo DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RandomRewardsInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Constructors
    public RandomRewardsInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      while (true) {
        uint tag;
        if (input.ReadTag(out tag)) {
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
            // Tags 10, 18, 26 and 34 are fields 1 to 4, each length-delimited: (n << 3) | 2, for
            // example 4 << 3 | 2 = 34.
            case 10: {
              rewards_ = input.ReadMessageArray<RandomRewardInfo>(tag, RandomRewardInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 18: {
              input.ReadString(out name_);
              break;
            }
            case 26: {
              input.ReadString(out description_);
              break;
            }
            case 34: {
              input.ReadString(out icon_);
              break;
            }
          }
        } else {
          // Without any field 1 in the stream, rewards_ is still null here; this fills it so
          // RewardsNullOrEmpty can read Count.
          if (rewards_ == null)
            rewards_ = pb::ReadOnlyCollectionsCache.Get<RandomRewardInfo>();
          input.CheckLastTagZero();
          break;
        }
      }
    }
    #endregion
    
    
    #region Accessors
    public bool RewardsNullOrEmpty {
      get { return rewards_.Count == 0; }
    }

    
    public sco::ReadOnlyCollection<RandomRewardInfo> RewardsList {
      get { return rewards_; }
    }
    

    
    public string Name {
      get { return name_; }
    }
    

    
    public string Description {
      get { return description_; }
    }
    

    
    public string Icon {
      get { return icon_; }
    }
    #endregion
    
    
    /// <summary>
    /// The three strings go out whether or not they were set, after the reward list; the list
    /// itself is skipped when empty.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray(1, rewards_);
      }
      output.WriteString(2, name_);
      output.WriteString(3, description_);
      output.WriteString(4, icon_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    #region Utility methods
    /// <summary>
    /// Example: one reward with a 5-byte body, name "ab", and empty description and icon give (1 +
    /// 1 + 5) + (1 + 1 + 2) + (1 + 1) + (1 + 1) = 15 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (rewards_ != null) {
        foreach(RandomRewardInfo reward in rewards_)
          size += pb::CodedOutputStream.ComputeMessageSize(1, reward);
      }
      size += pb::CodedOutputStream.ComputeStringSize(2, name_);
      size += pb::CodedOutputStream.ComputeStringSize(3, description_);
      size += pb::CodedOutputStream.ComputeStringSize(4, icon_);
      return size;
    }
    
    #endregion
    
    #region Equals and hashCode
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      var t = obj as RandomRewardsInfo;
      if(t == null) return false;
      // Same list check as TopPlaceReward: length first, then each RandomRewardInfo in order.
      if (rewards_ != t.rewards_) {
        if (rewards_.Count != t.rewards_.Count) {
          return false;
        }
        for (int i = 0; i < rewards_.Count; i++) {
          if (!rewards_[i].Equals(t.rewards_[i])) {
            return false;
          }
        }
      }
      // String != compares content, so separately parsed equal names match, and null matches only
      // null.
      if (name_ != t.name_) {
        return false;
      }
      if (description_ != t.description_) {
        return false;
      }
      if (icon_ != t.icon_) {
        return false;
      }
      return true;
    }
    
    #endregion
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("rewards", rewards_, writer);
      PrintField("name", true, name_, writer);
      PrintField("description", true, description_, writer);
      PrintField("icon", true, icon_, writer);
    }
  }

  /// <summary>
  /// One optional nested Reward in field 1; this is the element type of the RandomRewardsInfo list.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RandomRewardInfo : pb::GeneratedMessageLite<RandomRewardInfo> {
    private static readonly RandomRewardInfo defaultInstance = new RandomRewardInfo(null);
    private readonly Reward reward_;

    // Forces loading of the proto file which message is located in.
    static RandomRewardInfo() { object.ReferenceEquals(global::Sh.Settings.Proto.Reward.Descriptor, null); }
    
    private RandomRewardInfo() { }
    
    public RandomRewardInfo(Reward _reward) {
      reward_ = _reward;
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RandomRewardInfo(input, extensionRegistry);
    }
    
    public static RandomRewardInfo DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RandomRewardInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Constructors
    public RandomRewardInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      while (true) {
        uint tag;
        if (input.ReadTag(out tag)) {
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
            case 10: {
              // Parsed against Reward.DefaultInstance; a repeated field 1 replaces the earlier
              // value.
              reward_ = input.ReadMessage(global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
              break;
            }
          }
        } else {
          input.CheckLastTagZero();
          break;
        }
      }
    }
    #endregion
    
    
    #region Accessors
    public global::Sh.Settings.Reward Reward {
      get { return reward_; }
    }
    #endregion
    
    
    /// <summary>
    /// Nothing is written for a null reward, matching CalcSerializedSize, which counts zero bytes
    /// then.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (reward_ != null) {
        output.WriteMessage(1, Reward);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    #region Utility methods
    private int CalcSerializedSize() {
      int size = 0;
      if (reward_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Reward);
      }
      return size;
    }
    
    #endregion
    
    #region Equals and hashCode
    /// <summary>
    /// Constant 0, as in the other messages here: consistent with Equals, at the cost of one shared
    /// hash bucket.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Null on both sides is equal; otherwise the null-or-Reward.Equals rule is the same as in
    /// RewardInfo.
    /// </summary>
    public override bool Equals(object obj) {
      var t = obj as RandomRewardInfo;
      if(t == null) return false;
      if ((reward_ == null && t.reward_ != null) || (reward_ != null && !reward_.Equals(t.reward_))) {
        return false;
      }
      return true;
    }
    
    #endregion
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("reward", true, reward_, writer);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
