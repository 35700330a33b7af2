/*
 * Defines the clan war settings message and its nested messages as immutable protocol buffer
 * types, each built from constructor arguments or from an ICodedInputStream and able to write
 * itself back. ClanWarsSettings holds a list of SettingsByThrone entries, nested ClanWarSchedule,
 * ClanResourceRewardSettings, ClanWarRatingSettings and ClanWarChatSettings messages, and four
 * integers. ClanWarRatingSettings in turn holds a list of ActivityRating entries, each pairing a
 * ClanWarActivityType with an integer rating. Parsing descends through these types by passing each
 * nested type's DefaultInstance to the stream reader, while WriteTo, CalcSerializedSize, Equals
 * and PrintTo walk the same fields in field-number order.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
using scio = global::System.IO;
using scl = global::System.Collections;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanWarsSettings : pb::GeneratedMessageLite<ClanWarsSettings> {
    /// <summary>
    /// Built once in the static constructor from zeros, nulls and an empty list, and returned by
    /// DefaultInstance and DefaultInstanceForType.
    /// </summary>
    private static readonly ClanWarsSettings defaultInstance;
    
    #region Constructors
    /// <summary>
    /// Leaves every field at its zero or null value except the list, which gets the cached empty
    /// read-only collection so its Count can be read.
    /// </summary>
    private ClanWarsSettings() {
      settingsByThrone_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ClanWarsSettings.Types.SettingsByThrone>();
    }
    
    public ClanWarsSettings(
        global::Sh.Settings.ClanResourceRewardSettings _rewardSettings,
        int _minMembershipTimeToParticipation,
        global::Sh.Settings.ClanWarSchedule _clanWarSchedule,
        int _requiredClanMembersForRequestSubmit,
        global::Sh.Settings.ClanWarsSettings.Types.ClanWarRatingSettings _ratingSettings,
        int _battleRoundDuration,
        int _activeMapRefreshInterval,
        global::Sh.Settings.ClanWarChatSettings _clanWarChatSettings,
        scg::IList<global::Sh.Settings.ClanWarsSettings.Types.SettingsByThrone> _settingsByThrone) {
      // A null list becomes the cached empty collection; otherwise the caller's list is wrapped in
      // a ReadOnlyCollection, which is a view over that list and not a copy, so later changes the
      // caller makes to it show through.
      this.settingsByThrone_ = ((_settingsByThrone == null) ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ClanWarsSettings.Types.SettingsByThrone>() : new sco::ReadOnlyCollection<global::Sh.Settings.ClanWarsSettings.Types.SettingsByThrone>(_settingsByThrone));
      this.rewardSettings_ = _rewardSettings;
      this.minMembershipTimeToParticipation_ = _minMembershipTimeToParticipation;
      this.clanWarSchedule_ = _clanWarSchedule;
      this.requiredClanMembersForRequestSubmit_ = _requiredClanMembersForRequestSubmit;
      this.ratingSettings_ = _ratingSettings;
      this.battleRoundDuration_ = _battleRoundDuration;
      this.activeMapRefreshInterval_ = _activeMapRefreshInterval;
      this.clanWarChatSettings_ = _clanWarChatSettings;
    }
    
    #endregion
    
    /// <summary>
    /// Holds the enum and nested message types used by the ClanWarsSettings fields; it keeps no
    /// state of its own.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      #region Nested types
      #region Enums
      /// <summary>
      /// Values start at 1, and ActivityRating uses PARTICIPATE_CLAN_WAR as its default type, so no
      /// member maps to zero.
      /// </summary>
      public enum ClanWarActivityType {
        PARTICIPATE_CLAN_WAR = 1,
        ATTACK_CLAN_WAR_POINT = 2,
        WIN_CLAN_WAR_POINT = 3,
        CLAN_WAR_PLACE_1 = 4,
        CLAN_WAR_PLACE_2 = 5,
        CLAN_WAR_PLACE_3 = 6,
      }
      
      #endregion
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class SettingsByThrone : pb::GeneratedMessageLite<SettingsByThrone> {
        private static readonly SettingsByThrone defaultInstance;
        private readonly int throne_;
        private readonly int placeSquadFoodPrice_;
        
        #region Constructors
        private SettingsByThrone() {
        }
        
        public SettingsByThrone(
            int _throne,
            int _placeSquadFoodPrice) {
          this.throne_ = _throne;
          this.placeSquadFoodPrice_ = _placeSquadFoodPrice;
        }
        
        #endregion
        
        /// <summary>
        /// Lets the stream reader build a SettingsByThrone when this type's DefaultInstance is
        /// passed as the prototype.
        /// </summary>
        public override Google.ProtocolBuffers.IMessageLite Create(
            Google.ProtocolBuffers.ICodedInputStream input,
            Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          return new SettingsByThrone(input, extensionRegistry);
        }

        /// <summary>
        /// Tag 8 is field 1 and tag 16 is field 2, both varint (field &lt;&lt; 3 | 0); a field seen
        /// twice keeps the last value read, since ReadInt32 overwrites through out.
        /// </summary>
        public SettingsByThrone(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0: {
                throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 8: {
                input.ReadInt32(out throne_);
                break;
              }
              case 16: {
                input.ReadInt32(out placeSquadFoodPrice_);
                break;
              }
            }
          }

          input.CheckLastTagZero();
        }
        
        #region Static variables
            
        static SettingsByThrone() {
          defaultInstance = new SettingsByThrone(0, 0);
          // This line only reads ClanWars.Descriptor so that type initializes; the comparison
          // result is discarded.
          object.ReferenceEquals(global::Sh.Settings.ClanWars.Descriptor, null);
        }
        
        #endregion
        
        public static SettingsByThrone DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override SettingsByThrone DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int Throne {
          get { return throne_; }
        }
        
        public int PlaceSquadFoodPrice {
          get { return placeSquadFoodPrice_; }
        }
        /// <summary>
        /// Both integers are written even when zero; for example, throne 3 and price 50 produce
        /// four bytes, a tag byte and a value byte for each field.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, throne_);
          output.WriteInt32(2, placeSquadFoodPrice_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        private int CalcSerializedSize() {
          int size_ = 0;
          size_ += pb::CodedOutputStream.ComputeInt32Size(1, throne_);
          size_ += pb::CodedOutputStream.ComputeInt32Size(2, placeSquadFoodPrice_);
          return size_;
        }
        public override int GetHashCode() {
          return 0;
        }
        public override bool Equals(object obj) {
          // Equal only when both integers match; a null or an object of another type gives false.
          ClanWarsSettings.Types.SettingsByThrone other = obj as ClanWarsSettings.Types.SettingsByThrone;
          if (other == null) {
            return false;
          }
          if (throne_ != other.throne_) {
            return false;
          }
          if (placeSquadFoodPrice_ != other.placeSquadFoodPrice_) {
            return false;
          }
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("throne", true, throne_, writer);
          PrintField("placeSquadFoodPrice", true, placeSquadFoodPrice_, writer);
        }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ActivityRating : pb::GeneratedMessageLite<ActivityRating> {
        private static readonly ActivityRating defaultInstance;
        private readonly int rating_;
        /// <summary>
        /// The initializer runs before any constructor body, so a parsed message without field 1
        /// keeps PARTICIPATE_CLAN_WAR, the same as the default instance.
        /// </summary>
        private readonly global::Sh.Settings.ClanWarsSettings.Types.ClanWarActivityType type_ = global::Sh.Settings.ClanWarsSettings.Types.ClanWarActivityType.PARTICIPATE_CLAN_WAR;
        
        #region Constructors
        private ActivityRating() {
        }
        
        public ActivityRating(
            global::Sh.Settings.ClanWarsSettings.Types.ClanWarActivityType _type,
            int _rating) {
          this.type_ = _type;
          this.rating_ = _rating;
        }
        
        #endregion
        
        public override Google.ProtocolBuffers.IMessageLite Create(
            Google.ProtocolBuffers.ICodedInputStream input,
            Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          return new ActivityRating(input, extensionRegistry);
        }

        public ActivityRating(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0: {
                throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 8: {
                // ReadEnum takes the field by ref, so the initializer's value stays in place
                // unless tag 8 is present.
                input.ReadEnum<global::Sh.Settings.ClanWarsSettings.Types.ClanWarActivityType>(ref type_);
                break;
              }
              case 16: {
                input.ReadInt32(out rating_);
                break;
              }
            }
          }

          input.CheckLastTagZero();
        }
        
        #region Static variables
            
        static ActivityRating() {
          defaultInstance = new ActivityRating(global::Sh.Settings.ClanWarsSettings.Types.ClanWarActivityType.PARTICIPATE_CLAN_WAR, 0);
          object.ReferenceEquals(global::Sh.Settings.ClanWars.Descriptor, null);
        }
        
        #endregion
        
        public static ActivityRating DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override ActivityRating DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public global::Sh.Settings.ClanWarsSettings.Types.ClanWarActivityType Type {
          get { return type_; }
        }
        
        public int Rating {
          get { return rating_; }
        }
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          // The enum goes out as its integer value on field 1; ATTACK_CLAN_WAR_POINT, for example,
          // is written as varint 2.
          output.WriteEnum(1, (int) type_, type_);
          output.WriteInt32(2, rating_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        private int CalcSerializedSize() {
          int size_ = 0;
          // With type WIN_CLAN_WAR_POINT (3) and rating 10, the size is 2 + 2 = 4 bytes.
          size_ += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
          size_ += pb::CodedOutputStream.ComputeInt32Size(2, rating_);
          return size_;
        }
        public override int GetHashCode() {
          return 0;
        }
        public override bool Equals(object obj) {
          ClanWarsSettings.Types.ActivityRating other = obj as ClanWarsSettings.Types.ActivityRating;
          if (other == null) {
            return false;
          }
          if (type_ != other.type_) {
            return false;
          }
          if (rating_ != other.rating_) {
            return false;
          }
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("type", true, type_, writer);
          PrintField("rating", true, rating_, writer);
        }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ClanWarRatingSettings : pb::GeneratedMessageLite<ClanWarRatingSettings> {
        private static readonly ClanWarRatingSettings defaultInstance;
        private readonly sco::ReadOnlyCollection<global::Sh.Settings.ClanWarsSettings.Types.ActivityRating> activityRatings_;
        public ClanWarRatingSettings(
            scg::IList<global::Sh.Settings.ClanWarsSettings.Types.ActivityRating> _activityRatings) {
          // Null becomes the cached empty collection, which is what the default instance, built
          // with null, holds.
          this.activityRatings_ = ((_activityRatings == null) ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ClanWarsSettings.Types.ActivityRating>() : new sco::ReadOnlyCollection<global::Sh.Settings.ClanWarsSettings.Types.ActivityRating>(_activityRatings));
        }
        
        public override Google.ProtocolBuffers.IMessageLite Create(
            Google.ProtocolBuffers.ICodedInputStream input,
            Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          return new ClanWarRatingSettings(input, extensionRegistry);
        }

        public ClanWarRatingSettings(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0: {
                throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 18: {
                // Tag 18 is field 2 with length-delimited wire type (2 << 3 | 2). The list
                // returned by ReadMessageArray is assigned to the field, with
                // ActivityRating.DefaultInstance passed as the prototype for its elements.
                activityRatings_ = input.ReadMessageArray<global::Sh.Settings.ClanWarsSettings.Types.ActivityRating>(tag, global::Sh.Settings.ClanWarsSettings.Types.ActivityRating.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }

          // Runs only when the loop ends normally with no field-2 record read; the end-group
          // return above exits before reaching it.
          if (activityRatings_ == null) {
            activityRatings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ClanWarsSettings.Types.ActivityRating>();
          }
          input.CheckLastTagZero();
        }
        
        #region Static variables
            
        static ClanWarRatingSettings() {
          defaultInstance = new ClanWarRatingSettings(null);
          object.ReferenceEquals(global::Sh.Settings.ClanWars.Descriptor, null);
        }
        
        #endregion
        
        public static ClanWarRatingSettings DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override ClanWarRatingSettings DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        /// <summary>
        /// Reads Count directly, so it relies on a constructor having set the list.
        /// </summary>
        public bool ActivityRatingsNullOrEmpty {
          get { return activityRatings_.Count == 0; }
        }
        public sco::ReadOnlyCollection<global::Sh.Settings.ClanWarsSettings.Types.ActivityRating> ActivityRatingsList {
          get { return activityRatings_; }
        }
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          // An empty list writes nothing, so an empty list and an absent list look the same on the
          // wire.
          if (activityRatings_ != null && activityRatings_.Count > 0) {
            output.WriteMessageArray(2, activityRatings_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        private int CalcSerializedSize() {
          int size_ = 0;
          if (activityRatings_ != null) {
            foreach (global::Sh.Settings.ClanWarsSettings.Types.ActivityRating element in activityRatings_) {
              // Each element costs its tag byte, a length prefix and its body; two ratings with
              // 4-byte bodies give 2 × (1 + 1 + 4) = 12 bytes.
              size_ += pb::CodedOutputStream.ComputeMessageSize(2, element);
            }
          }
          return size_;
        }
        public override int GetHashCode() {
          return 0;
        }
        public override bool Equals(object obj) {
          ClanWarsSettings.Types.ClanWarRatingSettings other = obj as ClanWarsSettings.Types.ClanWarRatingSettings;
          if (other == null) {
            return false;
          }
          // The same reference, including two copies of the cached empty collection, skips the
          // loop. Otherwise the lists are equal only with the same count and pairwise equal
          // elements in the same order.
          if (activityRatings_ != other.activityRatings_) {
            if (activityRatings_.Count != other.activityRatings_.Count) {
              return false;
            }
            for (int ix=0; ix < activityRatings_.Count; ix++) {
              if (!activityRatings_[ix].Equals(other.activityRatings_[ix])) {
                return false;
              }
            }
          }
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("activityRatings", activityRatings_, writer);
        }
      }
      
      #endregion
      
    }
    #region Static variables
        
    static ClanWarsSettings() {
      // The null list argument passes through the public constructor and becomes the cached empty
      // collection; the four nested messages stay null and the integers 0.
      defaultInstance = new ClanWarsSettings(null, 0, null, 0, null, 0, 0, null, null);
      // This line only reads ClanWars.Descriptor so that type initializes; the comparison result
      // is discarded.
      object.ReferenceEquals(global::Sh.Settings.ClanWars.Descriptor, null);
    }
    
    #endregion
    
    /// <summary>
    /// Lets the stream reader build a ClanWarsSettings when DefaultInstance is passed as the
    /// prototype.
    /// </summary>
    public override Google.ProtocolBuffers.IMessageLite Create(
        Google.ProtocolBuffers.ICodedInputStream input,
        Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new ClanWarsSettings(input, extensionRegistry);
    }

    /// <summary>
    /// Each tag is field &lt;&lt; 3 | wire type: 10 is the field-1 list, 26 field 3, 40 field 5, 50
    /// field 6, 56 field 7, 106 field 13 (13 &lt;&lt; 3 | 2), 112 field 14 (14 &lt;&lt; 3 | 0), 120
    /// field 15 and 146 field 18. Tag 0 throws, an end-group tag returns early, and other tags go
    /// to ParseUnknownField.
    /// </summary>
    public ClanWarsSettings(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            settingsByThrone_ = input.ReadMessageArray<global::Sh.Settings.ClanWarsSettings.Types.SettingsByThrone>(tag, global::Sh.Settings.ClanWarsSettings.Types.SettingsByThrone.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            // A nested message absent from the stream stays null; unlike the list, it gets no
            // fallback afterwards.
            rewardSettings_ = input.ReadMessage<global::Sh.Settings.ClanResourceRewardSettings>(global::Sh.Settings.ClanResourceRewardSettings.DefaultInstance, extensionRegistry);
            break;
          }
          case 40: {
            input.ReadInt32(out minMembershipTimeToParticipation_);
            break;
          }
          case 50: {
            clanWarSchedule_ = input.ReadMessage<global::Sh.Settings.ClanWarSchedule>(global::Sh.Settings.ClanWarSchedule.DefaultInstance, extensionRegistry);
            break;
          }
          case 56: {
            input.ReadInt32(out requiredClanMembersForRequestSubmit_);
            break;
          }
          case 106: {
            ratingSettings_ = input.ReadMessage<global::Sh.Settings.ClanWarsSettings.Types.ClanWarRatingSettings>(global::Sh.Settings.ClanWarsSettings.Types.ClanWarRatingSettings.DefaultInstance, extensionRegistry);
            break;
          }
          case 112: {
            input.ReadInt32(out battleRoundDuration_);
            break;
          }
          case 120: {
            input.ReadInt32(out activeMapRefreshInterval_);
            break;
          }
          case 146: {
            clanWarChatSettings_ = input.ReadMessage<global::Sh.Settings.ClanWarChatSettings>(global::Sh.Settings.ClanWarChatSettings.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      // Same fallback as in ClanWarRatingSettings. Only the list gets it, message fields left
      // unread remain null, and the end-group return above skips it.
      if (settingsByThrone_ == null) {
        settingsByThrone_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ClanWarsSettings.Types.SettingsByThrone>();
      }
      input.CheckLastTagZero();
    }
    
    public static ClanWarsSettings DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ClanWarsSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Reads Count directly, so it relies on a constructor having set the list.
    /// </summary>
    public bool SettingsByThroneNullOrEmpty {
      get { return settingsByThrone_.Count == 0; }
    }
    /// <summary>
    /// Readonly, yet still assigned inside the stream constructor's loop, which C# allows because
    /// that happens in a constructor.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.ClanWarsSettings.Types.SettingsByThrone> settingsByThrone_;
    public sco::ReadOnlyCollection<global::Sh.Settings.ClanWarsSettings.Types.SettingsByThrone> SettingsByThroneList {
      get { return settingsByThrone_; }
    }
    
    
    private readonly global::Sh.Settings.ClanResourceRewardSettings rewardSettings_;
    
    public global::Sh.Settings.ClanResourceRewardSettings RewardSettings {
      get { return rewardSettings_; }
    }
    
    
    private readonly int minMembershipTimeToParticipation_;
    
    public int MinMembershipTimeToParticipation {
      get { return minMembershipTimeToParticipation_; }
    }
    
    
    private readonly global::Sh.Settings.ClanWarSchedule clanWarSchedule_;
    
    public global::Sh.Settings.ClanWarSchedule ClanWarSchedule {
      get { return clanWarSchedule_; }
    }
    
    
    private readonly int requiredClanMembersForRequestSubmit_;
    
    public int RequiredClanMembersForRequestSubmit {
      get { return requiredClanMembersForRequestSubmit_; }
    }
    
    
    private readonly global::Sh.Settings.ClanWarsSettings.Types.ClanWarRatingSettings ratingSettings_;
    
    public global::Sh.Settings.ClanWarsSettings.Types.ClanWarRatingSettings RatingSettings {
      get { return ratingSettings_; }
    }
    
    
    private readonly int battleRoundDuration_;
    
    public int BattleRoundDuration {
      get { return battleRoundDuration_; }
    }
    
    
    private readonly int activeMapRefreshInterval_;
    
    public int ActiveMapRefreshInterval {
      get { return activeMapRefreshInterval_; }
    }
    
    
    private readonly global::Sh.Settings.ClanWarChatSettings clanWarChatSettings_;
    
    public global::Sh.Settings.ClanWarChatSettings ClanWarChatSettings {
      get { return clanWarChatSettings_; }
    }
    
    /// <summary>
    /// Message fields are skipped when null and the list when empty, but the four integers are
    /// always written, so even the default instance produces eight bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (settingsByThrone_ != null && settingsByThrone_.Count > 0) {
        output.WriteMessageArray(1, settingsByThrone_);
      }
      if (rewardSettings_ != null) {
        output.WriteMessage(3, rewardSettings_);
      }
      output.WriteInt32(5, minMembershipTimeToParticipation_);
      if (clanWarSchedule_ != null) {
        output.WriteMessage(6, clanWarSchedule_);
      }
      output.WriteInt32(7, requiredClanMembersForRequestSubmit_);
      if (ratingSettings_ != null) {
        output.WriteMessage(13, ratingSettings_);
      }
      output.WriteInt32(14, battleRoundDuration_);
      output.WriteInt32(15, activeMapRefreshInterval_);
      if (clanWarChatSettings_ != null) {
        output.WriteMessage(18, clanWarChatSettings_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Follows WriteTo's field order and conditions. For the default instance it sums four 2-byte
    /// int32 fields (tags 40, 56, 112 and 120 each fit in one byte) to 8 bytes. Field 18 needs a
    /// two-byte tag, because 146 is above 127.
    /// </summary>
    private int CalcSerializedSize() {
      int size_ = 0;
      if (settingsByThrone_ != null) {
        foreach (global::Sh.Settings.ClanWarsSettings.Types.SettingsByThrone element in settingsByThrone_) {
          size_ += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (rewardSettings_ != null) {
        size_ += pb::CodedOutputStream.ComputeMessageSize(3, rewardSettings_);
      }
      size_ += pb::CodedOutputStream.ComputeInt32Size(5, minMembershipTimeToParticipation_);
      if (clanWarSchedule_ != null) {
        size_ += pb::CodedOutputStream.ComputeMessageSize(6, clanWarSchedule_);
      }
      size_ += pb::CodedOutputStream.ComputeInt32Size(7, requiredClanMembersForRequestSubmit_);
      if (ratingSettings_ != null) {
        size_ += pb::CodedOutputStream.ComputeMessageSize(13, ratingSettings_);
      }
      size_ += pb::CodedOutputStream.ComputeInt32Size(14, battleRoundDuration_);
      size_ += pb::CodedOutputStream.ComputeInt32Size(15, activeMapRefreshInterval_);
      if (clanWarChatSettings_ != null) {
        size_ += pb::CodedOutputStream.ComputeMessageSize(18, clanWarChatSettings_);
      }
      return size_;
    }
    /// <summary>
    /// A constant hash gives equal instances the same hash whatever their fields.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Compares fields in field-number order and returns false at the first difference. Nested
    /// messages are equal when both are null, or when this side's Equals accepts the other.
    /// </summary>
    public override bool Equals(object obj) {
      ClanWarsSettings other = obj as ClanWarsSettings;
      if (other == null) {
        return false;
      }
      if (settingsByThrone_ != other.settingsByThrone_) {
        if (settingsByThrone_.Count != other.settingsByThrone_.Count) {
          return false;
        }
        for (int ix=0; ix < settingsByThrone_.Count; ix++) {
          if (!settingsByThrone_[ix].Equals(other.settingsByThrone_[ix])) {
            return false;
          }
        }
      }
      // When this side is non-null and the other is null, the result is left to
      // rewardSettings_.Equals.
      if (rewardSettings_ == null) {
        if (other.rewardSettings_ != null) {
          return false;
        }
      } else if (!rewardSettings_.Equals(other.rewardSettings_)) {
        return false;
      }
      if (minMembershipTimeToParticipation_ != other.minMembershipTimeToParticipation_) {
        return false;
      }
      if (clanWarSchedule_ == null) {
        if (other.clanWarSchedule_ != null) {
          return false;
        }
      } else if (!clanWarSchedule_.Equals(other.clanWarSchedule_)) {
        return false;
      }
      if (requiredClanMembersForRequestSubmit_ != other.requiredClanMembersForRequestSubmit_) {
        return false;
      }
      if (ratingSettings_ == null) {
        if (other.ratingSettings_ != null) {
          return false;
        }
      } else if (!ratingSettings_.Equals(other.ratingSettings_)) {
        return false;
      }
      if (battleRoundDuration_ != other.battleRoundDuration_) {
        return false;
      }
      if (activeMapRefreshInterval_ != other.activeMapRefreshInterval_) {
        return false;
      }
      if (clanWarChatSettings_ == null) {
        if (other.clanWarChatSettings_ != null) {
          return false;
        }
      } else if (!clanWarChatSettings_.Equals(other.clanWarChatSettings_)) {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// Prints each field under its protocol field name, in field-number order, with the repeated
    /// list first.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("settingsByThrone", settingsByThrone_, writer);
      PrintField("rewardSettings", true, rewardSettings_, writer);
      PrintField("minMembershipTimeToParticipation", true, minMembershipTimeToParticipation_, writer);
      PrintField("clanWarSchedule", true, clanWarSchedule_, writer);
      PrintField("requiredClanMembersForRequestSubmit", true, requiredClanMembersForRequestSubmit_, writer);
      PrintField("ratingSettings", true, ratingSettings_, writer);
      PrintField("battleRoundDuration", true, battleRoundDuration_, writer);
      PrintField("activeMapRefreshInterval", true, activeMapRefreshInterval_, writer);
      PrintField("clanWarChatSettings", true, clanWarChatSettings_, writer);
    }
  }
  
}

#endregion Designer generated code
