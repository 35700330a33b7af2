/*
 * Defines four immutable protocol-buffer-lite notification messages, each tied to Notification as
 * an extension through its Ext field and ExtFieldNumber (39 to 42). Each message can be built from
 * plain values or parsed from a coded input stream. Parsing reads tags in a loop and switches on
 * each tag to fill the matching field. WriteTo and SerializedSize both go through the same private
 * CalcSerializedSize, so the size they report matches the bytes written. Equals compares field by
 * field, and PrintTo renders the fields as text.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  /// <summary>
  /// Carries a list of card drops, a source type with its own presence flag, and a reason string.
  /// It is used as extension field 39 of Notification.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CollectionCardsDropNotification : pb::GeneratedMessageLite<CollectionCardsDropNotification> {
    private static readonly CollectionCardsDropNotification defaultInstance;
    public const int ExtFieldNumber = 39;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.CollectionCardsDropNotification> Ext;
    private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.CollectionCardsDropNotification.Types.CardDrop> cards_;
    /// <summary>
    /// Presence is tracked apart from the value because UNSPECIFIED is 0, the same as the enum's
    /// default. Without the flag, an absent field could not be told apart from an explicit
    /// UNSPECIFIED.
    /// </summary>
    private readonly bool hasSourceType;
    private readonly global::Sh.ServerInteraction.CollectionCardsDropNotification.Types.DropSourceType sourceType_;
    private readonly string reasonLid_;
    /// <summary>
    /// A null list is replaced by the cached collection from ReadOnlyCollectionsCache. A non-null
    /// list is wrapped by ReadOnlyCollection, which does not copy it, so later changes the caller
    /// makes to that list remain visible here. A null _sourceType leaves hasSourceType false and
    /// sourceType_ at 0.
    /// </summary>
    public CollectionCardsDropNotification(scg::IList<global::Sh.ServerInteraction.CollectionCardsDropNotification.Types.CardDrop> _cards, global::Sh.ServerInteraction.CollectionCardsDropNotification.Types.DropSourceType? _sourceType, string _reasonLid) {
      cards_ = _cards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CollectionCardsDropNotification.Types.CardDrop>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.CollectionCardsDropNotification.Types.CardDrop>(_cards);
      if (_sourceType != null) {
        this.sourceType_ = _sourceType.Value;
        hasSourceType = true;
      }
      this.reasonLid_ = _reasonLid;
    }

    /// <summary>
    /// Each tag is the field number shifted left by three, combined with the wire type. So 10 is
    /// field 1 length-delimited, 16 is field 2 varint, and 26 is field 3 length-delimited. The
    /// readonly fields may be filled through out and ref only because this is a constructor.
    /// </summary>
    public CollectionCardsDropNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // Field numbers start at 1, so a tag of 0 can never be valid and the parse is aborted.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it sits inside a group. The method returns
            // at once, so the null fallback after the loop does not run on this path.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any tag not matched by the cases below is passed with the extension registry to
            // ParseUnknownField, and the loop continues.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            cards_ = input.ReadMessageArray<global::Sh.ServerInteraction.CollectionCardsDropNotification.Types.CardDrop>(tag, global::Sh.ServerInteraction.CollectionCardsDropNotification.Types.CardDrop.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            // hasSourceType is set only when ReadEnum returns true; otherwise it stays false even
            // though field 2 was present in the stream.
            if (input.ReadEnum(ref sourceType_)) {
              hasSourceType = true;
            }
            break;
          }
          case 26: {
            input.ReadString(out reasonLid_);
            break;
          }
        }
      }
      
      // When the loop ends normally and no field 1 appeared, the null list is replaced by the
      // cached collection, so CardsList and CardsNullOrEmpty have a collection to read.
      if (cards_ == null) {
        cards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CollectionCardsDropNotification.Types.CardDrop>();
      }
      input.CheckLastTagZero();
    }
    
    static CollectionCardsDropNotification() {
      // The default instance passes UNSPECIFIED explicitly, so its HasSourceType is true. As a
      // result, Equals between it and a parsed message with no field 2 returns false, because the
      // presence flags differ.
      defaultInstance = new CollectionCardsDropNotification(null, global::Sh.ServerInteraction.CollectionCardsDropNotification.Types.DropSourceType.UNSPECIFIED, null);
      // Reading the static Notifications.Descriptor makes the runtime run the Notifications type
      // initializer before this type is used; the comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CollectionCardsDropNotification(input, extensionRegistry);
    }
    
    public static CollectionCardsDropNotification DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CollectionCardsDropNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Returns true for a list with zero items. It reads cards_.Count directly, so it depends on
    /// cards_ having been assigned by a constructor.
    /// </summary>
    public bool CardsNullOrEmpty {
      get { return cards_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.CollectionCardsDropNotification.Types.CardDrop> CardsList {
      get { return cards_; }
    }
    
    public bool HasSourceType {
      get { return hasSourceType; }
    }
    public global::Sh.ServerInteraction.CollectionCardsDropNotification.Types.DropSourceType SourceType {
      get { return sourceType_; }
    }
    
    public string ReasonLid {
      get { return reasonLid_; }
    }
    
    /// <summary>
    /// Fields are emitted in ascending field-number order. Cards are written only when the list is
    /// non-empty, the source type only when its flag is set, and the reason string on every call.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (cards_ != null && cards_.Count > 0)
        output.WriteMessageArray(1, cards_);
      if (hasSourceType)
        output.WriteEnum(2, (int) sourceType_, sourceType_);
      output.WriteString(3, reasonLid_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Adds the tag plus payload size of every card element and of each field that WriteTo emits,
    /// so the two must change together. For example, a sourceType of SHOP_PURCHASE (1) adds one tag
    /// byte and one varint byte, which is 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (cards_ != null)
        foreach (global::Sh.ServerInteraction.CollectionCardsDropNotification.Types.CardDrop element in cards_)
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      if (hasSourceType)
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) SourceType);
      size += pb::CodedOutputStream.ComputeStringSize(3, reasonLid_);
      return size;
    }
    /// <summary>
    /// A constant hash stays consistent with Equals, since any two equal messages share it. The
    /// cost is that every instance falls into the same hash bucket.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// If both lists are the same reference, the element loop is skipped. Otherwise the counts must
    /// match and the elements must match in order through CardDrop.Equals. The source type value
    /// matters only when both flags are set, and the C# string operator compares reasonLid_ by
    /// value, so two nulls are equal.
    /// </summary>
    public override bool Equals(object obj) {
      CollectionCardsDropNotification other = obj as CollectionCardsDropNotification;
      if (other == null) return false;
      if (cards_ != other.cards_) {
        if (cards_.Count != other.cards_.Count) return false;
        for (int ix = 0; ix < cards_.Count; ix++)
          if (!cards_[ix].Equals(other.cards_[ix])) return false;
      }
      if (hasSourceType != other.hasSourceType || (hasSourceType && !sourceType_.Equals(other.sourceType_))) return false;
      if (reasonLid_ != other.reasonLid_) return false;
      return true;
    }
    
    
    /// <summary>
    /// Cards use the list overload of PrintField. The source type is printed according to its
    /// presence flag. reasonLid is always passed true for presence.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("cards", cards_, writer);
      PrintField("sourceType", hasSourceType, sourceType_, writer);
      PrintField("reasonLid", true, reasonLid_, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      
      /// <summary>
      /// Pairs a card id with a count, stored as varint fields 1 and 2. It keeps no presence flags,
      /// so a field missing from the stream and an explicit 0 look the same.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class CardDrop : pb::GeneratedMessageLite<CardDrop> {
        private static readonly CardDrop defaultInstance;
        private readonly int cardId_;
        
        private readonly int count_;
        private CardDrop() { }
        public CardDrop(int _cardId, int _count) {
          cardId_ = _cardId;
          count_ = _count;
        }

        /// <summary>
        /// Tag 8 is field 1 (card id) and tag 16 is field 2 (count), both varints. A field missing
        /// from the stream keeps the default 0.
        /// </summary>
        public CardDrop(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
        
        static CardDrop() {
          // The default instance is (0, 0), the same values left by parsing an empty stream, so
          // the two compare equal.
          defaultInstance = new CardDrop(0, 0);
          object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new CardDrop(input, extensionRegistry);
        }
        
        public static CardDrop DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override CardDrop DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int CardId {
          get { return cardId_; }
        }
        
        public int Count {
          get { return count_; }
        }
        
        /// <summary>
        /// Both fields are written even when they are zero, so an all-zero drop still costs four
        /// bytes: one tag byte and one value byte for each field.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, cardId_);
          output.WriteInt32(2, count_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// For example, cardId 5 costs 1 tag byte plus 1 value byte, which is 2. Count 300 needs
        /// two varint bytes, which is 3, for a total of 5. A negative int32 is sign-extended to a
        /// 10-byte varint, so a cardId of -1 alone takes 11 bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, cardId_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, count_);
          return size;
        }
        public override int GetHashCode() {
          return 0;
        }
        
        public override bool Equals(object obj) {
          CardDrop other = obj as CardDrop;
          if (other == null) return false;
          if (cardId_ != other.cardId_) return false;
          if (count_ != other.count_) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("cardId", true, cardId_, writer);
          PrintField("count", true, count_, writer);
        }
      }
      
      /// <summary>
      /// UNSPECIFIED has value 0, which is also default(DropSourceType). This is why the parent
      /// message keeps hasSourceType alongside the value.
      /// </summary>
      public enum DropSourceType {
        UNSPECIFIED = 0,
        SHOP_PURCHASE = 1,
        DROP_RULE = 2,
      }
      
    }
    #endregion
    
  }
  
  /// <summary>
  /// Carries a reward list, a collection set id and a reason, used as extension field 40 of
  /// Notification. There are no presence flags, so the reason and the id are serialized on every
  /// write.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RewardForCollectorsPassNotification : pb::GeneratedMessageLite<RewardForCollectorsPassNotification> {
    private static readonly RewardForCollectorsPassNotification defaultInstance;
    public const int ExtFieldNumber = 40;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.RewardForCollectorsPassNotification> Ext;
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
    private readonly int collectionSetId_;
    /// <summary>
    /// Reason has no member with value 0. The initializer runs before any constructor body, so a
    /// parsed message without field 2 keeps HARVEST_COLLECTION_WITH_COLLECTORS_PASS (1) rather than
    /// an unnamed 0.
    /// </summary>
    private readonly global::Sh.ServerInteraction.RewardForCollectorsPassNotification.Types.Reason reason_ = global::Sh.ServerInteraction.RewardForCollectorsPassNotification.Types.Reason.HARVEST_COLLECTION_WITH_COLLECTORS_PASS;
    /// <summary>
    /// The field initializer for reason_ still applies here; only the reward list needs to be set.
    /// </summary>
    private RewardForCollectorsPassNotification() {
      rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
    }
    /// <summary>
    /// The argument order differs from the field numbers: reason is field 2, set id is field 3 and
    /// rewards is field 1. A non-null list is wrapped, not copied.
    /// </summary>
    public RewardForCollectorsPassNotification(global::Sh.ServerInteraction.RewardForCollectorsPassNotification.Types.Reason _reason, int _collectionSetId, scg::IList<global::Sh.Settings.Reward> _rewards) {
      rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
      this.reason_ = _reason;
      this.collectionSetId_ = _collectionSetId;
    }

    /// <summary>
    /// Tag 10 is the reward list (field 1, length-delimited), tag 16 is the reason (field 2,
    /// varint) and tag 24 is the set id (field 3, varint).
    /// </summary>
    public RewardForCollectorsPassNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            // The result of ReadEnum is not checked here, because this message keeps no presence
            // flag for reason.
            input.ReadEnum(ref reason_);
            break;
          }
          case 24: {
            input.ReadInt32(out collectionSetId_);
            break;
          }
        }
      }
      
      if (rewards_ == null) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      input.CheckLastTagZero();
    }
    
    static RewardForCollectorsPassNotification() {
      // The reason (1) and set id (0) match what a parse of an empty stream leaves behind.
      defaultInstance = new RewardForCollectorsPassNotification(global::Sh.ServerInteraction.RewardForCollectorsPassNotification.Types.Reason.HARVEST_COLLECTION_WITH_COLLECTORS_PASS, 0, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RewardForCollectorsPassNotification(input, extensionRegistry);
    }
    
    public static RewardForCollectorsPassNotification DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RewardForCollectorsPassNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool RewardsNullOrEmpty {
      get { return rewards_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }
    
    public global::Sh.ServerInteraction.RewardForCollectorsPassNotification.Types.Reason Reason {
      get { return reason_; }
    }
    
    public int CollectionSetId {
      get { return collectionSetId_; }
    }
    
    /// <summary>
    /// Rewards are written only when the list is non-empty. The reason and the set id are written
    /// on every call, even at their default values.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (rewards_ != null && rewards_.Count > 0)
        output.WriteMessageArray(1, rewards_);
      output.WriteEnum(2, (int) reason_, reason_);
      output.WriteInt32(3, collectionSetId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// For example, reason PURCHASE_COLLECTORS_PASS (3) adds 2 bytes and set id 12 adds 2 bytes.
    /// With no rewards the total is 4.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (rewards_ != null)
        foreach (global::Sh.Settings.Reward element in rewards_)
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Reason);
      size += pb::CodedOutputStream.ComputeInt32Size(3, collectionSetId_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Same list comparison as the card notification: a shared reference skips the element loop,
    /// and otherwise the count and each element in order must match. The enum and the int are then
    /// compared by value.
    /// </summary>
    public override bool Equals(object obj) {
      RewardForCollectorsPassNotification other = obj as RewardForCollectorsPassNotification;
      if (other == null) return false;
      if (rewards_ != other.rewards_) {
        if (rewards_.Count != other.rewards_.Count) return false;
        for (int ix = 0; ix < rewards_.Count; ix++)
          if (!rewards_[ix].Equals(other.rewards_[ix])) return false;
      }
      if (reason_ != other.reason_) return false;
      if (collectionSetId_ != other.collectionSetId_) return false;
      return true;
    }
    
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("rewards", rewards_, writer);
      PrintField("reason", true, reason_, writer);
      PrintField("collectionSetId", true, collectionSetId_, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      
      public enum Reason {
        HARVEST_COLLECTION_WITH_COLLECTORS_PASS = 1,
        HARVEST_FULL_REWARD_WITH_COLLECTORS_PASS = 2,
        PURCHASE_COLLECTORS_PASS = 3,
      }
      
    }
    #endregion
    
  }
  
  /// <summary>
  /// Carries a reward list (field 1) and a set id (field 2), used as extension field 41 of
  /// Notification.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CollectionMainRewardNotification : pb::GeneratedMessageLite<CollectionMainRewardNotification> {
    private static readonly CollectionMainRewardNotification defaultInstance;
    public const int ExtFieldNumber = 41;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.CollectionMainRewardNotification> Ext;
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
    private readonly int setId_;
    private CollectionMainRewardNotification() {
      rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
    }
    public CollectionMainRewardNotification(int _setId, scg::IList<global::Sh.Settings.Reward> _rewards) {
      rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
      this.setId_ = _setId;
    }

    /// <summary>
    /// Tag 10 is the reward list (length-delimited) and tag 16 is the set id (varint).
    /// </summary>
    public CollectionMainRewardNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            input.ReadInt32(out setId_);
            break;
          }
        }
      }
      
      if (rewards_ == null) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      input.CheckLastTagZero();
    }
    
    static CollectionMainRewardNotification() {
      // A set id of 0 and a null list give the same values that parsing an empty stream produces.
      defaultInstance = new CollectionMainRewardNotification(0, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CollectionMainRewardNotification(input, extensionRegistry);
    }
    
    public static CollectionMainRewardNotification DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CollectionMainRewardNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool RewardsNullOrEmpty {
      get { return rewards_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }
    
    public int SetId {
      get { return setId_; }
    }
    
    /// <summary>
    /// The set id is written on every call, so even a default message costs two bytes for field 2.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (rewards_ != null && rewards_.Count > 0)
        output.WriteMessageArray(1, rewards_);
      output.WriteInt32(2, setId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// For example, setId 0 with no rewards sums to 2. Each reward then adds its own
    /// ComputeMessageSize, which includes the tag and length prefix.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (rewards_ != null)
        foreach (global::Sh.Settings.Reward element in rewards_)
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      size += pb::CodedOutputStream.ComputeInt32Size(2, setId_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      CollectionMainRewardNotification other = obj as CollectionMainRewardNotification;
      if (other == null) return false;
      if (rewards_ != other.rewards_) {
        if (rewards_.Count != other.rewards_.Count) return false;
        for (int ix = 0; ix < rewards_.Count; ix++)
          if (!rewards_[ix].Equals(other.rewards_[ix])) return false;
      }
      if (setId_ != other.setId_) return false;
      return true;
    }
    
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("rewards", rewards_, writer);
      PrintField("setId", true, setId_, writer);
    }
  }
  
  /// <summary>
  /// Carries an id and a reward list, used as extension field 42 of Notification. Unlike the other
  /// three messages, rewards are field 2 here and the id is field 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AdsWatchNotification : pb::GeneratedMessageLite<AdsWatchNotification> {
    private static readonly AdsWatchNotification defaultInstance;
    public const int ExtFieldNumber = 42;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.AdsWatchNotification> Ext;
    private readonly int id_;
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
    private AdsWatchNotification() {
      rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
    }
    public AdsWatchNotification(int _id, scg::IList<global::Sh.Settings.Reward> _rewards) {
      this.id_ = _id;
      rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
    }

    /// <summary>
    /// Tag 8 is the id (field 1, varint) and tag 18 is the reward list (field 2, length-delimited).
    /// </summary>
    public AdsWatchNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 18: {
            rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      if (rewards_ == null) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      input.CheckLastTagZero();
    }
    
    static AdsWatchNotification() {
      // An id of 0 and a null list give the same values that a parse of an empty stream leaves.
      defaultInstance = new AdsWatchNotification(0, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AdsWatchNotification(input, extensionRegistry);
    }
    
    public static AdsWatchNotification DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AdsWatchNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Id {
      get { return id_; }
    }
    
    public bool RewardsNullOrEmpty {
      get { return rewards_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }
    
    /// <summary>
    /// The id is written first to keep ascending field order; rewards follow only when the list is
    /// non-empty.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      if (rewards_ != null && rewards_.Count > 0)
        output.WriteMessageArray(2, rewards_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// For example, id 7 with no rewards gives 1 tag byte plus 1 value byte, which is 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      if (rewards_ != null)
        foreach (global::Sh.Settings.Reward element in rewards_)
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// The id is compared before the list, so messages that differ in id return false without
    /// looping over rewards.
    /// </summary>
    public override bool Equals(object obj) {
      AdsWatchNotification other = obj as AdsWatchNotification;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (rewards_ != other.rewards_) {
        if (rewards_.Count != other.rewards_.Count) return false;
        for (int ix = 0; ix < rewards_.Count; ix++)
          if (!rewards_[ix].Equals(other.rewards_[ix])) return false;
      }
      return true;
    }
    
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("rewards", rewards_, writer);
    }
  }
  
}
