/*
 * Holds a read-only protocol buffer message with five fields: a list of card entries with counts,
 * a list of int32 values, a list of per-collection harvest records, an optional GlobalReward and a
 * collector-pass flag. An instance is built either from field values or by the stream constructor.
 * The stream constructor reads wire tags in a loop, sends each tag to its field, and after a
 * normal end of input puts shared empty read-only lists in place of any list it did not see.
 * WriteTo and CalcSerializedSize visit the fields in the same order with matching presence rules.
 * The three nested message types follow the same parse, write, size and compare pattern for their
 * own fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;
namespace Sh.ServerInteraction {
  #region Messages
  /// <summary>
  /// Every field is readonly, so changing any value means building a new instance through one of
  /// the constructors.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CollectionsEntry : pb::GeneratedMessageLite<CollectionsEntry> {
    /// <summary>
    /// Sets each list to a cached empty collection so that Count-based members such as
    /// CardInfosNullOrEmpty can be read without a null check.
    /// </summary>
    private CollectionsEntry() {
      cardInfos_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CollectionsEntry.Types.CardInfo>();
      harvestedGroupsRewards_ = pb::ReadOnlyCollectionsCache.Get<int>();
      collections_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CollectionsEntry.Types.HarvestedCollectionInfo>();
    }
    /// <summary>
    /// Built from nulls and false, so it has three empty lists, a null GlobalReward and
    /// HasCollectorPass false. DefaultInstance and DefaultInstanceForType return it.
    /// </summary>
    private static readonly CollectionsEntry defaultInstance = new CollectionsEntry(null, false, null, null, null);

    /// <summary>
    /// The comparison result is discarded. Reading Festival.Descriptor runs Festival's static
    /// initialization before this type is first used.
    /// </summary>
    static CollectionsEntry() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Festival.Descriptor, null);
    }

    /// <summary>
    /// A non-null list is wrapped in a ReadOnlyCollection, not copied, so later changes the caller
    /// makes to that list show through this message. A null list becomes the shared empty
    /// collection.
    /// </summary>
    public CollectionsEntry(global::Sh.ServerInteraction.CollectionsEntry.Types.GlobalReward _globalReward, bool _hasCollectorPass, scg::IList<global::Sh.ServerInteraction.CollectionsEntry.Types.CardInfo> _cardInfos, scg::IList<int> _harvestedGroupsRewards, scg::IList<global::Sh.ServerInteraction.CollectionsEntry.Types.HarvestedCollectionInfo> _collections) {
      cardInfos_ = _cardInfos == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CollectionsEntry.Types.CardInfo>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.CollectionsEntry.Types.CardInfo>(_cardInfos);
      harvestedGroupsRewards_ = _harvestedGroupsRewards == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_harvestedGroupsRewards);
      collections_ = _collections == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CollectionsEntry.Types.HarvestedCollectionInfo>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.CollectionsEntry.Types.HarvestedCollectionInfo>(_collections);
      globalReward_ = _globalReward;
      hasCollectorPass_ = _hasCollectorPass;
    }

    /// <summary>
    /// Lets a prototype such as DefaultInstance create a fresh instance parsed from the stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CollectionsEntry(input, extensionRegistry);
    }
    /// <summary>
    /// Each tag encodes field number shifted left by three plus wire type, and the switch matches
    /// the full tag value. A field seen twice is assigned again, so the later read replaces the
    /// earlier one.
    /// </summary>
    public CollectionsEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // ReadTag returns false at the end of input, which is the normal way out of the loop.
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // A zero tag carries field number 0, which is never legal, so parsing stops with an
          // exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was nested as a group, so reading stops here.
            // This path returns before the empty-list fill that follows the loop.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any tag not matched below, such as a field number this type does not declare, goes
            // to the base class's unknown-field handling instead of failing.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 is field 1 (1 << 3 = 8) with wire type 2, length-delimited. The nested type's
          // DefaultInstance is passed as the prototype for each element.
          case 10: {
            cardInfos_ = input.ReadMessageArray(tag, Sh.ServerInteraction.CollectionsEntry.Types.CardInfo.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 16 is field 2 as a plain varint and 18 is field 2 length-delimited (packed), so
          // both encodings are accepted.
          case 16:
          case 18: {
            harvestedGroupsRewards_ = input.ReadInt32Array(tag);
            break;
          }
          // Tag 26 is field 3, length-delimited, holding one harvest record per element.
          case 26: {
            collections_ = input.ReadMessageArray(tag, Sh.ServerInteraction.CollectionsEntry.Types.HarvestedCollectionInfo.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 34 is field 4. A single message is read, so globalReward_ stays null when the
          // field is absent.
          case 34: {
            globalReward_ = input.ReadMessage(global::Sh.ServerInteraction.CollectionsEntry.Types.GlobalReward.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 40 is field 5 as a varint boolean.
          case 40: {
            input.ReadBool(out hasCollectorPass_);
            break;
          }
        }
      }
      // Fields absent from the stream are still null here. Replacing them keeps the list
      // properties and Equals from dereferencing null.
      if (cardInfos_ == null) {
        cardInfos_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CollectionsEntry.Types.CardInfo>();
      }
      if (harvestedGroupsRewards_ == null) {
        harvestedGroupsRewards_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      if (collections_ == null) {
        collections_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CollectionsEntry.Types.HarvestedCollectionInfo>();
      }
      // Checks that the loop stopped on a zero tag rather than inside a group.
      input.CheckLastTagZero();
    }

    public static CollectionsEntry DefaultInstance { get { return defaultInstance; } }
    public override CollectionsEntry DefaultInstanceForType { get { return DefaultInstance; } }
    
    
    #region Nested types
    /// <summary>
    /// Holds the nested message types. Each one has its own default instance, stream constructor
    /// and serialization.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Pairs a card id with a count. Both are always serialized, even when they are zero.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class CardInfo : pb::GeneratedMessageLite<CardInfo> {
        private CardInfo() { }
        /// <summary>
        /// Both fields are zero in the default instance.
        /// </summary>
        private static readonly CardInfo defaultInstance = new CardInfo(0, 0);

        static CardInfo() {
          object.ReferenceEquals(global::Sh.ServerInteraction.Festival.Descriptor, null);
        }

        public CardInfo(int _cardId, int _count) {
          cardId_ = _cardId;
          count_ = _count;
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new CardInfo(input, extensionRegistry);
        }
        /// <summary>
        /// Tag 8 is field 1 and tag 16 is field 2, both varint int32. Other tags go through the
        /// same unknown-field and end-group handling as the outer message.
        /// </summary>
        public CardInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out cardId_);
                break;
              }
              case 16: {
                input.ReadInt32(out count_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }

        public static CardInfo DefaultInstance { get { return defaultInstance; } }
        public override CardInfo DefaultInstanceForType { get { return DefaultInstance; } }

        private readonly int cardId_;
        public int CardId {
          get { return cardId_; }
        }
        
        private readonly int count_;
        public int Count {
          get { return count_; }
        }
        
        /// <summary>
        /// Writes both fields unconditionally in field-number order, so a zero CardId still costs a
        /// tag byte plus one value byte.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, cardId_);
          output.WriteInt32(2, count_);
        }

        public override int SerializedSize { get { return CalcSerializedSize(); } }
        /// <summary>
        /// Example: CardId 7 and Count 3 give (1 tag + 1 value) + (1 + 1) = 4 bytes. A negative
        /// int32 is encoded as a 10-byte varint, so Count -1 alone costs 11 bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, cardId_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, count_);
          return size;
        }

        /// <summary>
        /// Every instance hashes to 0, so instances that are Equals always share a hash code.
        /// </summary>
        public override int GetHashCode() {
          return 0;
        }

        /// <summary>
        /// Two CardInfo values are equal only when both CardId and Count match.
        /// </summary>
        public override bool Equals(object obj) {
          CardInfo other = obj as CardInfo;
          if (other == null) return false;
          if (cardId_ != other.cardId_) return false;
          if (count_ != other.count_) return false;
          return true;
        }

        /// <summary>
        /// Presence is passed as true, so both fields are printed even when they are zero.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
					PrintField("cardId", true, cardId_, writer);
					PrintField("count", true, count_, writer);
        }
      }

      /// <summary>
      /// Records a collection id, whether it was harvested with the collector's pass, and a
      /// harvested count. All three are always written.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class HarvestedCollectionInfo : pb::GeneratedMessageLite<HarvestedCollectionInfo> {
        private HarvestedCollectionInfo() { }
        /// <summary>
        /// Default is id 0, false and count 0.
        /// </summary>
        private static readonly HarvestedCollectionInfo defaultInstance = new HarvestedCollectionInfo(0, false, 0);

        static HarvestedCollectionInfo() {
          object.ReferenceEquals(global::Sh.ServerInteraction.Festival.Descriptor, null);
        }

        public HarvestedCollectionInfo(int _collectionId, bool _hasHarvestedWithCollectorsPass, int _harvestedCount) {
          collectionId_ = _collectionId;
          hasHarvestedWithCollectorsPass_ = _hasHarvestedWithCollectorsPass;
          harvestedCount_ = _harvestedCount;
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new HarvestedCollectionInfo(input, extensionRegistry);
        }
        /// <summary>
        /// Tag 8 is field 1 (int32), 16 is field 2 (bool) and 24 is field 3 (int32), all varints.
        /// </summary>
        public HarvestedCollectionInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out collectionId_);
                break;
              }
              case 16: {
                input.ReadBool(out hasHarvestedWithCollectorsPass_);
                break;
              }
              case 24: {
                input.ReadInt32(out harvestedCount_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }

        public static HarvestedCollectionInfo DefaultInstance { get { return defaultInstance; } }
        public override HarvestedCollectionInfo DefaultInstanceForType { get { return DefaultInstance; } }

        private readonly int collectionId_;
        public int CollectionId {
          get { return collectionId_; }
        }
        
        private readonly bool hasHarvestedWithCollectorsPass_;
        public bool HasHarvestedWithCollectorsPass {
          get { return hasHarvestedWithCollectorsPass_; }
        }
        
        private readonly int harvestedCount_;
        public int HarvestedCount {
          get { return harvestedCount_; }
        }
        
        /// <summary>
        /// Fields are written unconditionally in order 1, 2, 3.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, collectionId_);
          output.WriteBool(2, hasHarvestedWithCollectorsPass_);
          output.WriteInt32(3, harvestedCount_);
        }

        public override int SerializedSize { get { return CalcSerializedSize(); } }
        /// <summary>
        /// Example: id 300, true, count 5 give (1 + 2) + (1 + 1) + (1 + 1) = 7 bytes, since 300
        /// needs a two-byte varint.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, collectionId_);
          size += pb::CodedOutputStream.ComputeBoolSize(2, hasHarvestedWithCollectorsPass_);
          size += pb::CodedOutputStream.ComputeInt32Size(3, harvestedCount_);
          return size;
        }

        public override int GetHashCode() {
          return 0;
        }

        /// <summary>
        /// Compares the three fields by value.
        /// </summary>
        public override bool Equals(object obj) {
          HarvestedCollectionInfo other = obj as HarvestedCollectionInfo;
          if (other == null) return false;
          if (collectionId_ != other.collectionId_) return false;
          if (hasHarvestedWithCollectorsPass_ != other.hasHarvestedWithCollectorsPass_) return false;
          if (harvestedCount_ != other.harvestedCount_) return false;
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
					PrintField("collectionId", true, collectionId_, writer);
					PrintField("hasHarvestedWithCollectorsPass", true, hasHarvestedWithCollectorsPass_, writer);
					PrintField("harvestedCount", true, harvestedCount_, writer);
        }
      }

      /// <summary>
      /// Holds two harvest flags plus an optional reward preview and an optional reward, both from
      /// Sh.Settings. Presence of the two messages is tracked only by null.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class GlobalReward : pb::GeneratedMessageLite<GlobalReward> {
        private GlobalReward() { }
        /// <summary>
        /// Default is both flags false with no preview and no reward.
        /// </summary>
        private static readonly GlobalReward defaultInstance = new GlobalReward(false, false, null, null);

        static GlobalReward() {
          object.ReferenceEquals(global::Sh.ServerInteraction.Festival.Descriptor, null);
        }

        public GlobalReward(bool _isHarvested, bool _isHarvestedWithCollectorPass, global::Sh.Settings.EquipmentTemplate _rewardPreview, global::Sh.Settings.Reward _reward) {
          isHarvested_ = _isHarvested;
          isHarvestedWithCollectorPass_ = _isHarvestedWithCollectorPass;
          rewardPreview_ = _rewardPreview;
          reward_ = _reward;
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new GlobalReward(input, extensionRegistry);
        }
        /// <summary>
        /// Tags 8 and 16 are the two bool varints. Tags 26 and 34 are fields 3 and 4, each read as
        /// a single length-delimited message.
        /// </summary>
        public GlobalReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadBool(out isHarvested_);
                break;
              }
              case 16: {
                input.ReadBool(out isHarvestedWithCollectorPass_);
                break;
              }
              case 26: {
                rewardPreview_ = input.ReadMessage(global::Sh.Settings.EquipmentTemplate.DefaultInstance, extensionRegistry);
                break;
              }
              case 34: {
                reward_ = input.ReadMessage(global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }

        public static GlobalReward DefaultInstance { get { return defaultInstance; } }
        public override GlobalReward DefaultInstanceForType { get { return DefaultInstance; } }

        private readonly bool isHarvested_;
        public bool IsHarvested {
          get { return isHarvested_; }
        }
        
        private readonly bool isHarvestedWithCollectorPass_;
        public bool IsHarvestedWithCollectorPass {
          get { return isHarvestedWithCollectorPass_; }
        }
        
        private readonly global::Sh.Settings.EquipmentTemplate rewardPreview_;
        /// <summary>
        /// There is no separate flag, so a preview counts as present exactly when the reference is
        /// non-null.
        /// </summary>
        public bool HasRewardPreview {
          get { return rewardPreview_ != null; }
        }
        public global::Sh.Settings.EquipmentTemplate RewardPreview {
          get { return rewardPreview_; }
        }
        
        private readonly global::Sh.Settings.Reward reward_;
        public bool HasReward {
          get { return reward_ != null; }
        }
        public global::Sh.Settings.Reward Reward {
          get { return reward_; }
        }
        
        /// <summary>
        /// The two flags are always written. The two messages are written only when non-null, which
        /// matches HasRewardPreview and HasReward.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteBool(1, isHarvested_);
          output.WriteBool(2, isHarvestedWithCollectorPass_);
          if (rewardPreview_ != null) {
            output.WriteMessage(3, rewardPreview_);
          }
          if (reward_ != null) {
            output.WriteMessage(4, reward_);
          }
        }

        public override int SerializedSize { get { return CalcSerializedSize(); } }
        /// <summary>
        /// Mirrors WriteTo. Example: both flags plus no messages give 2 + 2 = 4 bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeBoolSize(1, isHarvested_);
          size += pb::CodedOutputStream.ComputeBoolSize(2, isHarvestedWithCollectorPass_);
          if (rewardPreview_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, rewardPreview_);
          }
          if (reward_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(4, reward_);
          }
          return size;
        }

        public override int GetHashCode() {
          return 0;
        }

        /// <summary>
        /// A null message equals only another null. Otherwise comparison is delegated to that
        /// message's Equals.
        /// </summary>
        public override bool Equals(object obj) {
          GlobalReward other = obj as GlobalReward;
          if (other == null) return false;
          if (isHarvested_ != other.isHarvested_) return false;
          if (isHarvestedWithCollectorPass_ != other.isHarvestedWithCollectorPass_) return false;
          if (rewardPreview_ == null) {
            if (other.rewardPreview_ != null) return false;
          } else if (!rewardPreview_.Equals(other.rewardPreview_)) return false;
          if (reward_ == null) {
            if (other.reward_ != null) return false;
          } else if (!reward_.Equals(other.reward_)) return false;
          return true;
        }

        /// <summary>
        /// The message fields are printed only when present. The flags are always printed.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
					PrintField("isHarvested", true, isHarvested_, writer);
					PrintField("isHarvestedWithCollectorPass", true, isHarvestedWithCollectorPass_, writer);
					PrintField("rewardPreview", rewardPreview_ != null, rewardPreview_, writer);
					PrintField("reward", reward_ != null, reward_, writer);
        }
      }
    }
    #endregion

    /// <summary>
    /// This list is never null once the stream constructor's post-loop fill has run, or after
    /// either field constructor.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.CollectionsEntry.Types.CardInfo> cardInfos_;
    /// <summary>
    /// Despite the name, this only checks Count and would throw if the list were null.
    /// </summary>
    public bool CardInfosNullOrEmpty {
      get { return cardInfos_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.CollectionsEntry.Types.CardInfo> CardInfosList {
      get { return cardInfos_; }
    }

    /// <summary>
    /// Field 2 values are kept as plain ints in the order they were read.
    /// </summary>
    private readonly sco::ReadOnlyCollection<int> harvestedGroupsRewards_;
    public bool HarvestedGroupsRewardsNullOrEmpty {
      get { return harvestedGroupsRewards_.Count == 0; }
    }
    public sco::ReadOnlyCollection<int> HarvestedGroupsRewardsList {
      get { return harvestedGroupsRewards_; }
    }

    /// <summary>
    /// Field 3 harvest records, kept in stream order.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.CollectionsEntry.Types.HarvestedCollectionInfo> collections_;
    public bool CollectionsNullOrEmpty {
      get { return collections_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.CollectionsEntry.Types.HarvestedCollectionInfo> CollectionsList {
      get { return collections_; }
    }

    /// <summary>
    /// Can be null, for example in the default instance. There is no Has property, so callers must
    /// check for null.
    /// </summary>
    private readonly global::Sh.ServerInteraction.CollectionsEntry.Types.GlobalReward globalReward_;
    public global::Sh.ServerInteraction.CollectionsEntry.Types.GlobalReward GlobalReward {
      get { return globalReward_; }
    }

    private readonly bool hasCollectorPass_;
    public bool HasCollectorPass {
      get { return hasCollectorPass_; }
    }

    /// <summary>
    /// Lists are written only when non-empty and GlobalReward only when non-null, so an empty
    /// default instance serializes to just the field-5 boolean.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Field 2 goes through WriteInt32Array. The size calculation below charges one tag byte per
      // element, which fits one tag per value.
      if (cardInfos_ != null && cardInfos_.Count > 0) {
        output.WriteMessageArray(1, cardInfos_);
      }
      if (harvestedGroupsRewards_ != null && harvestedGroupsRewards_.Count > 0) {
        output.WriteInt32Array(2, harvestedGroupsRewards_);
      }
      if (collections_ != null && collections_.Count > 0) {
        output.WriteMessageArray(3, collections_);
      }
      if (globalReward_ != null) {
        output.WriteMessage(4, globalReward_);
      }
      output.WriteBool(5, hasCollectorPass_);
    }

    public override int SerializedSize { get { return CalcSerializedSize(); } }
    /// <summary>
    /// Must match WriteTo byte for byte, because it is what SerializedSize reports for this
    /// message.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (cardInfos_ != null) {
        foreach (global::Sh.ServerInteraction.CollectionsEntry.Types.CardInfo element in cardInfos_) {
          // ComputeMessageSize includes the tag and length prefix for each card entry, not just
          // its body.
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      {
        // No null check is made here, so this block relies on harvestedGroupsRewards_ being
        // non-null.
        int dataSize = 0;
        foreach (int element in HarvestedGroupsRewardsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Adds one byte per element for tag 16, which fits in a single byte. Example: values 5 and
        // 300 give 1 + 2 = 3 data bytes plus 2 tag bytes, 5 in all.
        size += harvestedGroupsRewards_.Count;
      }
      if (collections_ != null) {
        foreach (global::Sh.ServerInteraction.CollectionsEntry.Types.HarvestedCollectionInfo element in collections_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      if (globalReward_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, globalReward_);
      }
      // A boolean field always costs 2 bytes: one tag byte and one value byte.
      size += pb::CodedOutputStream.ComputeBoolSize(5, hasCollectorPass_);
      return size;
    }

    /// <summary>
    /// Constant hash, which stays consistent with Equals for every instance.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Lists must match element by element in the same order. The same cards in a different order
    /// compare unequal.
    /// </summary>
    public override bool Equals(object obj) {
      CollectionsEntry other = obj as CollectionsEntry;
      if (other == null) return false;
      if(cardInfos_.Count != other.cardInfos_.Count) return false;
      for (int i = 0; i < cardInfos_.Count; i++) {
        if (!cardInfos_[i].Equals(other.cardInfos_[i])) return false;
      }
      if(harvestedGroupsRewards_.Count != other.harvestedGroupsRewards_.Count) return false;
      for (int i = 0; i < harvestedGroupsRewards_.Count; i++) {
        if (!harvestedGroupsRewards_[i].Equals(other.harvestedGroupsRewards_[i])) return false;
      }
      if(collections_.Count != other.collections_.Count) return false;
      for (int i = 0; i < collections_.Count; i++) {
        if (!collections_[i].Equals(other.collections_[i])) return false;
      }
      if (globalReward_ == null) {
        if (other.globalReward_ != null) return false;
      } else if (!globalReward_.Equals(other.globalReward_)) return false;
      if (hasCollectorPass_ != other.hasCollectorPass_) return false;
      return true;
    }

    /// <summary>
    /// List fields are printed by the collection overload. The scalar and GlobalReward fields are
    /// passed with presence true.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
			PrintField("cardInfos", cardInfos_, writer);
			PrintField("harvestedGroupsRewards", harvestedGroupsRewards_, writer);
			PrintField("collections", collections_, writer);
			PrintField("globalReward", true, globalReward_, writer);
			PrintField("hasCollectorPass", true, hasCollectorPass_, writer);
    }
  }
  #endregion
  
}

#endregion Designer generated code
