/*
 * Holds one chapter record exchanged with the server as a lite protocol buffer message. It carries
 * an int id, a reward-claimed flag, and ordered lists of Reward and QuestEntry messages. Once
 * built, a message is not changed; edits go through the nested Builder, which shares a read-only
 * message until the first change and then works on a private copy. Parsing runs from the static
 * ParseFrom overloads into Builder.MergeFrom, which decodes tags into fields, and ends with
 * BuildParsed. Serialization computes and caches the byte size before WriteTo emits the set fields
 * in field-number order.
 */
using pbc = global::Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChapterEntry : pb::GeneratedMessageLite<ChapterEntry, ChapterEntry.Builder> {
    /// <summary>
    /// Shared empty message, frozen by MakeReadOnly. Builders start from it, and Builder.MergeFrom
    /// recognizes it by reference and treats merging it as a no-op.
    /// </summary>
    private static readonly ChapterEntry defaultInstance = new ChapterEntry().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order so MergeFrom can binary-search them. The tag array
    /// below runs parallel to it, so index 3 ("rewards") maps to tag 26. WriteTo indexes this array
    /// by sorted position, not by field number.
    /// </summary>
    private static readonly string[] _chapterEntryFieldNames = new string[] { "id", "quests", "rewardClaimed", "rewards" };
    /// <summary>
    /// Each tag is the field number times 8 plus the wire type: id 8 and rewardClaimed 16 are
    /// varints (type 0), and rewards 26 and quests 34 are length-delimited (type 2).
    /// </summary>
    private static readonly uint[] _chapterEntryFieldTags = new uint[] { 8, 34, 16, 26 };
    
    #region Constructors
    /// <summary>
    /// Private, so instances come only from the default instance, the builder or parsing.
    /// </summary>
    private ChapterEntry() { }
    
    static ChapterEntry() {
      // The comparison result is discarded. Reading Quest.Descriptor only forces that class's
      // static initialization to run before this type is used.
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Quest.Descriptor, null);
    }
    #endregion

    public static ChapterEntry DefaultInstance {
      get { return defaultInstance; }
    }
        
    public override ChapterEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
        
    protected override ChapterEntry ThisMessage {
      get { return this; }
    }
    
    public const int IdFieldNumber = 1;
    /// <summary>
    /// The presence flag separates an unset id from an explicit 0. Only set fields are written,
    /// hashed or compared.
    /// </summary>
    private bool hasId;
    private int id_;
    public bool HasId {
      get { return hasId; }
    }
    public int Id {
      get { return id_; }
    }
    
    public const int RewardClaimedFieldNumber = 2;
    /// <summary>
    /// With a presence flag, false can be sent explicitly. When the flag is unset, the field is
    /// neither written nor counted in the size.
    /// </summary>
    private bool hasRewardClaimed;
    private bool rewardClaimed_;
    public bool HasRewardClaimed {
      get { return hasRewardClaimed; }
    }
    public bool RewardClaimed {
      get { return rewardClaimed_; }
    }
    
    public const int RewardsFieldNumber = 3;
    /// <summary>
    /// Repeated fields start empty and are frozen in place by MakeReadOnly when the message is
    /// built.
    /// </summary>
    private pbc::PopsicleList<global::Sh.Settings.Reward> rewards_ = new pbc::PopsicleList<global::Sh.Settings.Reward>();
    public scg::IList<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }
    public int RewardsCount {
      get { return rewards_.Count; }
    }
    /// <summary>
    /// The index must lie in 0..RewardsCount-1; the list itself enforces the range.
    /// </summary>
    public global::Sh.Settings.Reward GetRewards(int index) {
      return rewards_[index];
    }
    
    public const int QuestsFieldNumber = 4;
    private pbc::PopsicleList<global::Sh.ServerInteraction.QuestEntry> quests_ = new pbc::PopsicleList<global::Sh.ServerInteraction.QuestEntry>();
    public scg::IList<global::Sh.ServerInteraction.QuestEntry> QuestsList {
      get { return quests_; }
    }
    public int QuestsCount {
      get { return quests_.Count; }
    }
    public global::Sh.ServerInteraction.QuestEntry GetQuests(int index) {
      return quests_[index];
    }
    
    /// <summary>
    /// No presence flag is checked here. The message is initialized when every nested Reward and
    /// QuestEntry is, so empty lists give true.
    /// </summary>
    public override bool IsInitialized {
      get {
        foreach (global::Sh.Settings.Reward element in RewardsList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Sh.ServerInteraction.QuestEntry element in QuestsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before any bytes are written; the returned value is not needed here.
      CalcSerializedSize();
      string[] field_names = _chapterEntryFieldNames;
      if (hasId) {
        output.WriteInt32(1, field_names[0], Id);
      }
      if (hasRewardClaimed) {
        // Indexes into field_names follow the sorted name array, so 2 is "rewardClaimed", 3 is
        // "rewards" and 1 is "quests".
        output.WriteBool(2, field_names[2], RewardClaimed);
      }
      // Empty lists write nothing, matching CalcSerializedSize, which adds nothing for them.
      if (rewards_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.Reward>(3, field_names[3], rewards_);
      }
      if (quests_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.QuestEntry>(4, field_names[1], quests_);
      }
    }
    
    /// <summary>
    /// -1 marks the size as not yet computed; a real size is never negative.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Sums the tagged size of each present field. For example, id 5 alone takes 2 bytes: one byte
    /// for tag 8 and one varint byte for 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Id);
      }
      if (hasRewardClaimed) {
        size += pb::CodedOutputStream.ComputeBoolSize(2, RewardClaimed);
      }
      foreach (global::Sh.Settings.Reward element in RewardsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      foreach (global::Sh.ServerInteraction.QuestEntry element in QuestsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      // Cached with no invalidation, so later reads of SerializedSize assume the fields no longer
      // change.
      memoizedSerializedSize = size;
      return size;
    }
    
    public override int GetHashCode() {
      // XORs the type hash with each present field's hash. List elements combine regardless of
      // order, so messages that Equals accepts still hash alike.
      int hash = GetType().GetHashCode();
      if (hasId) hash ^= id_.GetHashCode();
      if (hasRewardClaimed) hash ^= rewardClaimed_.GetHashCode();
      foreach(global::Sh.Settings.Reward i in rewards_)
        hash ^= i.GetHashCode();
      foreach(global::Sh.ServerInteraction.QuestEntry i in quests_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      ChapterEntry other_ = obj as ChapterEntry;
      if (other_ == null) return false;
      // Presence must match before values are compared, so an unset id and an explicit 0 are not
      // equal.
      if (hasId != other_.hasId) return false;
      if (hasId && !id_.Equals(other_.id_)) return false;
      if (hasRewardClaimed != other_.hasRewardClaimed) return false;
      if (hasRewardClaimed && !rewardClaimed_.Equals(other_.rewardClaimed_)) return false;
      // Lists must have the same length and equal elements at each position.
      if (rewards_.Count != other_.rewards_.Count) { return false; }
      for (int ix = 0; ix < rewards_.Count; ix++) {
        if (!rewards_[ix].Equals(other_.rewards_[ix])) return false;
      }
      if (quests_.Count != other_.quests_.Count) { return false; }
      for (int ix = 0; ix < quests_.Count; ix++) {
        if (!quests_[ix].Equals(other_.quests_[ix])) return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      // Presence flags are passed along with the scalar values so PrintField can tell unset fields
      // apart.
      PrintField("id", hasId, id_, writer);
      PrintField("rewardClaimed", hasRewardClaimed, rewardClaimed_, writer);
      PrintField("rewards", rewards_, writer);
      PrintField("quests", quests_, writer);
    }
    
    /// <summary>
    /// Each overload fills a fresh builder and then calls BuildParsed. The casts turn the inherited
    /// MergeFrom result back into Builder.
    /// </summary>
    public static ChapterEntry ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ChapterEntry ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ChapterEntry ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ChapterEntry ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ChapterEntry ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ChapterEntry ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Delimited variants first read a varint length prefix, so several messages can be read one
    /// after another from the same stream.
    /// </summary>
    public static ChapterEntry ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ChapterEntry ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ChapterEntry ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ChapterEntry ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes both lists in place and returns the same instance. BuildPartial and the default
    /// instance use it.
    /// </summary>
    private ChapterEntry MakeReadOnly() {
      rewards_.MakeReadOnly();
      quests_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ChapterEntry prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Copy-on-write builder: result points at a read-only message until the first mutating call,
    /// when PrepareBuilder swaps in a private copy. BuildPartial freezes result and returns to
    /// shared mode, so later edits never alter a message already handed out.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<ChapterEntry, Builder> {
      private bool resultIsReadOnly;
      private ChapterEntry result;
      
      /// <summary>
      /// Starts on the shared default instance without allocating; the first edit triggers a copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype. PrepareBuilder copies it before any change, so the prototype itself
      /// is left untouched.
      /// </summary>
      internal Builder(ChapterEntry cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Copies by merging the old result into a fresh message. The flag is cleared first so that
      /// MergeFrom's own PrepareBuilder call returns at once instead of recursing. A
      /// default-instance original is skipped by MergeFrom's reference check.
      /// </summary>
      private ChapterEntry PrepareBuilder() {
        if (resultIsReadOnly) {
          ChapterEntry original = result;
          result = new ChapterEntry();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override ChapterEntry MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops any private copy and returns to the shared default instance.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can simply be shared again. A private one is copied so the two builders
      /// don't edit the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override ChapterEntry DefaultInstanceForType {
        get { return global::Sh.ServerInteraction.ChapterEntry.DefaultInstance; }
      }
      
      /// <summary>
      /// Doesn't check IsInitialized. Calling it twice with no edits in between returns the same
      /// instance both times.
      /// </summary>
      public override ChapterEntry BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is ChapterEntry) {
          return MergeFrom((ChapterEntry) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(ChapterEntry other) {
        // Merging the empty default instance changes nothing, so the copy is avoided.
        if (other == global::Sh.ServerInteraction.ChapterEntry.DefaultInstance) return this;
        PrepareBuilder();
        // Scalars set in other overwrite ours, and unset ones leave ours as they are. Lists are
        // appended: merging 2 rewards into a builder holding 1 gives 3.
        if (other.HasId) {
          Id = other.Id;
        }
        if (other.HasRewardClaimed) {
          RewardClaimed = other.RewardClaimed;
        }
        if (other.rewards_.Count != 0) {
          result.rewards_.Add(other.rewards_);
        }
        if (other.quests_.Count != 0) {
          result.quests_.Add(other.quests_);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads until the input ends or a group end tag appears. Repeated scalar tags overwrite the
      /// value, while repeated list tags append.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name comes from name-keyed input; the name is mapped to its wire tag
          // by binary search. For example, "quests" is found at index 1 and becomes tag 34.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_chapterEntryFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _chapterEntryFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // An unnamed 0 is not a valid tag, so the input is rejected.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // When this message is parsed as a group, its end tag ends the merge. Other
              // unrecognized tags go to ParseUnknownField.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadInt32 returns whether a value was read, and that result becomes the presence
              // flag.
              result.hasId = input.ReadInt32(ref result.id_);
              break;
            }
            case 16: {
              result.hasRewardClaimed = input.ReadBool(ref result.rewardClaimed_);
              break;
            }
            case 26: {
              // Each occurrence appends to the list, with DefaultInstance serving as the prototype
              // for each element.
              input.ReadMessageArray(tag, field_name, result.rewards_, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
              break;
            }
            case 34: {
              input.ReadMessageArray(tag, field_name, result.quests_, global::Sh.ServerInteraction.QuestEntry.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      /// <summary>
      /// Reads go straight to result, since reading needs no private copy.
      /// </summary>
      public bool HasId {
        get { return result.hasId; }
      }
      /// <summary>
      /// The setter routes through SetId so the presence flag is set together with the value.
      /// </summary>
      public int Id {
        get { return result.Id; }
        set { SetId(value); }
      }
      public Builder SetId(int value) {
        PrepareBuilder();
        result.hasId = true;
        result.id_ = value;
        return this;
      }
      /// <summary>
      /// Clearing also resets the value to 0, so an unset field reads as the default.
      /// </summary>
      public Builder ClearId() {
        PrepareBuilder();
        result.hasId = false;
        result.id_ = 0;
        return this;
      }
      
      public bool HasRewardClaimed {
        get { return result.hasRewardClaimed; }
      }
      public bool RewardClaimed {
        get { return result.RewardClaimed; }
        set { SetRewardClaimed(value); }
      }
      public Builder SetRewardClaimed(bool value) {
        PrepareBuilder();
        result.hasRewardClaimed = true;
        result.rewardClaimed_ = value;
        return this;
      }
      public Builder ClearRewardClaimed() {
        PrepareBuilder();
        result.hasRewardClaimed = false;
        result.rewardClaimed_ = false;
        return this;
      }
      
      /// <summary>
      /// Returns the live, mutable list of the private copy, so callers edit the builder's content
      /// directly. Even reading through it forces the copy.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.Settings.Reward> RewardsList {
        get { return PrepareBuilder().rewards_; }
      }
      public int RewardsCount {
        get { return result.RewardsCount; }
      }
      public global::Sh.Settings.Reward GetRewards(int index) {
        return result.GetRewards(index);
      }
      /// <summary>
      /// Replaces an existing position only. Null is rejected before any copy is made.
      /// </summary>
      public Builder SetRewards(int index, global::Sh.Settings.Reward value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rewards_[index] = value;
        return this;
      }
      /// <summary>
      /// Stores the message built from builderForValue, not the builder itself.
      /// </summary>
      public Builder SetRewards(int index, global::Sh.Settings.Reward.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rewards_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddRewards(global::Sh.Settings.Reward value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rewards_.Add(value);
        return this;
      }
      public Builder AddRewards(global::Sh.Settings.Reward.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rewards_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the values in enumeration order.
      /// </summary>
      public Builder AddRangeRewards(scg::IEnumerable<global::Sh.Settings.Reward> values) {
        PrepareBuilder();
        result.rewards_.Add(values);
        return this;
      }
      public Builder ClearRewards() {
        PrepareBuilder();
        result.rewards_.Clear();
        return this;
      }
      
      /// <summary>
      /// Like RewardsList, getting this creates the private copy and exposes the mutable list.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.ServerInteraction.QuestEntry> QuestsList {
        get { return PrepareBuilder().quests_; }
      }
      public int QuestsCount {
        get { return result.QuestsCount; }
      }
      public global::Sh.ServerInteraction.QuestEntry GetQuests(int index) {
        return result.GetQuests(index);
      }
      public Builder SetQuests(int index, global::Sh.ServerInteraction.QuestEntry value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.quests_[index] = value;
        return this;
      }
      public Builder SetQuests(int index, global::Sh.ServerInteraction.QuestEntry.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.quests_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddQuests(global::Sh.ServerInteraction.QuestEntry value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.quests_.Add(value);
        return this;
      }
      public Builder AddQuests(global::Sh.ServerInteraction.QuestEntry.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.quests_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeQuests(scg::IEnumerable<global::Sh.ServerInteraction.QuestEntry> values) {
        PrepareBuilder();
        result.quests_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the list on the private copy; the shared message the builder started from keeps
      /// its quests.
      /// </summary>
      public Builder ClearQuests() {
        PrepareBuilder();
        result.quests_.Clear();
        return this;
      }
    }
    
  }
  #endregion
  
}
