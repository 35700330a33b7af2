/*
 * Defines three immutable protocol buffer messages: LevelReward pairs a level with a list of
 * Reward messages, AchievementEntry holds an id, level, progress and a list of LevelReward, and
 * LeaderboardCounter pairs an enum kind with an integer. Each message is built either from field
 * values or by reading a coded input stream tag by tag, and WriteTo writes it back with the same
 * field numbers. Nested lists are parsed through the element type's DefaultInstance and sized and
 * written through that element's own serialization. Static constructors build each default
 * instance and read the Achievement descriptor before a type is first used. Equals compares every
 * field and compares lists element by element in order.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LevelReward : pb::GeneratedMessageLite<LevelReward> {
    private static readonly LevelReward defaultInstance;
    private readonly int level_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
    private LevelReward() {
      rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
    }
    /// <summary>
    /// A null list becomes the shared empty cached collection. A non-null list is wrapped, not
    /// copied, so later changes to the caller's list show through RewardsList.
    /// </summary>
    public LevelReward(int _level, scg::IList<global::Sh.Settings.Reward> _rewards) {
      level_ = _level;
      rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
    }
    /// <summary>
    /// Each tag is the field number shifted left three bits, combined with the wire type. 8 is
    /// field 1 as a varint (1&lt;&lt;3|0), and 18 is field 2 as length-delimited (2&lt;&lt;3|2).
    /// Unrecognised tags go to ParseUnknownField.
    /// </summary>
    public LevelReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
          case 0: {
            // A zero tag is never a valid field key, so parsing stops with an exception.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes an enclosing group. The loop returns before the empty-list
            // fallback below, so in that case rewards_ stays null unless field 2 was read.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // If field 1 appears more than once, the last value read is kept.
            input.ReadInt32(out level_);
            break;
          }
          case 18: {
            rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // When field 2 never appeared, rewards_ is still null here. It is set to an empty collection
      // so that RewardsNullOrEmpty and RewardsList, which read the field without null checks, do
      // not fail.
      if (rewards_ == null) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      input.CheckLastTagZero();
    }
    static LevelReward() {
      defaultInstance = new LevelReward(0, null);
      // Reads the Descriptor property and discards the comparison, so its only effect is whatever
      // reading that property triggers.
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Achievement.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new LevelReward(input, extensionRegistry);
    }
    public static LevelReward DefaultInstance {
      get { return defaultInstance; }
    }

    public override LevelReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Level {
      get { return level_; }
    }
    
    public bool RewardsNullOrEmpty {
      // Reads Count directly, so it relies on every constructor path leaving rewards_ non-null.
      get { return rewards_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Level is written even when it is 0, so a default message still serializes field 1.
      output.WriteInt32(1, level_);
      // An empty list writes nothing for field 2. A parser reading that output then takes the
      // empty-collection fallback.
      if (rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray(2, rewards_);
      }
    }
    public override int SerializedSize {
      get {
        // The size is recomputed on every access and is not cached.
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Adds the tag byte and varint for level, plus a tag, a length prefix and a body for each
    /// reward. Example: level 5 with no rewards gives 1 tag byte + 1 value byte = 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, level_);
      if (rewards_ != null) {
        foreach (global::Sh.Settings.Reward element in rewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      // Every instance hashes to 0. This stays consistent with Equals, because equal messages
      // always share a hash.
      return 0;
    }

    public override bool Equals(object obj) {
      LevelReward other = obj as LevelReward;
      if (other == null) { return false; }
      if (!Level.Equals(other.Level)) { return false; }
      // List order matters: the same rewards in a different order compare unequal.
      if(RewardsList.Count != other.RewardsList.Count) { return false; }
      for (var i = 0; i < RewardsList.Count; i++) {
        if (!RewardsList[i].Equals(other.RewardsList[i])) { return false; }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("level", true, Level, writer);
      PrintField("rewards", rewards_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AchievementEntry : pb::GeneratedMessageLite<AchievementEntry> {
    private static readonly AchievementEntry defaultInstance;
    private readonly int id_;
    private readonly int level_;
    private readonly int progress_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.LevelReward> levelRewards_;
    private AchievementEntry() {
      levelRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.LevelReward>();
    }
    public AchievementEntry(int _id, int _level, int _progress, scg::IList<global::Sh.ServerInteraction.LevelReward> _levelRewards) {
      id_ = _id;
      level_ = _level;
      progress_ = _progress;
      // Same null handling as LevelReward. A null list becomes the cached empty collection, and a
      // given list is wrapped rather than copied.
      levelRewards_ = _levelRewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.LevelReward>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.LevelReward>(_levelRewards);
    }
    /// <summary>
    /// Tags map to fields as 8 → id, 16 → level, 24 → progress (all varints), and 34 → levelRewards
    /// (field 4, length-delimited, 4&lt;&lt;3|2).
    /// </summary>
    public AchievementEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            input.ReadInt32(out level_);
            break;
          }
          case 24: {
            input.ReadInt32(out progress_);
            break;
          }
          case 34: {
            // Each nested LevelReward is parsed from LevelReward.DefaultInstance with the same
            // extension registry, so its own reading loop runs for each element.
            levelRewards_ = input.ReadMessageArray<global::Sh.ServerInteraction.LevelReward>(tag, global::Sh.ServerInteraction.LevelReward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Without field 4, the list falls back to empty here. Without this step,
      // LevelRewardsNullOrEmpty would throw on a null field.
      if (levelRewards_ == null) {
        levelRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.LevelReward>();
      }
      input.CheckLastTagZero();
    }
    static AchievementEntry() {
      // The default entry has all three numbers at 0 and an empty reward list.
      defaultInstance = new AchievementEntry(0, 0, 0, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Achievement.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AchievementEntry(input, extensionRegistry);
    }
    public static AchievementEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override AchievementEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Id {
      get { return id_; }
    }
    
    public int Level {
      get { return level_; }
    }
    
    public int Progress {
      get { return progress_; }
    }
    
    public bool LevelRewardsNullOrEmpty {
      get { return levelRewards_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.LevelReward> LevelRewardsList {
      get { return levelRewards_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // The three numeric fields are always written, zero or not. The level rewards are written
      // only when the list is non-empty.
      output.WriteInt32(1, id_);
      output.WriteInt32(2, level_);
      output.WriteInt32(3, progress_);
      if (levelRewards_ != null && levelRewards_.Count > 0) {
        output.WriteMessageArray(4, levelRewards_);
      }
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Example: id 3, level 1, progress 10 and no rewards gives three fields of 2 bytes each, 6 in
    /// total. Each level reward then adds its tag, its length prefix and its own CalcSerializedSize
    /// result.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, level_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, progress_);
      if (levelRewards_ != null) {
        foreach (global::Sh.ServerInteraction.LevelReward element in levelRewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      AchievementEntry other = obj as AchievementEntry;
      if (other == null) { return false; }
      if (!Id.Equals(other.Id)) { return false; }
      if (!Level.Equals(other.Level)) { return false; }
      if (!Progress.Equals(other.Progress)) { return false; }
      // The lists must match in length and then element by element. Each pair is compared with
      // LevelReward.Equals, which in turn compares the nested Reward lists.
      if(LevelRewardsList.Count != other.LevelRewardsList.Count) { return false; }
      for (var i = 0; i < LevelRewardsList.Count; i++) {
        if (!LevelRewardsList[i].Equals(other.LevelRewardsList[i])) { return false; }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, Id, writer);
      PrintField("level", true, Level, writer);
      PrintField("progress", true, Progress, writer);
      PrintField("levelRewards", levelRewards_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LeaderboardCounter : pb::GeneratedMessageLite<LeaderboardCounter> {
    private static readonly LeaderboardCounter defaultInstance;
    private readonly global::Sh.ServerInteraction.LeaderboardCounter.Types.Type type_;
    private readonly int value_;
    private LeaderboardCounter() { }
    public LeaderboardCounter(global::Sh.ServerInteraction.LeaderboardCounter.Types.Type _type, int _value) {
      type_ = _type;
      value_ = _value;
    }
    /// <summary>
    /// Tag 8 is field 1, read as an enum varint into type_, and tag 16 is field 2, read as an
    /// int32.
    /// </summary>
    public LeaderboardCounter(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadEnum(ref type_);
            break;
          }
          case 16: {
            input.ReadInt32(out value_);
            break;
          }
        }
      }
      // This type has no list, so it needs no empty-collection fallback before the final tag
      // check.
      input.CheckLastTagZero();
    }
    static LeaderboardCounter() {
      // The default counter has kind PVP_WINS, whose wire value is 0, and a value of 0.
      defaultInstance = new LeaderboardCounter(global::Sh.ServerInteraction.LeaderboardCounter.Types.Type.PVP_WINS, 0);
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Achievement.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new LeaderboardCounter(input, extensionRegistry);
    }
    public static LeaderboardCounter DefaultInstance {
      get { return defaultInstance; }
    }

    public override LeaderboardCounter DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.ServerInteraction.LeaderboardCounter.Types.Type Type {
      get { return type_; }
    }
    
    public int Value {
      get { return value_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // The enum is written as its integer value: PVP_WINS as 0 and DEFENCE_WINS as 1.
      output.WriteEnum(1, (int) type_, type_);
      output.WriteInt32(2, value_);
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    private int CalcSerializedSize() {
      int size = 0;
      // The size uses the same integer cast as WriteTo. Example: DEFENCE_WINS with value 7 gives 2
      // + 2 = 4 bytes.
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      size += pb::CodedOutputStream.ComputeInt32Size(2, value_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      LeaderboardCounter other = obj as LeaderboardCounter;
      if (other == null) { return false; }
      if (!Type.Equals(other.Type)) { return false; }
      if (!Value.Equals(other.Value)) { return false; }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, Type, writer);
      PrintField("value", true, Value, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// These members' integer values are the wire numbers, so renumbering them changes how
      /// existing encoded counters read.
      /// </summary>
      public enum Type {
        PVP_WINS = 0,
        DEFENCE_WINS = 1,
      }
      
    }
    #endregion
  }
  
  #endregion
  
}

#endregion Designer generated code
