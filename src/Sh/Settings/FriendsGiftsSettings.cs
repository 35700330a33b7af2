// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// Gifts between friends: what a gift holds by throne level, and the daily limits.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class FriendsGiftsSettings : pb::GeneratedMessageLite<FriendsGiftsSettings> {
    /// <summary>
    /// Two immutable messages for friend gifting, each read from and written to the
    /// protocol-buffers wire format. FriendsGiftsSettings carries the per-throne-level entries plus
    /// three int limits. Each FriendsGiftsByLevel entry carries a throne level, an optional
    /// Resources message and a reward chest number. The settings parser gives tag 10 to
    /// ReadMessageArray together with FriendsGiftsByLevel.DefaultInstance, whose Create runs that
    /// class's own stream constructor, so the two parsers run nested. Lists are never null once
    /// built, while Resources may be null and is then left out of the output.
    /// </summary>
    private static readonly FriendsGiftsSettings defaultInstance = new FriendsGiftsSettings(null, 0, 0, 0);

    /// <summary>
    /// Entries keep wire order; nothing here sorts them or checks that throne levels differ.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.FriendsGiftsByLevel> gifts_;
    private readonly int sentGiftsLimit_;
    private readonly int sentGiftsLimitForReward_;
    private readonly int takeGiftsLimit_;

    private FriendsGiftsSettings() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public FriendsGiftsSettings(scg::IList<global::Sh.Settings.FriendsGiftsByLevel> _gifts, int _sentGiftsLimit, int _sentGiftsLimitForReward, int _takeGiftsLimit) {
      // A supplied list is wrapped rather than copied, so the caller's later edits stay visible
      // through GiftsList.
      gifts_ = _gifts == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FriendsGiftsByLevel>() : new sco::ReadOnlyCollection<global::Sh.Settings.FriendsGiftsByLevel>(_gifts);
      sentGiftsLimit_ = _sentGiftsLimit;
      sentGiftsLimitForReward_ = _sentGiftsLimitForReward;
      takeGiftsLimit_ = _takeGiftsLimit;
    }

    /// <summary>
    /// Tag 10 is field 1 length-delimited, and 16, 24 and 32 are fields 2 to 4 as varints. Limits
    /// absent from the input stay 0, and a repeated scalar tag keeps its last value.
    /// </summary>
    public FriendsGiftsSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            gifts_ = input.ReadMessageArray<global::Sh.Settings.FriendsGiftsByLevel>(tag, global::Sh.Settings.FriendsGiftsByLevel.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            input.ReadInt32(out sentGiftsLimit_);
            break;
          }
          case 24: {
            input.ReadInt32(out sentGiftsLimitForReward_);
            break;
          }
          case 32: {
            input.ReadInt32(out takeGiftsLimit_);
            break;
          }
        }
      }
      // gifts_ is null only if tag 10 never appeared; replacing it keeps GiftsCount, the size loop
      // and WriteTo free of null checks.
      if (gifts_ == null) {
        gifts_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FriendsGiftsByLevel>();
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new FriendsGiftsSettings(input, extensionRegistry);
    }

    public static FriendsGiftsSettings DefaultInstance {
      get { return defaultInstance; }
    }

    public override FriendsGiftsSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int GiftsFieldNumber = 1;
    public sco::ReadOnlyCollection<global::Sh.Settings.FriendsGiftsByLevel> GiftsList {
      get { return gifts_; }
    }
    public int GiftsCount {
      get { return gifts_.Count; }
    }
    public bool GiftsNullOrEmpty {
      get { return gifts_.Count == 0; }
    }

    public const int SentGiftsLimitFieldNumber = 2;
    public int SentGiftsLimit {
      get { return sentGiftsLimit_; }
    }

    public const int SentGiftsLimitForRewardFieldNumber = 3;
    public int SentGiftsLimitForReward {
      get { return sentGiftsLimitForReward_; }
    }

    public const int TakeGiftsLimitFieldNumber = 4;
    public int TakeGiftsLimit {
      get { return takeGiftsLimit_; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Skipping an empty list keeps the output in step with SerializedSize, whose loop adds
      // nothing for it.
      if (gifts_.Count > 0) {
        output.WriteMessageArray(1, gifts_);
      }
      output.WriteInt32(2, sentGiftsLimit_);
      output.WriteInt32(3, sentGiftsLimitForReward_);
      output.WriteInt32(4, takeGiftsLimit_);
    }

    public override int SerializedSize {
      get {
        int size = 0;
        foreach (global::Sh.Settings.FriendsGiftsByLevel element in gifts_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
        // A non-negative int32 costs a tag byte plus its varint, so 0 takes 2 bytes and 300 takes
        // 1 + 2 = 3. A negative value is sign-extended to ten varint bytes, so -1 takes 11.
        size += pb::CodedOutputStream.ComputeInt32Size(2, sentGiftsLimit_);
        size += pb::CodedOutputStream.ComputeInt32Size(3, sentGiftsLimitForReward_);
        size += pb::CodedOutputStream.ComputeInt32Size(4, takeGiftsLimit_);
        return size;
      }
    }

    /// <summary>
    /// A constant hash agrees with Equals for every pair, and every instance falls into the same
    /// bucket of a hashed collection.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      FriendsGiftsSettings other = obj as FriendsGiftsSettings;
      if (other == null) return false;
      // Gift entries are compared pairwise in order, through their own Equals, before the three
      // limits are checked.
      if (gifts_.Count != other.gifts_.Count) return false;
      for (int i = 0; i < gifts_.Count; i++) {
        if (!object.Equals(gifts_[i], other.gifts_[i])) return false;
      }
      if (!object.Equals(sentGiftsLimit_, other.sentGiftsLimit_)) return false;
      if (!object.Equals(sentGiftsLimitForReward_, other.sentGiftsLimitForReward_)) return false;
      if (!object.Equals(takeGiftsLimit_, other.takeGiftsLimit_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("gifts", gifts_, writer);
      PrintField("sentGiftsLimit", true, sentGiftsLimit_, writer);
      PrintField("sentGiftsLimitForReward", true, sentGiftsLimitForReward_, writer);
      PrintField("takeGiftsLimit", true, takeGiftsLimit_, writer);
    }
  }

  /// <summary>
  /// The gift and the sender's reward chest at one throne level.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class FriendsGiftsByLevel : pb::GeneratedMessageLite<FriendsGiftsByLevel> {
    /// <summary>
    /// An entry with level 0, no Resources and chest 0; the settings parser passes it to
    /// ReadMessageArray for field 1.
    /// </summary>
    private static readonly FriendsGiftsByLevel defaultInstance = new FriendsGiftsByLevel(0, null, 0);

    private readonly int throneLevel_;
    /// <summary>
    /// This is null when the input had no field 2 or the constructor was given null.
    /// </summary>
    private readonly global::Sh.Settings.Resources resources_;
    private readonly int sentRewardChest_;

    private FriendsGiftsByLevel() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public FriendsGiftsByLevel(int _throneLevel, global::Sh.Settings.Resources _resources, int _sentRewardChest) {
      throneLevel_ = _throneLevel;
      resources_ = _resources;
      sentRewardChest_ = _sentRewardChest;
    }

    /// <summary>
    /// Tag 8 is field 1 as a varint, 18 is field 2 length-delimited and 24 is field 3 as a varint.
    /// If tag 18 appears twice, the second Resources replaces the first rather than merging with
    /// it.
    /// </summary>
    public FriendsGiftsByLevel(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8: {
            input.ReadInt32(out throneLevel_);
            break;
          }
          case 18: {
            resources_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
          case 24: {
            input.ReadInt32(out sentRewardChest_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new FriendsGiftsByLevel(input, extensionRegistry);
    }

    public static FriendsGiftsByLevel DefaultInstance {
      get { return defaultInstance; }
    }

    public override FriendsGiftsByLevel DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int ThroneLevelFieldNumber = 1;
    public int ThroneLevel {
      get { return throneLevel_; }
    }

    public const int ResourcesFieldNumber = 2;
    public global::Sh.Settings.Resources Resources {
      get { return resources_; }
    }

    public const int SentRewardChestFieldNumber = 3;
    public int SentRewardChest {
      get { return sentRewardChest_; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      output.WriteInt32(1, throneLevel_);
      // On reading back, a missing field 2 leaves resources_ null, so a null Resources survives a
      // round trip.
      if (resources_ != null) {
        output.WriteMessage(2, resources_);
      }
      output.WriteInt32(3, sentRewardChest_);
    }

    public override int SerializedSize {
      get {
        int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, throneLevel_);
        size += pb::CodedOutputStream.ComputeMessageSize(2, resources_);
        size += pb::CodedOutputStream.ComputeInt32Size(3, sentRewardChest_);
        return size;
      }
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      FriendsGiftsByLevel other = obj as FriendsGiftsByLevel;
      if (other == null) return false;
      if (!object.Equals(throneLevel_, other.throneLevel_)) return false;
      // Static object.Equals counts two null Resources as equal and null against non-null as
      // unequal; otherwise it defers to Resources.Equals.
      if (!object.Equals(resources_, other.resources_)) return false;
      if (!object.Equals(sentRewardChest_, other.sentRewardChest_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("throneLevel", true, throneLevel_, writer);
      PrintField("resources", true, resources_, writer);
      PrintField("sentRewardChest", true, sentRewardChest_, writer);
    }
  }
}
