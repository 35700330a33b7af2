/*
 * Defines six immutable reward messages for the protobuf lite runtime, each declared as an
 * extension of Sh.Settings.Reward under field numbers 120 to 125. Every class has the same shape:
 * a private default instance built by a static field initializer, a value constructor that sets
 * fields directly, and a parsing constructor that reads tags from an ICodedInputStream until the
 * stream ends or an end-group tag appears. WriteTo emits fields in field-number order, and
 * CalcSerializedSize mirrors it field for field, so the two must change together. Optional scalars
 * track presence with a has flag, while the one nested Reward uses null for absence.
 */
using System;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  #region Messages
  /// <summary>
  /// Describes a random visual reward: a kind from Types.Type, an optional rarity and two strings.
  /// Every field is readonly, so an instance never changes after construction; a different value
  /// means building a new instance.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RandomVisualReward : GeneratedMessageLite<RandomVisualReward> {
    /// <summary>
    /// Kept private so no outside caller can create an instance without going through one of the
    /// public constructors.
    /// </summary>
    private RandomVisualReward() { }
    /// <summary>
    /// The default instance is the equipment kind with COMMON passed as rarity, so HasRarity is
    /// true on it, and both strings are null.
    /// </summary>
    private static readonly RandomVisualReward defaultInstance = new RandomVisualReward(Types.Type.EQUIPMENT_VISUAL_REWARD, Sh.Settings.Rarity.COMMON, null, null);
    static RandomVisualReward() {
      // Reading Descriptor makes Sh.ServerInteraction.Proto.Reward finish its type initialization
      // before this class's static members are used; the comparison result is discarded, and the
      // defaultInstance initializer above has already run by this point.
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Reward.Descriptor, null);
    }
    
    /// <summary>
    /// Lets the lite runtime build a message from a prototype without reflection by handing the
    /// stream and registry to the parsing constructor.
    /// </summary>
    public override global::Google.ProtocolBuffers.IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
      return new RandomVisualReward(input, extensionRegistry);
    }
    
    public override RandomVisualReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public static RandomVisualReward DefaultInstance {
      get { return defaultInstance; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      public enum Type {
        EQUIPMENT_VISUAL_REWARD = 1,
        GEMSTONE_VISUAL_REWARD = 2,
      }
      
    }
    #endregion
    
    /// <summary>
    /// Extension field number on Sh.Settings.Reward. Ext has no initializer in this class and stays
    /// null until assigned, so anything that registers or reads the extension needs it set first.
    /// </summary>
    public const int ExtFieldNumber = 120;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.RandomVisualReward> Ext;
    
    /// <summary>
    /// The initializer only matters for a parse in which tag 8 never appears; such a message
    /// reports EQUIPMENT_VISUAL_REWARD.
    /// </summary>
    private readonly Types.Type type_ = Types.Type.EQUIPMENT_VISUAL_REWARD;
    public Types.Type Type {
      get { return type_; }
    }
    
    /// <summary>
    /// A null rarity leaves hasRarity false and rarity_ at the enum's zero value, and WriteTo then
    /// omits field 2. Passing COMMON explicitly sets hasRarity, so under Equals the two messages
    /// differ.
    /// </summary>
    public RandomVisualReward(Types.Type _type, global::System.Nullable<global::Sh.Settings.Rarity> _rarity, string _badgeIcon, string _customDescription) {
      type_ = _type;
      if (_rarity != null) {
        rarity_ = _rarity.Value;
        hasRarity = true;
      }
      badgeIcon_ = _badgeIcon;
      customDescription_ = _customDescription;
    }
    
    /// <summary>
    /// A tag is (field number &lt;&lt; 3) | wire type: 8 and 16 are fields 1 and 2 as varints, and
    /// 26 and 34 are fields 3 and 4 as length-delimited strings. Any other non-zero tag goes to
    /// ParseUnknownField, and an end-group tag ends parsing early so a message read as a group
    /// stops at its own boundary.
    /// </summary>
    public RandomVisualReward(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            // Tag 0 is never a valid protobuf tag, so parsing fails with
            // InvalidProtocolBufferException.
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
            // A repeated tag 8 overwrites the earlier value, so the last occurrence in the stream
            // wins.
            input.ReadEnum<Types.Type>(ref type_);
            break;
          }
          case 16: {
            // hasRarity is set only when ReadEnum returns true; a false return leaves the flag as
            // it was.
            if (input.ReadEnum<global::Sh.Settings.Rarity>(ref rarity_)) {
              hasRarity = true;
            }
            break;
          }
          case 26: {
            input.ReadString(out badgeIcon_);
            break;
          }
          case 34: {
            input.ReadString(out customDescription_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Presence flag for field 2. Rarity returns rarity_ even when this is false, so callers check
    /// HasRarity first.
    /// </summary>
    private readonly bool hasRarity;
    private readonly global::Sh.Settings.Rarity rarity_;
    public bool HasRarity {
      get { return hasRarity; }
    }
    public global::Sh.Settings.Rarity Rarity {
      get { return rarity_; }
    }
    
    private readonly string badgeIcon_;
    public string BadgeIcon {
      get { return badgeIcon_; }
    }
    
    private readonly string customDescription_;
    public string CustomDescription {
      get { return customDescription_; }
    }
    
    #region Lite runtime methods
    /// <summary>
    /// Field 1 is written even when it holds its default, and fields 3 and 4 are written without a
    /// check; only rarity depends on a presence flag. The order and conditions here must match
    /// CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteEnum(1, (int) type_, type_);
      if (hasRarity) {
        output.WriteEnum(2, (int) rarity_, rarity_);
      }
      output.WriteString(3, badgeIcon_);
      output.WriteString(4, customDescription_);
    }
    
    /// <summary>
    /// Recomputed on every SerializedSize read; nothing is cached. Example: type
    /// GEMSTONE_VISUAL_REWARD (2) with no rarity costs one tag byte plus one varint byte, 2 bytes,
    /// before the two string fields are added.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      if (hasRarity) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Rarity);
      }
      size += pb::CodedOutputStream.ComputeStringSize(3, badgeIcon_);
      size += pb::CodedOutputStream.ComputeStringSize(4, customDescription_);
      return size;
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Every instance hashes to 0, so messages that are equal under Equals always share a hash, and
    /// hash-based lookups depend entirely on Equals.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      
      return hash;
    }
    
    /// <summary>
    /// Compares field by field with presence taken into account: rarity_ is compared only when both
    /// sides have hasRarity, so two messages without a rarity are equal whatever rarity_ holds. The
    /// strings are compared with ==, so two nulls count as equal.
    /// </summary>
    public override bool Equals(object obj) {
      RandomVisualReward other = obj as RandomVisualReward;
      if (other == null)
        return false;
      if (type_ != other.type_) return false;
      if (hasRarity != other.hasRarity || (hasRarity && !rarity_.Equals(other.rarity_))) return false;
      if (badgeIcon_ != other.badgeIcon_) return false;
      if (customDescription_ != other.customDescription_) return false;
      return true;
    }
    
    /// <summary>
    /// Rarity is printed only when present; the other three fields are passed with true.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      PrintField("rarity", hasRarity, rarity_, writer);
      PrintField("badgeIcon", true, badgeIcon_, writer);
      PrintField("customDescription", true, customDescription_, writer);
    }
    #endregion
    
  }
  
  /// <summary>
  /// Carries a single collection set id in field 1, as extension 121 of Reward; every other
  /// non-zero tag goes to ParseUnknownField.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CollectorPassReward : GeneratedMessageLite<CollectorPassReward> {
    private CollectorPassReward() { }
    /// <summary>
    /// The id has no presence flag, so a parsed message without field 1 also holds 0 and equals
    /// this default instance.
    /// </summary>
    private static readonly CollectorPassReward defaultInstance = new CollectorPassReward(0);
    static CollectorPassReward() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Reward.Descriptor, null);
    }
    
    public override global::Google.ProtocolBuffers.IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
      return new CollectorPassReward(input, extensionRegistry);
    }
    
    public override CollectorPassReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public static CollectorPassReward DefaultInstance {
      get { return defaultInstance; }
    }
    
    
    /// <summary>
    /// Ext has no initializer here and stays null until assigned.
    /// </summary>
    public const int ExtFieldNumber = 121;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.CollectorPassReward> Ext;
    
    private readonly int collectionSetId_;
    public int CollectionSetId {
      get { return collectionSetId_; }
    }
    
    public CollectorPassReward(int _collectionSetId) {
      collectionSetId_ = _collectionSetId;
    }
    
    public CollectorPassReward(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out collectionSetId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    #region Lite runtime methods
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Field 1 is written even when it is 0, so the default instance still serializes to two
      // bytes.
      output.WriteInt32(1, collectionSetId_);
    }
    
    /// <summary>
    /// ComputeInt32Size sign-extends negative values, so an id of -1 takes a 10-byte varint plus
    /// the tag byte, 11 bytes in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, collectionSetId_);
      return size;
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    public override int GetHashCode() {
      int hash = 0;
      
      return hash;
    }
    
    public override bool Equals(object obj) {
      CollectorPassReward other = obj as CollectorPassReward;
      if (other == null)
        return false;
      if (collectionSetId_ != other.collectionSetId_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("collectionSetId", true, collectionSetId_, writer);
    }
    #endregion
    
  }
  
  /// <summary>
  /// Same layout as CollectorPassReward, with votingId in field 1 and extension number 122; a
  /// missing field 1 reads as 0, indistinguishable from an explicit 0.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class VotingReward : GeneratedMessageLite<VotingReward> {
    private VotingReward() { }
    private static readonly VotingReward defaultInstance = new VotingReward(0);
    static VotingReward() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Reward.Descriptor, null);
    }
    
    public override global::Google.ProtocolBuffers.IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
      return new VotingReward(input, extensionRegistry);
    }
    
    public override VotingReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public static VotingReward DefaultInstance {
      get { return defaultInstance; }
    }
    
    
    public const int ExtFieldNumber = 122;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.VotingReward> Ext;
    
    private readonly int votingId_;
    public int VotingId {
      get { return votingId_; }
    }
    
    public VotingReward(int _votingId) {
      votingId_ = _votingId;
    }
    
    public VotingReward(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out votingId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    #region Lite runtime methods
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Written without a presence check; a votingId of 0 still adds tag byte and value byte.
      output.WriteInt32(1, votingId_);
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, votingId_);
      return size;
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    public override int GetHashCode() {
      int hash = 0;
      
      return hash;
    }
    
    public override bool Equals(object obj) {
      VotingReward other = obj as VotingReward;
      if (other == null)
        return false;
      // Only the id decides equality, because the message has no other fields.
      if (votingId_ != other.votingId_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("votingId", true, votingId_, writer);
    }
    #endregion
    
  }
  
  /// <summary>
  /// Holds a present id and an optional count; when field 2 is absent, Count reads as 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PresentReward : GeneratedMessageLite<PresentReward> {
    private PresentReward() { }
    /// <summary>
    /// The 1 converts to a non-null Nullable&lt;int&gt;, so the default instance has HasCount true
    /// with Count 1, whereas a parsed message without field 2 has HasCount false and the same Count
    /// of 1.
    /// </summary>
    private static readonly PresentReward defaultInstance = new PresentReward(0, 1);
    static PresentReward() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Reward.Descriptor, null);
    }
    
    public override global::Google.ProtocolBuffers.IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
      return new PresentReward(input, extensionRegistry);
    }
    
    public override PresentReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public static PresentReward DefaultInstance {
      get { return defaultInstance; }
    }
    
    
    public const int ExtFieldNumber = 123;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.PresentReward> Ext;
    
    private readonly int presentId_;
    public int PresentId {
      get { return presentId_; }
    }
    
    private readonly bool hasCount;
    /// <summary>
    /// count_ starts at 1, so Count gives 1 whenever field 2 is missing; the parsing constructor
    /// relies on this initializer because it assigns count_ only on tag 16.
    /// </summary>
    private readonly int count_ = 1;
    public bool HasCount {
      get { return hasCount; }
    }
    public int Count {
      get { return count_; }
    }
    
    /// <summary>
    /// Passing null keeps the initializer's 1 and leaves hasCount false, so WriteTo omits field 2.
    /// </summary>
    public PresentReward(int _presentId, global::System.Nullable<int> _count) {
      presentId_ = _presentId;
      if (_count != null) {
        count_ = _count.Value;
        hasCount = true;
      }
    }
    
    public PresentReward(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out presentId_);
            break;
          }
          case 16: {
            // hasCount takes the return value of ReadInt32 directly, so each later tag 16 sets the
            // flag again rather than only turning it on.
            hasCount = input.ReadInt32(out count_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    #region Lite runtime methods
    /// <summary>
    /// Field 2 is written only when hasCount is set, so a message built with a null count reads
    /// back with HasCount false and Count 1.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, presentId_);
      if (hasCount) {
        output.WriteInt32(2, count_);
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, presentId_);
      if (hasCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, count_);
      }
      return size;
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    public override int GetHashCode() {
      int hash = 0;
      
      return hash;
    }
    
    public override bool Equals(object obj) {
      PresentReward other = obj as PresentReward;
      if (other == null)
        return false;
      if (presentId_ != other.presentId_) return false;
      // Count is compared only when both sides have it: (5, null) equals another (5, null), but
      // (5, null) and (5, 1) differ even though both report Count 1.
      if (hasCount != other.hasCount || (hasCount && !count_.Equals(other.count_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("presentId", true, presentId_, writer);
      PrintField("count", hasCount, count_, writer);
    }
    #endregion
    
  }
  
  /// <summary>
  /// Grants relic cards by id and count, optionally with a nested Sh.Settings.Reward for
  /// dissolving. That nested value is itself a Reward, so it can carry further extensions,
  /// including another RelicCardReward.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RelicCardReward : GeneratedMessageLite<RelicCardReward> {
    private RelicCardReward() { }
    private static readonly RelicCardReward defaultInstance = new RelicCardReward(0, 0, null);
    static RelicCardReward() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Reward.Descriptor, null);
    }
    
    public override global::Google.ProtocolBuffers.IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
      return new RelicCardReward(input, extensionRegistry);
    }
    
    public override RelicCardReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public static RelicCardReward DefaultInstance {
      get { return defaultInstance; }
    }
    
    
    public const int ExtFieldNumber = 124;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.RelicCardReward> Ext;
    
    private readonly int relicId_;
    public int RelicId {
      get { return relicId_; }
    }
    
    private readonly int count_;
    public int Count {
      get { return count_; }
    }
    
    /// <summary>
    /// Presence is based on null: HasRewardForDissolve is true exactly when this reference is
    /// non-null.
    /// </summary>
    private readonly global::Sh.Settings.Reward rewardForDissolve_;
    public bool HasRewardForDissolve {
      get { return rewardForDissolve_ != null; }
    }
    public global::Sh.Settings.Reward RewardForDissolve {
      get { return rewardForDissolve_; }
    }
    
    /// <summary>
    /// The nested reward is stored as the given reference; _rewardForDissolve defaults to null,
    /// which leaves field 3 absent.
    /// </summary>
    public RelicCardReward(int _relicId, int _count, global::Sh.Settings.Reward _rewardForDissolve = null) {
      relicId_ = _relicId;
      count_ = _count;
      rewardForDissolve_ = _rewardForDissolve;
    }
    
    public RelicCardReward(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out relicId_);
            break;
          }
          case 16: {
            input.ReadInt32(out count_);
            break;
          }
          case 26: {
            // The nested message is parsed with Reward.DefaultInstance as its prototype and the
            // same extension registry, so extensions inside it are read as typed values only if
            // that registry holds them. A repeated tag 26 replaces the earlier nested reward
            // instead of merging with it.
            rewardForDissolve_ = input.ReadMessage<global::Sh.Settings.Reward>(global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    #region Lite runtime methods
    /// <summary>
    /// Both ints are written without a check, and field 3 follows as a length-delimited message
    /// only when present.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, relicId_);
      output.WriteInt32(2, count_);
      if (rewardForDissolve_ != null) {
        output.WriteMessage(3, rewardForDissolve_);
      }
    }
    
    /// <summary>
    /// ComputeMessageSize covers the tag, the length prefix and the nested reward's own size, so
    /// the total grows with the depth of the nested tree.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, relicId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, count_);
      if (rewardForDissolve_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, rewardForDissolve_);
      }
      return size;
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    public override int GetHashCode() {
      int hash = 0;
      
      return hash;
    }
    
    public override bool Equals(object obj) {
      RelicCardReward other = obj as RelicCardReward;
      if (other == null)
        return false;
      if (relicId_ != other.relicId_) return false;
      if (count_ != other.count_) return false;
      // Null on either side is handled: null against null passes; null against a reward fails on
      // the first clause; a reward against null is decided by Reward.Equals.
      if (rewardForDissolve_ == null && other.rewardForDissolve_ != null || rewardForDissolve_ != null && !rewardForDissolve_.Equals(other.rewardForDissolve_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("relicId", true, relicId_, writer);
      PrintField("count", true, count_, writer);
      PrintField("rewardForDissolve", rewardForDissolve_ != null, rewardForDissolve_, writer);
    }
    #endregion
    
  }
  
  /// <summary>
  /// Pairs an ether modifier id with a quantity, both plain ints in fields 1 and 2 with no presence
  /// flags, so a 0 read from a missing field and an explicit 0 look the same.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EtherModifierReward : GeneratedMessageLite<EtherModifierReward> {
    private EtherModifierReward() { }
    /// <summary>
    /// Both ints are 0, so this default equals any parsed message that lacks both fields.
    /// </summary>
    private static readonly EtherModifierReward defaultInstance = new EtherModifierReward(0, 0);
    static EtherModifierReward() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Reward.Descriptor, null);
    }
    
    public override global::Google.ProtocolBuffers.IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
      return new EtherModifierReward(input, extensionRegistry);
    }
    
    public override EtherModifierReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public static EtherModifierReward DefaultInstance {
      get { return defaultInstance; }
    }
    
    
    public const int ExtFieldNumber = 125;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.EtherModifierReward> Ext;
    
    private readonly int etherModifierId_;
    public int EtherModifierId {
      get { return etherModifierId_; }
    }
    
    private readonly int quantity_;
    public int Quantity {
      get { return quantity_; }
    }
    
    public EtherModifierReward(int _etherModifierId, int _quantity) {
      etherModifierId_ = _etherModifierId;
      quantity_ = _quantity;
    }
    
    public EtherModifierReward(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out etherModifierId_);
            break;
          }
          case 16: {
            input.ReadInt32(out quantity_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    #region Lite runtime methods
    /// <summary>
    /// Both fields are written in field order without checks, so even the default instance
    /// serializes to 4 bytes: two tags and two zero varints.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, etherModifierId_);
      output.WriteInt32(2, quantity_);
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, etherModifierId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, quantity_);
      return size;
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    public override int GetHashCode() {
      int hash = 0;
      
      return hash;
    }
    
    /// <summary>
    /// Only the two ints decide the result; any unknown data seen while parsing takes no part.
    /// </summary>
    public override bool Equals(object obj) {
      EtherModifierReward other = obj as EtherModifierReward;
      if (other == null)
        return false;
      if (etherModifierId_ != other.etherModifierId_) return false;
      if (quantity_ != other.quantity_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("etherModifierId", true, etherModifierId_, writer);
      PrintField("quantity", true, quantity_, writer);
    }
    #endregion
    
  }
  
  #endregion
}
