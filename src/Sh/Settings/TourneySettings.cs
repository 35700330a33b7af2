/*
 * Models tourney configuration as immutable protocol buffer messages on the library's
 * GeneratedMessageLite base. The outer message carries a period count, an optional shop, a season,
 * a ticket-source mask, several news messages and chat settings, plus a list of
 * per-throne-room-grade settings. Each grade entry nests rewards per participation type, and each
 * of those holds place-range reward tiers, an optional chance award and per-battle rewards. Every
 * type is filled either by its value constructor or by a stream constructor that switches on wire
 * tags. WriteTo writes the fields back under the same field numbers, Equals compares them field by
 * field, and PrintTo renders them as text.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;



namespace Sh.Settings {
  /// <summary>
  /// Holds all tourney settings that are static. e.g. settings that should not/can not (e.g. crons) change during the tourney runtime
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneySettings : pb::GeneratedMessageLite<TourneySettings> {
    /// <summary>
    /// Shared empty message returned by DefaultInstance: period count 0, every nested message null,
    /// and the grade list set to the cached empty collection. Because the last argument is a null
    /// int?, hasTicketSourcesIntMask stays false.
    /// </summary>
    private static readonly TourneySettings defaultInstance = new TourneySettings(0, null, null, null, null, null, null, null, null, null, null);
    /// <summary>
    /// Plain scalar with no presence flag: it is 0 when the field never arrived, and WriteTo emits
    /// it unconditionally.
    /// </summary>
    private readonly int periodsCount_;
    /// <summary>
    /// Read-only view over the grade entries; the value and private constructors substitute the
    /// cached empty collection for null, so Count can be read after either of them.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.TourneySettings.Types.SettingsPerThroneRoomGrade> settingsPerThroneRoomGrade_;
    private readonly global::Sh.Settings.TourneyShop shop_;
    private readonly global::Sh.Settings.TourneySeason seasons_;
    /// <summary>
    /// Presence flag kept apart from the value because 0 is a possible mask. It lets an explicit 0
    /// be told apart from "not set" in WriteTo, CalcSerializedSize, Equals and PrintTo.
    /// </summary>
    private readonly bool hasTicketSourcesIntMask;
    private readonly int ticketSourcesIntMask_;
    /// <summary>
    /// Each news message below is optional: null means absent, and WriteTo and CalcSerializedSize
    /// then skip its field number.
    /// </summary>
    private readonly global::Sh.Settings.NewsMessage defaultRewardMessage_;
    private readonly global::Sh.Settings.NewsMessage winnerRewardMessage_;
    private readonly global::Sh.Settings.NewsMessage tourneyEndWithoutRewardMessage_;
    private readonly global::Sh.Settings.NewsMessage superPrizeRewardMessage_;
    private readonly global::Sh.Settings.NewsMessage seasonRewardMessage_;
    private readonly global::Sh.Settings.TourneyChatSettings tourneyChatSettings_;
    
    /// <summary>
    /// Reading Descriptor runs the static initialization of the Proto.TourneySettings class before
    /// this type's members are used; the comparison result itself is thrown away.
    /// </summary>
    static TourneySettings() {
      object.ReferenceEquals(global::Sh.Settings.Proto.TourneySettings.Descriptor, null);
    }
    
    /// <summary>
    /// Value constructor; its parameter order differs from the field-number order, so callers must
    /// match arguments by position carefully. For example, passing null for _ticketSourcesIntMask
    /// leaves the mask 0 with the flag false. Passing 0 sets the flag true, so WriteTo then emits
    /// field 9 with value 0.
    /// </summary>
    public TourneySettings(int _periodsCount, TourneySeason _seasons, global::Sh.Settings.NewsMessage _defaultRewardMessage, global::Sh.Settings.NewsMessage _winnerRewardMessage, global::Sh.Settings.NewsMessage _tourneyEndWithoutRewardMessage, global::Sh.Settings.NewsMessage _superPrizeRewardMessage, global::Sh.Settings.NewsMessage _seasonRewardMessage, global::Sh.Settings.TourneyChatSettings _tourneyChatSettings, scg::IList<global::Sh.Settings.TourneySettings.Types.SettingsPerThroneRoomGrade> _settingsPerThroneRoomGrade, TourneyShop _shop, int? _ticketSourcesIntMask) {
      #pragma warning disable 0612, 1591
      periodsCount_ = _periodsCount;
      // A null list becomes the shared cached empty collection. A non-null list is wrapped rather
      // than copied, so later changes to the caller's list show through this read-only view.
      settingsPerThroneRoomGrade_ = _settingsPerThroneRoomGrade == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TourneySettings.Types.SettingsPerThroneRoomGrade>() : new sco::ReadOnlyCollection<global::Sh.Settings.TourneySettings.Types.SettingsPerThroneRoomGrade>(_settingsPerThroneRoomGrade);
      shop_ = _shop;
      seasons_ = _seasons;
      // The mask and its flag are set together only when the nullable argument carries a value;
      // otherwise both keep their defaults of 0 and false.
      if (_ticketSourcesIntMask != null) {
        ticketSourcesIntMask_ = _ticketSourcesIntMask.Value;
        hasTicketSourcesIntMask = true;
      }
      defaultRewardMessage_ = _defaultRewardMessage;
      winnerRewardMessage_ = _winnerRewardMessage;
      tourneyEndWithoutRewardMessage_ = _tourneyEndWithoutRewardMessage;
      superPrizeRewardMessage_ = _superPrizeRewardMessage;
      seasonRewardMessage_ = _seasonRewardMessage;
      tourneyChatSettings_ = _tourneyChatSettings;
      #pragma warning restore 0612, 1591
    }
    
    /// <summary>
    /// Leaves the scalars at 0, the messages null and the mask flag false; only the list needs
    /// explicit setup, so that NullOrEmpty and Count do not meet null.
    /// </summary>
    private TourneySettings() {
      settingsPerThroneRoomGrade_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TourneySettings.Types.SettingsPerThroneRoomGrade>();
    }
    
    /// <summary>
    /// Parses from a coded stream until ReadTag reports no more tags. Each case value is the field
    /// number times 8 plus the wire type: 16 = 2×8+0 is the varint field 2, 34 = 4×8+2 is the
    /// length-delimited list field 4, and 130 = 16×8+2 is the chat settings message.
    /// </summary>
    public TourneySettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // A tag of 0 is never a valid field key, so parsing stops with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message at once. This return comes before the
            // empty-collection fallback after the loop, so that fallback does not run on this
            // path.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any tag not listed in a case is handed to the base class's ParseUnknownField instead
            // of being assigned to a field here.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 16: {
            // The out parameter overwrites periodsCount_, so if field 2 appears more than once,
            // the last value read wins.
            input.ReadInt32(out periodsCount_);
            break;
          }
          case 34: {
            // The list read for field 4 replaces whatever settingsPerThroneRoomGrade_ held before;
            // each element is built using the nested type's DefaultInstance as the prototype.
            settingsPerThroneRoomGrade_ = input.ReadMessageArray<global::Sh.Settings.TourneySettings.Types.SettingsPerThroneRoomGrade>(tag, global::Sh.Settings.TourneySettings.Types.SettingsPerThroneRoomGrade.DefaultInstance, extensionRegistry);
            break;
          }
          case 50: {
            // Tag 50 = 6×8+2, the length-delimited shop message; tag 66 below is field 8, the
            // season message.
            shop_ = input.ReadMessage<global::Sh.Settings.TourneyShop>(global::Sh.Settings.TourneyShop.DefaultInstance, extensionRegistry);
            break;
          }
          case 66: {
            seasons_ = input.ReadMessage<global::Sh.Settings.TourneySeason>(global::Sh.Settings.TourneySeason.DefaultInstance, extensionRegistry);
            break;
          }
          case 72: {
            // Tag 72 = 9×8+0. The bool returned by ReadInt32 becomes the presence flag, so the
            // flag reflects whether this read succeeded.
            hasTicketSourcesIntMask = input.ReadInt32(out ticketSourcesIntMask_);
            break;
          }
          case 82: {
            // Tags 82, 90, 98, 106 and 114 are fields 10 to 14, each a length-delimited
            // NewsMessage stored in its own field.
            defaultRewardMessage_ = input.ReadMessage<global::Sh.Settings.NewsMessage>(global::Sh.Settings.NewsMessage.DefaultInstance, extensionRegistry);
            break;
          }
          case 90: {
            winnerRewardMessage_ = input.ReadMessage<global::Sh.Settings.NewsMessage>(global::Sh.Settings.NewsMessage.DefaultInstance, extensionRegistry);
            break;
          }
          case 98: {
            tourneyEndWithoutRewardMessage_ = input.ReadMessage<global::Sh.Settings.NewsMessage>(global::Sh.Settings.NewsMessage.DefaultInstance, extensionRegistry);
            break;
          }
          case 106: {
            superPrizeRewardMessage_ = input.ReadMessage<global::Sh.Settings.NewsMessage>(global::Sh.Settings.NewsMessage.DefaultInstance, extensionRegistry);
            break;
          }
          case 114: {
            seasonRewardMessage_ = input.ReadMessage<global::Sh.Settings.NewsMessage>(global::Sh.Settings.NewsMessage.DefaultInstance, extensionRegistry);
            break;
          }
          case 130: {
            tourneyChatSettings_ = input.ReadMessage<global::Sh.Settings.TourneyChatSettings>(global::Sh.Settings.TourneyChatSettings.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // When field 4 never appeared, the list is still null here; the cached empty collection
      // replaces it so the list accessors can read Count.
      if (settingsPerThroneRoomGrade_ == null) {
        settingsPerThroneRoomGrade_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TourneySettings.Types.SettingsPerThroneRoomGrade>();
      }
      // Runs the same last-tag check as the end-group path before the constructor completes.
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Factory reached through the IMessageLite interface: it parses a new instance from the
    /// stream, with the registry passed through to nested reads.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TourneySettings(input, extensionRegistry);
    }
    
    /// <summary>
    /// Static container for the nested message types, from the leaf chance award up to the
    /// per-grade settings.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// typical probability distribution
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ProbabilityAward : pb::GeneratedMessageLite<ProbabilityAward> {
        /// <summary>
        /// Default award whose chest id is 0; it also serves as the prototype when
        /// RewardsPerParticipationType reads field 4.
        /// </summary>
        private static readonly ProbabilityAward defaultInstance = new ProbabilityAward(0);
        /// <summary>
        /// The award's only field, stored as a plain int with no presence flag.
        /// </summary>
        private readonly int chestId_;
        
        /// <summary>
        /// Touches the shared file descriptor for the same static-initialization reason as the
        /// outer type.
        /// </summary>
        static ProbabilityAward() {
          object.ReferenceEquals(global::Sh.Settings.Proto.TourneySettings.Descriptor, null);
        }
        
        public ProbabilityAward(int _chestId) {
          #pragma warning disable 0612, 1591
          chestId_ = _chestId;
          #pragma warning restore 0612, 1591
        }
        
        private ProbabilityAward() {
        }
        
        /// <summary>
        /// Tag 8 = 1×8+0, the varint chest id; every other non-zero tag goes to the default branch.
        /// </summary>
        public ProbabilityAward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                // A repeated field 1 overwrites the earlier value, so the last chest id read wins.
                input.ReadInt32(out chestId_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new ProbabilityAward(input, extensionRegistry);
        }
        
        public static ProbabilityAward DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override ProbabilityAward DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int ChestId {
          get { return chestId_; }
        }
        
        /// <summary>
        /// The chest id is always written as field 1, even when it is 0.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, chestId_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Sizes the single field. For example, a chest id of 5 takes one tag byte plus one varint
        /// byte, giving 2.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, chestId_);
          return size;
        }
        
        /// <summary>
        /// Returns a constant, so any two instances that Equals treats as equal also share a hash
        /// code.
        /// </summary>
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// Equal only to another ProbabilityAward with the same chest id; null or any other type
        /// gives false.
        /// </summary>
        public override bool Equals(object obj) {
          ProbabilityAward other = obj as ProbabilityAward;
          if (other == null) return false;
          if (chestId_ != other.chestId_) return false;
          return true;
        }
        
        /// <summary>
        /// The flag passed is true, so the chest id is printed even when it is 0.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("chestId", true, chestId_, writer);
        }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class RewardsPerPlace : pb::GeneratedMessageLite<RewardsPerPlace> {
        /// <summary>
        /// The cast on the first null selects the value constructor, since the stream constructor
        /// also takes two reference-typed arguments and a bare null, null call would be ambiguous.
        /// </summary>
        private static readonly RewardsPerPlace defaultInstance = new RewardsPerPlace((global::Sh.Settings.IntRange)null, null);
        /// <summary>
        /// Optional place range; null means absent, and WriteTo, CalcSerializedSize and Equals each
        /// handle that case.
        /// </summary>
        private readonly global::Sh.Settings.IntRange places_;
        private readonly sco::ReadOnlyCollection<global::Sh.Settings.Reward> awards_;
        
        static RewardsPerPlace() {
          object.ReferenceEquals(global::Sh.Settings.Proto.TourneySettings.Descriptor, null);
        }
        
        public RewardsPerPlace(global::Sh.Settings.IntRange _places, scg::IList<global::Sh.Settings.Reward> _awards) {
          #pragma warning disable 0612, 1591
          places_ = _places;
          // As in the outer type, null becomes the cached empty collection and a supplied list is
          // wrapped, not copied.
          awards_ = _awards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new sco::ReadOnlyCollection<global::Sh.Settings.Reward>(_awards);
          #pragma warning restore 0612, 1591
        }
        
        private RewardsPerPlace() {
          awards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
        }
        
        /// <summary>
        /// Tag 10 = 1×8+2 is the place range message and tag 18 = 2×8+2 is the reward list.
        /// </summary>
        public RewardsPerPlace(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                places_ = input.ReadMessage<global::Sh.Settings.IntRange>(global::Sh.Settings.IntRange.DefaultInstance, extensionRegistry);
                break;
              }
              case 18: {
                // The list read here replaces any earlier value of awards_.
                awards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          // Gives awards_ the cached empty collection when field 2 never arrived, so
          // AwardsNullOrEmpty can read Count.
          if (awards_ == null) {
            awards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
          }
          input.CheckLastTagZero();
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new RewardsPerPlace(input, extensionRegistry);
        }
        
        public static RewardsPerPlace DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override RewardsPerPlace DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public global::Sh.Settings.IntRange Places {
          get { return places_; }
        }
        
        /// <summary>
        /// Only checks Count, so it relies on awards_ having been assigned a collection.
        /// </summary>
        public bool AwardsNullOrEmpty {
          get { return awards_.Count == 0; }
        }
        public sco::ReadOnlyCollection<global::Sh.Settings.Reward> AwardsList {
          get { return awards_; }
        }
        
        /// <summary>
        /// The place range is written only when present, and the award list only when it has at
        /// least one element.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          if (places_ != null) {
            output.WriteMessage(1, places_);
          }
          if (awards_ != null && awards_.Count > 0) {
            output.WriteMessageArray(2, awards_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Adds one message size per award. An empty list adds nothing, which matches WriteTo
        /// skipping it.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          if (places_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, places_);
          }
          if (awards_ != null) {
            foreach (global::Sh.Settings.Reward element in awards_) {
              size += pb::CodedOutputStream.ComputeMessageSize(2, element);
            }
          }
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// The place ranges compare null-aware. The award lists skip the element loop when both
        /// refer to the same collection; otherwise they must match in count and in order, so [A, B]
        /// against [B, A] is unequal.
        /// </summary>
        public override bool Equals(object obj) {
          RewardsPerPlace other = obj as RewardsPerPlace;
          if (other == null) return false;
          if (places_ == null) {
            if (other.places_ != null) return false;
          } else if (!places_.Equals(other.places_)) return false;
          if (awards_ != other.awards_) {
            if(awards_.Count != other.awards_.Count) return false;
            for(int i = 0; i < awards_.Count; i++) {
              if(!awards_[i].Equals(other.awards_[i])) return false;
            }
          }
          return true;
        }
        
        /// <summary>
        /// The place range is printed with a true flag whether or not it is null; the awards use
        /// the list overload.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("places", true, places_, writer);
          PrintField("awards", awards_, writer);
        }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class RewardsPerParticipationType : pb::GeneratedMessageLite<RewardsPerParticipationType> {
        /// <summary>
        /// Default entry: FREE participation, empty ranked and battle lists, and no chance award.
        /// </summary>
        private static readonly RewardsPerParticipationType defaultInstance = new RewardsPerParticipationType(global::Sh.ServerInteraction.TourneyParticipationType.FREE, null, null, null);
        /// <summary>
        /// The FREE initializer stays in place when the stream never carries field 1, because the
        /// read that would replace it only runs on tag 8.
        /// </summary>
        private readonly global::Sh.ServerInteraction.TourneyParticipationType participationType_ = global::Sh.ServerInteraction.TourneyParticipationType.FREE;
        /// <summary>
        /// Ranked tiers, each pairing a place range with its rewards; the order of the list is kept
        /// and matters to Equals.
        /// </summary>
        private readonly sco::ReadOnlyCollection<global::Sh.Settings.TourneySettings.Types.RewardsPerPlace> rankedAwards_;
        private readonly global::Sh.Settings.TourneySettings.Types.ProbabilityAward chancedAward_;
        private readonly sco::ReadOnlyCollection<global::Sh.Settings.TourneySettings.Types.BattleReward> battleReward_;
        
        static RewardsPerParticipationType() {
          object.ReferenceEquals(global::Sh.Settings.Proto.TourneySettings.Descriptor, null);
        }
        
        public RewardsPerParticipationType(global::Sh.ServerInteraction.TourneyParticipationType _participationType, scg::IList<global::Sh.Settings.TourneySettings.Types.RewardsPerPlace> _rankedAwards, global::Sh.Settings.TourneySettings.Types.ProbabilityAward _chancedAward, scg::IList<global::Sh.Settings.TourneySettings.Types.BattleReward> _battleReward) {
          #pragma warning disable 0612, 1591
          participationType_ = _participationType;
          rankedAwards_ = _rankedAwards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TourneySettings.Types.RewardsPerPlace>() : new sco::ReadOnlyCollection<global::Sh.Settings.TourneySettings.Types.RewardsPerPlace>(_rankedAwards);
          chancedAward_ = _chancedAward;
          battleReward_ = _battleReward == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TourneySettings.Types.BattleReward>() : new sco::ReadOnlyCollection<global::Sh.Settings.TourneySettings.Types.BattleReward>(_battleReward);
          #pragma warning restore 0612, 1591
        }
        
        private RewardsPerParticipationType() {
          rankedAwards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TourneySettings.Types.RewardsPerPlace>();
          battleReward_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TourneySettings.Types.BattleReward>();
        }
        
        /// <summary>
        /// Tag 8 is the enum in field 1, and 26, 34 and 42 are the length-delimited fields 3, 4 and
        /// 5. No case handles field 2, so its tags fall to the default branch.
        /// </summary>
        public RewardsPerParticipationType(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                // ReadEnum writes into the field through ref, replacing the FREE default.
                input.ReadEnum(ref participationType_);
                break;
              }
              case 26: {
                rankedAwards_ = input.ReadMessageArray<global::Sh.Settings.TourneySettings.Types.RewardsPerPlace>(tag, global::Sh.Settings.TourneySettings.Types.RewardsPerPlace.DefaultInstance, extensionRegistry);
                break;
              }
              case 34: {
                // The chance award is parsed with ProbabilityAward.DefaultInstance as the
                // prototype.
                chancedAward_ = input.ReadMessage<global::Sh.Settings.TourneySettings.Types.ProbabilityAward>(global::Sh.Settings.TourneySettings.Types.ProbabilityAward.DefaultInstance, extensionRegistry);
                break;
              }
              case 42: {
                battleReward_ = input.ReadMessageArray<global::Sh.Settings.TourneySettings.Types.BattleReward>(tag, global::Sh.Settings.TourneySettings.Types.BattleReward.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          // Both lists fall back to the cached empty collection when their fields never arrived,
          // so the NullOrEmpty accessors can read Count.
          if (rankedAwards_ == null) {
            rankedAwards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TourneySettings.Types.RewardsPerPlace>();
          }
          if (battleReward_ == null) {
            battleReward_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TourneySettings.Types.BattleReward>();
          }
          input.CheckLastTagZero();
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new RewardsPerParticipationType(input, extensionRegistry);
        }
        
        public static RewardsPerParticipationType DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override RewardsPerParticipationType DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public global::Sh.ServerInteraction.TourneyParticipationType ParticipationType {
          get { return participationType_; }
        }
        
        public bool RankedAwardsNullOrEmpty {
          get { return rankedAwards_.Count == 0; }
        }
        public sco::ReadOnlyCollection<global::Sh.Settings.TourneySettings.Types.RewardsPerPlace> RankedAwardsList {
          get { return rankedAwards_; }
        }
        
        /// <summary>
        /// Presence of the chance award is tracked only by null.
        /// </summary>
        public bool HasChancedAward {
          get { return chancedAward_ != null; }
        }
        public global::Sh.Settings.TourneySettings.Types.ProbabilityAward ChancedAward {
          get { return chancedAward_; }
        }
        
        public bool BattleRewardNullOrEmpty {
          get { return battleReward_.Count == 0; }
        }
        public sco::ReadOnlyCollection<global::Sh.Settings.TourneySettings.Types.BattleReward> BattleRewardList {
          get { return battleReward_; }
        }
        
        /// <summary>
        /// The participation type is always written as field 1, both as its int value and as the
        /// enum. The lists are written only when non-empty, and the chance award only when present.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteEnum(1, (int) participationType_, participationType_);
          if (rankedAwards_ != null && rankedAwards_.Count > 0) {
            output.WriteMessageArray(3, rankedAwards_);
          }
          if (chancedAward_ != null) {
            output.WriteMessage(4, chancedAward_);
          }
          if (battleReward_ != null && battleReward_.Count > 0) {
            output.WriteMessageArray(5, battleReward_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Mirrors WriteTo. The ParticipationType property returns the same field used there, and
        /// empty lists add nothing.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) ParticipationType);
          if (rankedAwards_ != null) {
            foreach (global::Sh.Settings.TourneySettings.Types.RewardsPerPlace element in rankedAwards_) {
              size += pb::CodedOutputStream.ComputeMessageSize(3, element);
            }
          }
          if (chancedAward_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(4, chancedAward_);
          }
          if (battleReward_ != null) {
            foreach (global::Sh.Settings.TourneySettings.Types.BattleReward element in battleReward_) {
              size += pb::CodedOutputStream.ComputeMessageSize(5, element);
            }
          }
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// Compares the enum first, then the ranked list (skipped when both refer to the same
        /// collection, otherwise count then order), then the chance award null-aware, then the
        /// battle list the same way as the ranked list.
        /// </summary>
        public override bool Equals(object obj) {
          RewardsPerParticipationType other = obj as RewardsPerParticipationType;
          if (other == null) return false;
          if (participationType_ != other.participationType_) return false;
          if (rankedAwards_ != other.rankedAwards_) {
            if(rankedAwards_.Count != other.rankedAwards_.Count) return false;
            for(int i = 0; i < rankedAwards_.Count; i++) {
              if(!rankedAwards_[i].Equals(other.rankedAwards_[i])) return false;
            }
          }
          if (chancedAward_ == null) {
            if (other.chancedAward_ != null) return false;
          } else if (!chancedAward_.Equals(other.chancedAward_)) return false;
          if (battleReward_ != other.battleReward_) {
            if(battleReward_.Count != other.battleReward_.Count) return false;
            for(int i = 0; i < battleReward_.Count; i++) {
              if(!battleReward_[i].Equals(other.battleReward_[i])) return false;
            }
          }
          return true;
        }
        
        /// <summary>
        /// The chance award is printed only when present; the other fields always go to PrintField.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("participationType", true, participationType_, writer);
          PrintField("rankedAwards", rankedAwards_, writer);
          PrintField("chancedAward", chancedAward_ != null, chancedAward_, writer);
          PrintField("battleReward", battleReward_, writer);
        }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class BattleReward : pb::GeneratedMessageLite<BattleReward> {
        /// <summary>
        /// Default battle reward: battle number 0 with the cached empty reward list.
        /// </summary>
        private static readonly BattleReward defaultInstance = new BattleReward(0, null);
        private readonly int battleNum_;
        private readonly sco::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
        
        static BattleReward() {
          object.ReferenceEquals(global::Sh.Settings.Proto.TourneySettings.Descriptor, null);
        }
        
        public BattleReward(int _battleNum, scg::IList<global::Sh.Settings.Reward> _rewards) {
          #pragma warning disable 0612, 1591
          battleNum_ = _battleNum;
          rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new sco::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
          #pragma warning restore 0612, 1591
        }
        
        private BattleReward() {
          rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
        }
        
        /// <summary>
        /// Tag 8 is the varint battle number and tag 18 = 2×8+2 is the reward list; a missing list
        /// falls back to the cached empty collection after the loop.
        /// </summary>
        public BattleReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out battleNum_);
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
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new BattleReward(input, extensionRegistry);
        }
        
        public static BattleReward DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override BattleReward DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int BattleNum {
          get { return battleNum_; }
        }
        
        /// <summary>
        /// Only checks Count, relying on the constructors having set rewards_ to a collection.
        /// </summary>
        public bool RewardsNullOrEmpty {
          get { return rewards_.Count == 0; }
        }
        public sco::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
          get { return rewards_; }
        }
        
        /// <summary>
        /// The battle number is always written, even when 0; the rewards only when the list is
        /// non-empty.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, battleNum_);
          if (rewards_ != null && rewards_.Count > 0) {
            output.WriteMessageArray(2, rewards_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Sums the battle number size and one message size per reward; an empty list adds 0.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, battleNum_);
          if (rewards_ != null) {
            foreach (global::Sh.Settings.Reward element in rewards_) {
              size += pb::CodedOutputStream.ComputeMessageSize(2, element);
            }
          }
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// Equal only when the battle numbers match and the reward lists are the same collection,
        /// or have equal elements in the same order.
        /// </summary>
        public override bool Equals(object obj) {
          BattleReward other = obj as BattleReward;
          if (other == null) return false;
          if (battleNum_ != other.battleNum_) return false;
          if (rewards_ != other.rewards_) {
            if(rewards_.Count != other.rewards_.Count) return false;
            for(int i = 0; i < rewards_.Count; i++) {
              if(!rewards_[i].Equals(other.rewards_[i])) return false;
            }
          }
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("battleNum", true, battleNum_, writer);
          PrintField("rewards", rewards_, writer);
        }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class SettingsPerThroneRoomGrade : pb::GeneratedMessageLite<SettingsPerThroneRoomGrade> {
        /// <summary>
        /// Default grade entry: grade 0, both prices 0, and an empty list of per-participation-type
        /// rewards.
        /// </summary>
        private static readonly SettingsPerThroneRoomGrade defaultInstance = new SettingsPerThroneRoomGrade(0, 0, 0, null);
        private readonly int throneRoomGrade_;
        /// <summary>
        /// Entry price in tourney tickets for this grade; it is an int with no presence flag, so an
        /// absent field reads as 0.
        /// </summary>
        private readonly int participatePriceTourneyTicket_;
        private readonly int participatePriceFood_;
        private readonly sco::ReadOnlyCollection<global::Sh.Settings.TourneySettings.Types.RewardsPerParticipationType> rewards_;
        
        static SettingsPerThroneRoomGrade() {
          object.ReferenceEquals(global::Sh.Settings.Proto.TourneySettings.Descriptor, null);
        }
        
        public SettingsPerThroneRoomGrade(int _throneRoomGrade, int _participatePriceTourneyTicket, int _participatePriceFood, scg::IList<global::Sh.Settings.TourneySettings.Types.RewardsPerParticipationType> _rewards) {
          #pragma warning disable 0612, 1591
          throneRoomGrade_ = _throneRoomGrade;
          participatePriceTourneyTicket_ = _participatePriceTourneyTicket;
          participatePriceFood_ = _participatePriceFood;
          rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TourneySettings.Types.RewardsPerParticipationType>() : new sco::ReadOnlyCollection<global::Sh.Settings.TourneySettings.Types.RewardsPerParticipationType>(_rewards);
          #pragma warning restore 0612, 1591
        }
        
        private SettingsPerThroneRoomGrade() {
          rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TourneySettings.Types.RewardsPerParticipationType>();
        }
        
        /// <summary>
        /// Tags 8, 16 and 24 are the varint fields 1 to 3, and 34 = 4×8+2 is the rewards list; a
        /// missing list gets the cached empty collection after the loop.
        /// </summary>
        public SettingsPerThroneRoomGrade(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out throneRoomGrade_);
                break;
              }
              case 16: {
                input.ReadInt32(out participatePriceTourneyTicket_);
                break;
              }
              case 24: {
                input.ReadInt32(out participatePriceFood_);
                break;
              }
              case 34: {
                rewards_ = input.ReadMessageArray<global::Sh.Settings.TourneySettings.Types.RewardsPerParticipationType>(tag, global::Sh.Settings.TourneySettings.Types.RewardsPerParticipationType.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          if (rewards_ == null) {
            rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TourneySettings.Types.RewardsPerParticipationType>();
          }
          input.CheckLastTagZero();
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new SettingsPerThroneRoomGrade(input, extensionRegistry);
        }
        
        public static SettingsPerThroneRoomGrade DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override SettingsPerThroneRoomGrade DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int ThroneRoomGrade {
          get { return throneRoomGrade_; }
        }
        
        public int ParticipatePriceTourneyTicket {
          get { return participatePriceTourneyTicket_; }
        }
        
        public int ParticipatePriceFood {
          get { return participatePriceFood_; }
        }
        
        /// <summary>
        /// Only checks Count, relying on rewards_ having been assigned by one of the constructors.
        /// </summary>
        public bool RewardsNullOrEmpty {
          get { return rewards_.Count == 0; }
        }
        public sco::ReadOnlyCollection<global::Sh.Settings.TourneySettings.Types.RewardsPerParticipationType> RewardsList {
          get { return rewards_; }
        }
        
        /// <summary>
        /// All three ints are always written as fields 1 to 3, even when 0; the rewards list only
        /// when non-empty.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, throneRoomGrade_);
          output.WriteInt32(2, participatePriceTourneyTicket_);
          output.WriteInt32(3, participatePriceFood_);
          if (rewards_ != null && rewards_.Count > 0) {
            output.WriteMessageArray(4, rewards_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Example: grade 3, ticket price 1 and food price 200 give 2 + 2 + 3 = 7 bytes before the
        /// rewards, since 200 needs two varint bytes plus the tag byte.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, throneRoomGrade_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, participatePriceTourneyTicket_);
          size += pb::CodedOutputStream.ComputeInt32Size(3, participatePriceFood_);
          if (rewards_ != null) {
            foreach (global::Sh.Settings.TourneySettings.Types.RewardsPerParticipationType element in rewards_) {
              size += pb::CodedOutputStream.ComputeMessageSize(4, element);
            }
          }
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// The three ints must match, then the rewards lists compare by reference, then by count,
        /// then element by element in order.
        /// </summary>
        public override bool Equals(object obj) {
          SettingsPerThroneRoomGrade other = obj as SettingsPerThroneRoomGrade;
          if (other == null) return false;
          if (throneRoomGrade_ != other.throneRoomGrade_) return false;
          if (participatePriceTourneyTicket_ != other.participatePriceTourneyTicket_) return false;
          if (participatePriceFood_ != other.participatePriceFood_) return false;
          if (rewards_ != other.rewards_) {
            if(rewards_.Count != other.rewards_.Count) return false;
            for(int i = 0; i < rewards_.Count; i++) {
              if(!rewards_[i].Equals(other.rewards_[i])) return false;
            }
          }
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("throneRoomGrade", true, throneRoomGrade_, writer);
          PrintField("participatePriceTourneyTicket", true, participatePriceTourneyTicket_, writer);
          PrintField("participatePriceFood", true, participatePriceFood_, writer);
          PrintField("rewards", rewards_, writer);
        }
      }
    }
    
    #region Static variables
    
    /// <summary>
    /// The single shared empty instance built in the static field above.
    /// </summary>
    public static TourneySettings DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TourneySettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #endregion
    
    #region Properties
    public int PeriodsCount {
      get { return periodsCount_; }
    }

    
    /// <summary>
    /// Reads Count directly, so it relies on settingsPerThroneRoomGrade_ having been set to a
    /// collection.
    /// </summary>
    public bool SettingsPerThroneRoomGradeNullOrEmpty {
      get { return settingsPerThroneRoomGrade_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.TourneySettings.Types.SettingsPerThroneRoomGrade> SettingsPerThroneRoomGradeList {
      get { return settingsPerThroneRoomGrade_; }
    }
    
    /// <summary>
    /// Shop presence is tracked only by null; Seasons below has no such accessor and simply returns
    /// null when the field is absent.
    /// </summary>
    public bool HasShop {
      get { return shop_ != null; }
    }
    public global::Sh.Settings.TourneyShop Shop {
      get { return shop_; }
    }

    public global::Sh.Settings.TourneySeason Seasons {
      get { return seasons_; }
    }

    /// <summary>
    /// Use this before trusting TicketSourcesIntMask, because an absent mask and an explicit 0 both
    /// read back as 0.
    /// </summary>
    public bool HasTicketSourcesIntMask {
      get { return hasTicketSourcesIntMask; }
    }
    public int TicketSourcesIntMask {
      get { return ticketSourcesIntMask_; }
    }
    
    public global::Sh.Settings.NewsMessage DefaultRewardMessage {
      get { return defaultRewardMessage_; }
    }
    
    public global::Sh.Settings.NewsMessage WinnerRewardMessage {
      get { return winnerRewardMessage_; }
    }
    
    public global::Sh.Settings.NewsMessage TourneyEndWithoutRewardMessage {
      get { return tourneyEndWithoutRewardMessage_; }
    }
    
    public global::Sh.Settings.NewsMessage SuperPrizeRewardMessage {
      get { return superPrizeRewardMessage_; }
    }
    
    public global::Sh.Settings.NewsMessage SeasonRewardMessage {
      get { return seasonRewardMessage_; }
    }
    
    public global::Sh.Settings.TourneyChatSettings TourneyChatSettings {
      get { return tourneyChatSettings_; }
    }
    #endregion
    
    #region Methods
    /// <summary>
    /// Writes the fields in field-number order: 2, 4, 6, 8, 9, 10 to 14, and 16. The period count
    /// is always written; every other field is written only when non-null, non-empty or flagged.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(2, periodsCount_);
      if (settingsPerThroneRoomGrade_ != null && settingsPerThroneRoomGrade_.Count > 0) {
        output.WriteMessageArray(4, settingsPerThroneRoomGrade_);
      }
      if (shop_ != null) {
        output.WriteMessage(6, shop_);
      }
      if (seasons_ != null) {
        output.WriteMessage(8, seasons_);
      }
      if (hasTicketSourcesIntMask) {
        output.WriteInt32(9, ticketSourcesIntMask_);
      }
      if (defaultRewardMessage_ != null) {
        output.WriteMessage(10, defaultRewardMessage_);
      }
      if (winnerRewardMessage_ != null) {
        output.WriteMessage(11, winnerRewardMessage_);
      }
      if (tourneyEndWithoutRewardMessage_ != null) {
        output.WriteMessage(12, tourneyEndWithoutRewardMessage_);
      }
      if (superPrizeRewardMessage_ != null) {
        output.WriteMessage(13, superPrizeRewardMessage_);
      }
      if (seasonRewardMessage_ != null) {
        output.WriteMessage(14, seasonRewardMessage_);
      }
      if (tourneyChatSettings_ != null) {
        output.WriteMessage(16, tourneyChatSettings_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Mirrors the conditions in WriteTo. The property getters used for the messages return the
    /// same fields that are tested for null, so the sum covers exactly the bytes WriteTo produces.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(2, periodsCount_);
      if (settingsPerThroneRoomGrade_ != null) {
        foreach (global::Sh.Settings.TourneySettings.Types.SettingsPerThroneRoomGrade element in settingsPerThroneRoomGrade_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      if (shop_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, Shop);
      }
      if (seasons_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, Seasons);
      }
      if (hasTicketSourcesIntMask) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, ticketSourcesIntMask_);
      }
      if (defaultRewardMessage_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, DefaultRewardMessage);
      }
      if (winnerRewardMessage_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, WinnerRewardMessage);
      }
      if (tourneyEndWithoutRewardMessage_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, TourneyEndWithoutRewardMessage);
      }
      if (superPrizeRewardMessage_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(13, SuperPrizeRewardMessage);
      }
      if (seasonRewardMessage_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(14, SeasonRewardMessage);
      }
      if (tourneyChatSettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(16, TourneyChatSettings);
      }
      return size;
    }

    /// <summary>
    /// Constant result, so it is consistent with Equals for any pair of instances.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Compares every field in field-number order and returns false at the first difference. The
    /// grade list uses a reference check and then an ordered element comparison, and each message
    /// field compares null-aware.
    /// </summary>
    public override bool Equals(object obj) {
      TourneySettings other = obj as TourneySettings;
      if (other == null) return false;
      if (periodsCount_ != other.periodsCount_) return false;
      if (settingsPerThroneRoomGrade_ != other.settingsPerThroneRoomGrade_) {
        if(settingsPerThroneRoomGrade_.Count != other.settingsPerThroneRoomGrade_.Count) return false;
        for(int i = 0; i < settingsPerThroneRoomGrade_.Count; i++) {
          if(!settingsPerThroneRoomGrade_[i].Equals(other.settingsPerThroneRoomGrade_[i])) return false;
        }
      }
      if (shop_ == null) {
        if (other.shop_ != null) return false;
      } else if (!shop_.Equals(other.shop_)) return false;
      if (seasons_ == null) {
        if (other.seasons_ != null) return false;
      } else if (!seasons_.Equals(other.seasons_)) return false;
      // Both sides must agree on whether the mask is present, and the values are compared only
      // when it is. Two instances without a mask are equal here whatever the stored int holds.
      if(hasTicketSourcesIntMask != other.hasTicketSourcesIntMask || (hasTicketSourcesIntMask && !ticketSourcesIntMask_.Equals(other.ticketSourcesIntMask_))) return false;
      if (defaultRewardMessage_ == null) {
        if (other.defaultRewardMessage_ != null) return false;
      } else if (!defaultRewardMessage_.Equals(other.defaultRewardMessage_)) return false;
      if (winnerRewardMessage_ == null) {
        if (other.winnerRewardMessage_ != null) return false;
      } else if (!winnerRewardMessage_.Equals(other.winnerRewardMessage_)) return false;
      if (tourneyEndWithoutRewardMessage_ == null) {
        if (other.tourneyEndWithoutRewardMessage_ != null) return false;
      } else if (!tourneyEndWithoutRewardMessage_.Equals(other.tourneyEndWithoutRewardMessage_)) return false;
      if (superPrizeRewardMessage_ == null) {
        if (other.superPrizeRewardMessage_ != null) return false;
      } else if (!superPrizeRewardMessage_.Equals(other.superPrizeRewardMessage_)) return false;
      if (seasonRewardMessage_ == null) {
        if (other.seasonRewardMessage_ != null) return false;
      } else if (!seasonRewardMessage_.Equals(other.seasonRewardMessage_)) return false;
      if (tourneyChatSettings_ == null) {
        if (other.tourneyChatSettings_ != null) return false;
      } else if (!tourneyChatSettings_.Equals(other.tourneyChatSettings_)) return false;
      return true;
    }
    
    /// <summary>
    /// The shop prints only when non-null and the mask only when flagged; the remaining message
    /// fields pass a true flag regardless of null.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("periodsCount", true, periodsCount_, writer);
      PrintField("settingsPerThroneRoomGrade", settingsPerThroneRoomGrade_, writer);
      PrintField("shop", shop_ != null, shop_, writer);
      PrintField("seasons", true, seasons_, writer);
      PrintField("ticketSourcesIntMask", hasTicketSourcesIntMask, ticketSourcesIntMask_, writer);
      PrintField("defaultRewardMessage", true, defaultRewardMessage_, writer);
      PrintField("winnerRewardMessage", true, winnerRewardMessage_, writer);
      PrintField("tourneyEndWithoutRewardMessage", true, tourneyEndWithoutRewardMessage_, writer);
      PrintField("superPrizeRewardMessage", true, superPrizeRewardMessage_, writer);
      PrintField("seasonRewardMessage", true, seasonRewardMessage_, writer);
      PrintField("tourneyChatSettings", true, tourneyChatSettings_, writer);
    }
    #endregion
    
  }

}
