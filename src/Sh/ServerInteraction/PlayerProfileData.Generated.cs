#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages

  /// <summary>
  /// The debugger steps over this attribute's class by default. Top-level profile message with wire
  /// fields 1 to 9: battleData, portalTopLevel, tourneysData, achievements, coolStuffQuantities,
  /// trophies, settlersData, topPosition and presents.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PlayerProfileData : pb::GeneratedMessageLite<PlayerProfileData> {
    /// <summary>
    /// Field 1. Null means absent, and WriteTo and the size calculation skip it when null.
    /// </summary>
    private readonly global::Sh.ServerInteraction.PlayerProfileData.Types.BattleData battleData_;
    /// <summary>
    /// Field 2. Plain int with no presence flag, so a missing value and an explicit 0 look the same
    /// to readers.
    /// </summary>
    private readonly int portalTopLevel_;
    /// <summary>
    /// Field 3, null when absent.
    /// </summary>
    private readonly global::Sh.ServerInteraction.PlayerProfileData.Types.TourneysData tourneysData_;
    /// <summary>
    /// Field 4, a repeated message. It is empty rather than null after the positional constructor.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.AchievementEntry> achievements_;
    /// <summary>
    /// Field 5, a repeated message of rarity/quantity pairs.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.PlayerProfileData.Types.CoolStuffQuantity> coolStuffQuantities_;
    /// <summary>
    /// Field 6. HasTrophies reports presence by testing this field for null.
    /// </summary>
    private readonly global::Sh.ServerInteraction.PlayerProfileData.Types.TrophiesData trophies_;
    /// <summary>
    /// Field 7, null when absent.
    /// </summary>
    private readonly global::Sh.ServerInteraction.PlayerProfileData.Types.SettlersData settlersData_;
    /// <summary>
    /// Presence flag for topPosition_. It lets a stored 0 be told apart from no value and decides
    /// whether field 8 is written.
    /// </summary>
    private readonly bool hasTopPosition;
    /// <summary>
    /// Field 8. It stays 0 when hasTopPosition is false.
    /// </summary>
    private readonly int topPosition_;
    /// <summary>
    /// Field 9. HasPresents reports presence by testing this field for null.
    /// </summary>
    private readonly global::Sh.ServerInteraction.PlayerProfileData.Types.PresentData presents_;
    
    /// <summary>
    /// Leaves every message field null and every scalar 0, and puts the shared cached empty
    /// collections in both list fields so their Count checks work.
    /// </summary>
    private PlayerProfileData() {
      achievements_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.AchievementEntry>();
      coolStuffQuantities_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PlayerProfileData.Types.CoolStuffQuantity>();
    }
    
    /// <summary>
    /// Shared empty instance. Passing (int?)0 for topPosition makes HasTopPosition true on the
    /// default instance, with TopPosition 0, so field 8 is written as 0 when it is serialized.
    /// </summary>
    private static readonly PlayerProfileData defaultInstance = new PlayerProfileData((global::Sh.ServerInteraction.PlayerProfileData.Types.BattleData) null, (int) 0, (global::Sh.ServerInteraction.PlayerProfileData.Types.TourneysData) null, (global::Sh.ServerInteraction.PlayerProfileData.Types.SettlersData) null, (scg::IList<global::Sh.ServerInteraction.AchievementEntry>) null, (scg::IList<global::Sh.ServerInteraction.PlayerProfileData.Types.CoolStuffQuantity>) null, (global::Sh.ServerInteraction.PlayerProfileData.Types.TrophiesData) null, (int?) 0, (global::Sh.ServerInteraction.PlayerProfileData.Types.PresentData) null);
    
    /// <summary>
    /// Reading the Descriptor property forces the static initialization of the
    /// Proto.PlayerProfileData type before this type is used; the ReferenceEquals result itself is
    /// discarded.
    /// </summary>
    static PlayerProfileData() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.PlayerProfileData.Descriptor, null);
    }
    
    /// <summary>
    /// Returns the single shared default instance rather than a new object each time.
    /// </summary>
    public static PlayerProfileData DefaultInstance {
      get { return defaultInstance; }
    }
    
    /// <summary>
    /// Lets code that only knows the base message type reach the same shared default instance.
    /// </summary>
    public override PlayerProfileData DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// The parameter order does not follow field numbers: settlersData comes fourth although it is
    /// field 7. Positional callers must match this order exactly, because adjacent parameters of
    /// the same message type would not be caught by the compiler.
    /// </summary>
    public PlayerProfileData(global::Sh.ServerInteraction.PlayerProfileData.Types.BattleData _battleData, int _portalTopLevel, global::Sh.ServerInteraction.PlayerProfileData.Types.TourneysData _tourneysData, global::Sh.ServerInteraction.PlayerProfileData.Types.SettlersData _settlersData, scg::IList<global::Sh.ServerInteraction.AchievementEntry> _achievements, scg::IList<global::Sh.ServerInteraction.PlayerProfileData.Types.CoolStuffQuantity> _coolStuffQuantities, global::Sh.ServerInteraction.PlayerProfileData.Types.TrophiesData _trophies, int? _topPosition, global::Sh.ServerInteraction.PlayerProfileData.Types.PresentData _presents) {
      this.battleData_ = _battleData;
      this.portalTopLevel_ = _portalTopLevel;
      this.tourneysData_ = _tourneysData;
      // A null list becomes the cached empty collection. Otherwise ReadOnlyCollection wraps the
      // caller's list without copying it, so later changes the caller makes to that list show
      // through this message.
      this.achievements_ = _achievements == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.AchievementEntry>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.AchievementEntry>(_achievements);
      this.coolStuffQuantities_ = _coolStuffQuantities == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PlayerProfileData.Types.CoolStuffQuantity>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.PlayerProfileData.Types.CoolStuffQuantity>(_coolStuffQuantities);
      this.trophies_ = _trophies;
      this.settlersData_ = _settlersData;
      // Only a non-null argument sets the flag. For example, passing null leaves hasTopPosition
      // false and topPosition_ at 0, and field 8 is then left out of the output.
      if (_topPosition != null) {
        this.topPosition_ = _topPosition.Value;
        hasTopPosition = true;
      }
      this.presents_ = _presents;
    }
    
    /// <summary>
    /// Parses one message from the stream, assigning each recognised field as its tag arrives. A
    /// field that appears again is overwritten rather than merged, because every case is a plain
    /// assignment.
    /// </summary>
    public PlayerProfileData(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // ReadTag returns false once the stream or its current length limit is exhausted, which ends
      // the loop normally.
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // A zero tag is never a valid field key in the protobuf wire format, so parsing stops
          // with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message early, for when it is embedded as a group. The
            // early return happens before the empty-collection fallbacks below.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags not matched by any case are handed to ParseUnknownField, so fields added later
            // on the sending side do not break parsing.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 is field 1 shifted left by three bits, combined with wire type 2
          // (length-delimited): 1<<3|2 = 10.
          case 10: {
            battleData_ = input.ReadMessage<global::Sh.ServerInteraction.PlayerProfileData.Types.BattleData>(global::Sh.ServerInteraction.PlayerProfileData.Types.BattleData.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 16 is field 2 with wire type 0 (varint): 2<<3|0 = 16. The value is written
          // straight into the readonly field through the out parameter.
          case 16: {
            input.ReadInt32(out portalTopLevel_);
            break;
          }
          // Tag 26 is field 3, length-delimited (3<<3|2). The nested default instance serves as
          // the prototype for the read.
          case 26: {
            tourneysData_ = input.ReadMessage<global::Sh.ServerInteraction.PlayerProfileData.Types.TourneysData>(global::Sh.ServerInteraction.PlayerProfileData.Types.TourneysData.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 34 is field 4, length-delimited (4<<3|2). The whole collection is replaced by
          // whatever ReadMessageArray returns for this tag.
          case 34: {
            achievements_ = input.ReadMessageArray<global::Sh.ServerInteraction.AchievementEntry>(tag, global::Sh.ServerInteraction.AchievementEntry.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 42 is field 5, length-delimited (5<<3|2).
          case 42: {
            coolStuffQuantities_ = input.ReadMessageArray<global::Sh.ServerInteraction.PlayerProfileData.Types.CoolStuffQuantity>(tag, global::Sh.ServerInteraction.PlayerProfileData.Types.CoolStuffQuantity.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 50 is field 6, length-delimited (6<<3|2).
          case 50: {
            trophies_ = input.ReadMessage<global::Sh.ServerInteraction.PlayerProfileData.Types.TrophiesData>(global::Sh.ServerInteraction.PlayerProfileData.Types.TrophiesData.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 58 is field 7, length-delimited (7<<3|2).
          case 58: {
            settlersData_ = input.ReadMessage<global::Sh.ServerInteraction.PlayerProfileData.Types.SettlersData>(global::Sh.ServerInteraction.PlayerProfileData.Types.SettlersData.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 64 is field 8 as a varint (8<<3|0). The presence flag takes the read's boolean
          // result, so it is set only when a value was actually read.
          case 64: {
            hasTopPosition = input.ReadInt32(out topPosition_);
            break;
          }
          // Tag 74 is field 9, length-delimited (9<<3|2).
          case 74: {
            presents_ = input.ReadMessage<global::Sh.ServerInteraction.PlayerProfileData.Types.PresentData>(global::Sh.ServerInteraction.PlayerProfileData.Types.PresentData.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // If field 4 never appeared, the field gets the cached empty collection, so the Count-based
      // accessors and Equals see an empty list instead of null.
      if (achievements_ == null) {
        achievements_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.AchievementEntry>();
      }
      // Same fallback for field 5 when no entries were read.
      if (coolStuffQuantities_ == null) {
        coolStuffQuantities_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PlayerProfileData.Types.CoolStuffQuantity>();
      }
      // Checks that the last tag read was zero, meaning the stream ended cleanly rather than
      // stopping in the middle of a group.
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Factory used through the base class to parse another instance of this type from a stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PlayerProfileData(input, extensionRegistry);
    }
    
    public global::Sh.ServerInteraction.PlayerProfileData.Types.BattleData BattleData {
      get { return battleData_; }
    }
    
    /// <summary>
    /// Returns 0 both when field 2 was absent and when it was sent as 0.
    /// </summary>
    public int PortalTopLevel {
      get { return portalTopLevel_; }
    }
    
    public global::Sh.ServerInteraction.PlayerProfileData.Types.TourneysData TourneysData {
      get { return tourneysData_; }
    }
    
    /// <summary>
    /// Tests only Count. It relies on the field being non-null, which the constructors arrange
    /// through the cached empty fallback.
    /// </summary>
    public bool AchievementsNullOrEmpty {
      get { return achievements_.Count == 0; }
    }
    /// <summary>
    /// Read-only view; callers cannot add or remove entries through it.
    /// </summary>
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.AchievementEntry> AchievementsList {
      get { return achievements_;}
    }
    
    public bool CoolStuffQuantitiesNullOrEmpty {
      get { return coolStuffQuantities_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.PlayerProfileData.Types.CoolStuffQuantity> CoolStuffQuantitiesList {
      get { return coolStuffQuantities_;}
    }
    
    /// <summary>
    /// Presence is a null test here, unlike topPosition, which keeps a separate flag.
    /// </summary>
    public bool HasTrophies {
      get { return trophies_ != null; }
    }
    public global::Sh.ServerInteraction.PlayerProfileData.Types.TrophiesData Trophies {
      get { return trophies_; }
    }
    
    public global::Sh.ServerInteraction.PlayerProfileData.Types.SettlersData SettlersData {
      get { return settlersData_; }
    }
    
    /// <summary>
    /// Check this flag before trusting TopPosition, which returns 0 when no value is present.
    /// </summary>
    public bool HasTopPosition {
      get { return hasTopPosition; }
    }
    public int TopPosition {
      get { return topPosition_; }
    }
    
    /// <summary>
    /// True only when field 9 was supplied or parsed.
    /// </summary>
    public bool HasPresents {
      get { return presents_ != null; }
    }
    public global::Sh.ServerInteraction.PlayerProfileData.Types.PresentData Presents {
      get { return presents_; }
    }
    
    /// <summary>
    /// Writes fields in ascending field-number order, matching the order CalcSerializedSize adds
    /// them up.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (battleData_ != null) {
        output.WriteMessage(1, battleData_);
      }
      // Written unconditionally, so even a 0 costs two bytes on the wire (one tag byte, one value
      // byte).
      output.WriteInt32(2, portalTopLevel_);
      if (tourneysData_ != null) {
        output.WriteMessage(3, tourneysData_);
      }
      // Empty repeated fields are left out entirely, so no tag is emitted for them.
      if (achievements_ != null && achievements_.Count > 0) {
        output.WriteMessageArray(4, achievements_);
      }
      if (coolStuffQuantities_ != null && coolStuffQuantities_.Count > 0) {
        output.WriteMessageArray(5, coolStuffQuantities_);
      }
      if (trophies_ != null) {
        output.WriteMessage(6, trophies_);
      }
      if (settlersData_ != null) {
        output.WriteMessage(7, settlersData_);
      }
      // Field 8 is emitted only when the presence flag is set, which keeps "absent" and "0"
      // distinct for the reader.
      if (hasTopPosition) {
        output.WriteInt32(8, topPosition_);
      }
      if (presents_ != null) {
        output.WriteMessage(9, presents_);
      }
    }
    
    /// <summary>
    /// Recomputed on every read; nothing is cached between calls.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Adds up the same fields WriteTo emits. For instance, portalTopLevel 5 costs 2 bytes (tag
    /// plus one varint byte), and 300 costs 3 bytes because 300 needs two varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
        int size = 0;
        // ComputeMessageSize counts the tag, the length prefix and the body. For example, a
        // 20-byte nested message under field 1 costs 1 + 1 + 20 = 22 bytes.
        if (battleData_ != null) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, battleData_);
        }
        size += pb::CodedOutputStream.ComputeInt32Size(2, portalTopLevel_);
        if (tourneysData_ != null) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, tourneysData_);
        }
        // Each element of a repeated message carries its own tag and length prefix, so the cost
        // grows per entry.
        if (achievements_ != null) {
          foreach (global::Sh.ServerInteraction.AchievementEntry element in achievements_) {
            size += pb::CodedOutputStream.ComputeMessageSize(4, element);
          }
        }
        if (coolStuffQuantities_ != null) {
          foreach (global::Sh.ServerInteraction.PlayerProfileData.Types.CoolStuffQuantity element in coolStuffQuantities_) {
            size += pb::CodedOutputStream.ComputeMessageSize(5, element);
          }
        }
        if (trophies_ != null) {
          size += pb::CodedOutputStream.ComputeMessageSize(6, trophies_);
        }
        if (settlersData_ != null) {
          size += pb::CodedOutputStream.ComputeMessageSize(7, settlersData_);
        }
        // Counted only when the flag is set, in step with WriteTo.
        if (hasTopPosition) {
          size += pb::CodedOutputStream.ComputeInt32Size(8, topPosition_);
        }
        if (presents_ != null) {
          size += pb::CodedOutputStream.ComputeMessageSize(9, presents_);
        }
        return size;
    }
    
    /// <summary>
    /// Returns 0 for every instance. Equal messages therefore share a hash code, but hash-based
    /// collections cannot tell instances apart by hash.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Compares field by field and returns at the first difference. Two instances match only if
    /// every field and every collection element is equal.
    /// </summary>
    public override bool Equals(object obj) {
      PlayerProfileData other = obj as PlayerProfileData;
      if (other == null) return false;
      // Null-aware comparison: both null counts as equal; one null and one set counts as
      // different; otherwise the nested message's own Equals decides.
      if (battleData_ == null && other.battleData_ != null || battleData_ != null && !battleData_.Equals(other.battleData_)) return false;
      if (!portalTopLevel_.Equals(other.portalTopLevel_)) return false;
      if (tourneysData_ == null && other.tourneysData_ != null || tourneysData_ != null && !tourneysData_.Equals(other.tourneysData_)) return false;
      // Identical references (for example both holding the cached empty collection) skip the
      // element loop. Otherwise lengths must match and elements are compared by position, so order
      // matters.
      if (achievements_ != other.achievements_) {
        if (achievements_.Count != other.achievements_.Count) {
          return false;
        }
        for (int i = 0; i < achievements_.Count; i++) {
          if (!achievements_[i].Equals(other.achievements_[i])) {
            return false;
          }
        }
      }
      if (coolStuffQuantities_ != other.coolStuffQuantities_) {
        if (coolStuffQuantities_.Count != other.coolStuffQuantities_.Count) {
          return false;
        }
        for (int i = 0; i < coolStuffQuantities_.Count; i++) {
          if (!coolStuffQuantities_[i].Equals(other.coolStuffQuantities_[i])) {
            return false;
          }
        }
      }
      if (trophies_ == null && other.trophies_ != null || trophies_ != null && !trophies_.Equals(other.trophies_)) return false;
      if (settlersData_ == null && other.settlersData_ != null || settlersData_ != null && !settlersData_.Equals(other.settlersData_)) return false;
      // Presence flags must match first. The values are compared only when both have topPosition,
      // so two absent values with different leftovers would still match.
      if (hasTopPosition != other.hasTopPosition || hasTopPosition && !topPosition_.Equals(other.topPosition_)) return false;
      if (presents_ == null && other.presents_ != null || presents_ != null && !presents_.Equals(other.presents_)) return false;
      return true;
    }
    
    /// <summary>
    /// Appends a text form of each field. The boolean passed before a value says whether PrintField
    /// should treat it as present.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("battleData", true, battleData_, writer);
      PrintField("portalTopLevel", true, portalTopLevel_, writer);
      PrintField("tourneysData", true, tourneysData_, writer);
      PrintField("achievements", achievements_, writer);
      PrintField("coolStuffQuantities", coolStuffQuantities_, writer);
      // Presence for trophies and presents comes from the null-testing properties, and for
      // topPosition from its flag.
      PrintField("trophies", HasTrophies, trophies_, writer);
      PrintField("settlersData", true, settlersData_, writer);
      PrintField("topPosition", hasTopPosition, topPosition_, writer);
      PrintField("presents", HasPresents, presents_, writer);
    }
    #region Nested types
    /// <summary>
    /// Static container for the nested message types used by the profile and by one another.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
    /// <summary>
    /// Battle statistics message: six plain int counters (fields 1–6), an optional fighter setup
    /// (field 7), repeated int spells (field 8) and an optional lastKnownPower (field 9).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class BattleData : pb::GeneratedMessageLite<BattleData> {
      /// <summary>
      /// Fields 1 to 6 are plain ints without presence flags, so WriteTo emits each of them even
      /// when it is 0.
      /// </summary>
      private readonly int successfulPvpAttacksCount_;
      private readonly int successfulPvpDefencesCount_;
      private readonly int aggressionAttacksPart_;
      private readonly int aggressionDefencePart_;
      private readonly int lastBattlesKills_;
      private readonly int lastBattlesDeaths_;
      /// <summary>
      /// Field 7, null when absent.
      /// </summary>
      private readonly global::Sh.ServerInteraction.FightersSetUp favouriteFightersSetUp_;
      /// <summary>
      /// Field 8, a repeated int that may arrive element by element or as one packed block.
      /// </summary>
      private readonly sco::ReadOnlyCollection<int> topSpells_;
      /// <summary>
      /// Presence flag for lastKnownPower_, set only by a non-null constructor argument or a
      /// successful read of tag 72.
      /// </summary>
      private readonly bool hasLastKnownPower;
      private readonly int lastKnownPower_;
      
      /// <summary>
      /// Leaves every counter at 0 and the setup null, and gives topSpells_ the shared empty
      /// collection.
      /// </summary>
      private BattleData() {
        topSpells_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      
      /// <summary>
      /// Shared empty instance. The trailing (int?)0 makes HasLastKnownPower true with a value of
      /// 0, so field 9 is emitted when this instance is serialized.
      /// </summary>
      private static readonly BattleData defaultInstance = new BattleData(0, 0, 0, 0, 0, 0, (global::Sh.ServerInteraction.FightersSetUp) null, (scg::IList<int>) null, (int?) 0);
      
      /// <summary>
      /// Touching the Descriptor forces the static initialization of the Proto.PlayerProfileData
      /// type before this nested type is used.
      /// </summary>
      static BattleData() {
        object.ReferenceEquals(global::Sh.ServerInteraction.Proto.PlayerProfileData.Descriptor, null);
      }
      
      public static BattleData DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override BattleData DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      /// <summary>
      /// Arguments follow field order 1 to 9. A null list maps to the cached empty collection, and
      /// a null lastKnownPower leaves the flag false.
      /// </summary>
      public BattleData(int _successfulPvpAttacksCount, int _successfulPvpDefencesCount, int _aggressionAttacksPart, int _aggressionDefencePart, int _lastBattlesKills, int _lastBattlesDeaths, global::Sh.ServerInteraction.FightersSetUp _favouriteFightersSetUp, scg::IList<int> _topSpells, int? _lastKnownPower) {
        this.successfulPvpAttacksCount_ = _successfulPvpAttacksCount;
        this.successfulPvpDefencesCount_ = _successfulPvpDefencesCount;
        this.aggressionAttacksPart_ = _aggressionAttacksPart;
        this.aggressionDefencePart_ = _aggressionDefencePart;
        this.lastBattlesKills_ = _lastBattlesKills;
        this.lastBattlesDeaths_ = _lastBattlesDeaths;
        this.favouriteFightersSetUp_ = _favouriteFightersSetUp;
        // A non-null list is wrapped rather than copied, so later edits to it by the caller appear
        // through TopSpellsList.
        this.topSpells_ = _topSpells == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_topSpells);
        if (_lastKnownPower != null) {
          this.lastKnownPower_ = _lastKnownPower.Value;
          hasLastKnownPower = true;
        }
      }
      
      /// <summary>
      /// Same tag-dispatch loop as the outer message. Each case writes directly into its readonly
      /// field, and a repeated tag overwrites the earlier value.
      /// </summary>
      public BattleData(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Tags 8 to 48 in steps of 8 are fields 1 to 6 as varints, for example 3<<3|0 = 24 for
            // aggressionAttacksPart.
            case 8: {
              input.ReadInt32(out successfulPvpAttacksCount_);
              break;
            }
            case 16: {
              input.ReadInt32(out successfulPvpDefencesCount_);
              break;
            }
            case 24: {
              input.ReadInt32(out aggressionAttacksPart_);
              break;
            }
            case 32: {
              input.ReadInt32(out aggressionDefencePart_);
              break;
            }
            case 40: {
              input.ReadInt32(out lastBattlesKills_);
              break;
            }
            case 48: {
              input.ReadInt32(out lastBattlesDeaths_);
              break;
            }
            // Tag 58 is field 7, length-delimited (7<<3|2).
            case 58: {
              favouriteFightersSetUp_ = input.ReadMessage<global::Sh.ServerInteraction.FightersSetUp>(global::Sh.ServerInteraction.FightersSetUp.DefaultInstance, extensionRegistry);
              break;
            }
            // Both encodings of field 8 are accepted: 64 (8<<3|0) is a single unpacked varint and
            // 66 (8<<3|2) is a packed length-delimited block. Both hand the tag to ReadInt32Array.
            case 64:
            case 66: {
              topSpells_ = input.ReadInt32Array(tag);
              break;
            }
            // Tag 72 is field 9 as a varint (9<<3|0). The flag comes from the read's return value.
            case 72: {
              hasLastKnownPower = input.ReadInt32(out lastKnownPower_);
              break;
            }
          }
        }
        // With no field-8 data in the stream, topSpells_ falls back to the cached empty
        // collection.
        if (topSpells_ == null) {
          topSpells_ = pb::ReadOnlyCollectionsCache.Get<int>();
        }
        // Checks that parsing stopped at a clean end rather than partway through a group.
        input.CheckLastTagZero();
      }
      
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new BattleData(input, extensionRegistry);
      }
      
      public int SuccessfulPvpAttacksCount {
        get { return successfulPvpAttacksCount_; }
      }
      
      public int SuccessfulPvpDefencesCount {
        get { return successfulPvpDefencesCount_; }
      }
      
      public int AggressionAttacksPart {
        get { return aggressionAttacksPart_; }
      }
      
      public int AggressionDefencePart {
        get { return aggressionDefencePart_; }
      }
      
      public int LastBattlesKills {
        get { return lastBattlesKills_; }
      }
      
      public int LastBattlesDeaths {
        get { return lastBattlesDeaths_; }
      }
      
      public global::Sh.ServerInteraction.FightersSetUp FavouriteFightersSetUp {
        get { return favouriteFightersSetUp_; }
      }
      
      /// <summary>
      /// Tests only Count, relying on the constructors never leaving the field null on the normal
      /// path.
      /// </summary>
      public bool TopSpellsNullOrEmpty {
        get { return topSpells_.Count == 0; }
      }
      public sco::ReadOnlyCollection<int> TopSpellsList {
        get { return topSpells_;}
      }
      
      public bool HasLastKnownPower {
        get { return hasLastKnownPower; }
      }
      public int LastKnownPower {
        get { return lastKnownPower_; }
      }
      
      /// <summary>
      /// The six counters are written unconditionally in field order, then the optional fields are
      /// written only when present.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        output.WriteInt32(1, successfulPvpAttacksCount_);
        output.WriteInt32(2, successfulPvpDefencesCount_);
        output.WriteInt32(3, aggressionAttacksPart_);
        output.WriteInt32(4, aggressionDefencePart_);
        output.WriteInt32(5, lastBattlesKills_);
        output.WriteInt32(6, lastBattlesDeaths_);
        if (favouriteFightersSetUp_ != null) {
          output.WriteMessage(7, favouriteFightersSetUp_);
        }
        // An empty spell list emits nothing at all for field 8.
        if (topSpells_ != null && topSpells_.Count > 0) {
          output.WriteInt32Array(8, topSpells_);
        }
        // Field 9 is emitted only when the flag is set, matching the size calculation.
        if (hasLastKnownPower) {
          output.WriteInt32(9, lastKnownPower_);
        }
      }
      
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      /// <summary>
      /// Mirrors WriteTo. Each of the six always-present ints costs one tag byte plus its varint
      /// length, so six zeros alone add 12 bytes.
      /// </summary>
      private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, successfulPvpAttacksCount_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, successfulPvpDefencesCount_);
          size += pb::CodedOutputStream.ComputeInt32Size(3, aggressionAttacksPart_);
          size += pb::CodedOutputStream.ComputeInt32Size(4, aggressionDefencePart_);
          size += pb::CodedOutputStream.ComputeInt32Size(5, lastBattlesKills_);
          size += pb::CodedOutputStream.ComputeInt32Size(6, lastBattlesDeaths_);
          if (favouriteFightersSetUp_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(7, favouriteFightersSetUp_);
          }
          {
            // Adds the varint length of each spell on its own. For example, the list [5, 300]
            // gives 1 + 2 = 3 data bytes, and a negative int counts as 10 bytes because it is
            // sign-extended to 64 bits.
            int dataSize = 0;
            foreach (int element in TopSpellsList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            // Adds one tag byte per element, since tag 64 fits in one byte; for [5, 300] that
            // brings the field to 3 + 2 = 5 bytes.
            size += 1 * topSpells_.Count;
          }
          // Counted only when present, in step with WriteTo.
          if (hasLastKnownPower) {
            size += pb::CodedOutputStream.ComputeInt32Size(9, lastKnownPower_);
          }
          return size;
      }
      
      /// <summary>
      /// Returns 0 for every instance. This is consistent with Equals, but it gives no spread in
      /// hash tables.
      /// </summary>
      public override int GetHashCode() {
        return 0;
      }
      
      /// <summary>
      /// Field-by-field comparison that stops at the first difference. Spell order matters because
      /// elements are compared by index.
      /// </summary>
      public override bool Equals(object obj) {
        BattleData other = obj as BattleData;
        if (other == null) return false;
        if (!successfulPvpAttacksCount_.Equals(other.successfulPvpAttacksCount_)) return false;
        if (!successfulPvpDefencesCount_.Equals(other.successfulPvpDefencesCount_)) return false;
        if (!aggressionAttacksPart_.Equals(other.aggressionAttacksPart_)) return false;
        if (!aggressionDefencePart_.Equals(other.aggressionDefencePart_)) return false;
        if (!lastBattlesKills_.Equals(other.lastBattlesKills_)) return false;
        if (!lastBattlesDeaths_.Equals(other.lastBattlesDeaths_)) return false;
        if (favouriteFightersSetUp_ == null && other.favouriteFightersSetUp_ != null || favouriteFightersSetUp_ != null && !favouriteFightersSetUp_.Equals(other.favouriteFightersSetUp_)) return false;
        // Skips the element loop when both sides hold the same collection object, such as the
        // cached empty one.
        if (topSpells_ != other.topSpells_) {
          if (topSpells_.Count != other.topSpells_.Count) {
            return false;
          }
          for (int i = 0; i < topSpells_.Count; i++) {
            if (!topSpells_[i].Equals(other.topSpells_[i])) {
              return false;
            }
          }
        }
        // A missing lastKnownPower on one side and a present one on the other makes the messages
        // unequal, even if the stored values match.
        if (hasLastKnownPower != other.hasLastKnownPower || hasLastKnownPower && !lastKnownPower_.Equals(other.lastKnownPower_)) return false;
        return true;
      }
      
      /// <summary>
      /// Prints every field. The scalars and the setup are passed as present, and lastKnownPower
      /// follows its flag.
      /// </summary>
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("successfulPvpAttacksCount", true, successfulPvpAttacksCount_, writer);
        PrintField("successfulPvpDefencesCount", true, successfulPvpDefencesCount_, writer);
        PrintField("aggressionAttacksPart", true, aggressionAttacksPart_, writer);
        PrintField("aggressionDefencePart", true, aggressionDefencePart_, writer);
        PrintField("lastBattlesKills", true, lastBattlesKills_, writer);
        PrintField("lastBattlesDeaths", true, lastBattlesDeaths_, writer);
        PrintField("favouriteFightersSetUp", true, favouriteFightersSetUp_, writer);
        PrintField("topSpells", topSpells_, writer);
        PrintField("lastKnownPower", hasLastKnownPower, lastKnownPower_, writer);
      }
    }
    
    /// <summary>
    /// Settlers message: repeated unit stat values (field 1), an average potential as a float
    /// (field 2) and resource capacities (field 3).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class SettlersData : pb::GeneratedMessageLite<SettlersData> {
      /// <summary>
      /// Field 1, a repeated message. It gets the cached empty collection when no entries are
      /// supplied.
      /// </summary>
      private readonly sco::ReadOnlyCollection<global::Sh.Settings.UnitStatValue> maxSettlersStats_;
      /// <summary>
      /// Field 2, a 32-bit float with no presence flag.
      /// </summary>
      private readonly float averageSettlersPotential_;
      /// <summary>
      /// Field 3, null when absent.
      /// </summary>
      private readonly global::Sh.Settings.Resources locationResourceCapacities_;
      
      /// <summary>
      /// Sets only the list to the shared empty collection; the float stays 0 and the resources
      /// stay null.
      /// </summary>
      private SettlersData() {
        maxSettlersStats_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>();
      }
      
      /// <summary>
      /// Shared empty instance. The arguments follow the constructor's order (potential,
      /// capacities, stats), not field order.
      /// </summary>
      private static readonly SettlersData defaultInstance = new SettlersData(0F, (global::Sh.Settings.Resources) null, (scg::IList<global::Sh.Settings.UnitStatValue>) null);
      
      /// <summary>
      /// Forces the static initialization of the Proto.PlayerProfileData type on first use.
      /// </summary>
      static SettlersData() {
        object.ReferenceEquals(global::Sh.ServerInteraction.Proto.PlayerProfileData.Descriptor, null);
      }
      
      public static SettlersData DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override SettlersData DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      /// <summary>
      /// The parameter order differs from field numbers: the field-1 list comes last. A null list
      /// becomes the cached empty collection; a non-null one is wrapped, not copied.
      /// </summary>
      public SettlersData(float _averageSettlersPotential, global::Sh.Settings.Resources _locationResourceCapacities, scg::IList<global::Sh.Settings.UnitStatValue> _maxSettlersStats) {
        this.maxSettlersStats_ = _maxSettlersStats == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>() : new sco::ReadOnlyCollection<global::Sh.Settings.UnitStatValue>(_maxSettlersStats);
        this.averageSettlersPotential_ = _averageSettlersPotential;
        this.locationResourceCapacities_ = _locationResourceCapacities;
      }
      
      /// <summary>
      /// Reads fields by tag, overwriting on repeats and passing unknown tags on, as in the other
      /// messages.
      /// </summary>
      public SettlersData(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Tag 10 is field 1, length-delimited (1<<3|2).
            case 10: {
              maxSettlersStats_ = input.ReadMessageArray<global::Sh.Settings.UnitStatValue>(tag, global::Sh.Settings.UnitStatValue.DefaultInstance, extensionRegistry);
              break;
            }
            // Tag 21 is field 2 with wire type 5, a fixed 32-bit value (2<<3|5 = 21), which is how
            // a float is carried.
            case 21: {
              input.ReadFloat(out averageSettlersPotential_);
              break;
            }
            // Tag 26 is field 3, length-delimited (3<<3|2).
            case 26: {
              locationResourceCapacities_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        // Falls back to the cached empty collection when field 1 never appeared.
        if (maxSettlersStats_ == null) {
          maxSettlersStats_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>();
        }
        input.CheckLastTagZero();
      }
      
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new SettlersData(input, extensionRegistry);
      }
      
      /// <summary>
      /// Tests only Count, relying on the field being set by a constructor.
      /// </summary>
      public bool MaxSettlersStatsNullOrEmpty {
        get { return maxSettlersStats_.Count == 0; }
      }
      public sco::ReadOnlyCollection<global::Sh.Settings.UnitStatValue> MaxSettlersStatsList {
        get { return maxSettlersStats_;}
      }
      
      public float AverageSettlersPotential {
        get { return averageSettlersPotential_; }
      }
      
      public global::Sh.Settings.Resources LocationResourceCapacities {
        get { return locationResourceCapacities_; }
      }
      
      /// <summary>
      /// The stats list is skipped when empty. The float is written unconditionally, even when it
      /// is 0.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        if (maxSettlersStats_ != null && maxSettlersStats_.Count > 0) {
          output.WriteMessageArray(1, maxSettlersStats_);
        }
        output.WriteFloat(2, averageSettlersPotential_);
        if (locationResourceCapacities_ != null) {
          output.WriteMessage(3, locationResourceCapacities_);
        }
      }
      
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      /// <summary>
      /// The float always costs 5 bytes (one tag byte plus four fixed bytes), whatever its value.
      /// For example, empty stats, a potential and no capacities total 5.
      /// </summary>
      private int CalcSerializedSize() {
          int size = 0;
          if (maxSettlersStats_ != null) {
            foreach (global::Sh.Settings.UnitStatValue element in maxSettlersStats_) {
              size += pb::CodedOutputStream.ComputeMessageSize(1, element);
            }
          }
          size += pb::CodedOutputStream.ComputeFloatSize(2, averageSettlersPotential_);
          if (locationResourceCapacities_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, locationResourceCapacities_);
          }
          return size;
      }
      
      public override int GetHashCode() {
        return 0;
      }
      
      /// <summary>
      /// Stats are compared element by element in order, unless both sides share the same
      /// collection object.
      /// </summary>
      public override bool Equals(object obj) {
        SettlersData other = obj as SettlersData;
        if (other == null) return false;
        if (maxSettlersStats_ != other.maxSettlersStats_) {
          if (maxSettlersStats_.Count != other.maxSettlersStats_.Count) {
            return false;
          }
          for (int i = 0; i < maxSettlersStats_.Count; i++) {
            if (!maxSettlersStats_[i].Equals(other.maxSettlersStats_[i])) {
              return false;
            }
          }
        }
        // Uses float inequality, so a NaN potential never equals anything, including itself, and
        // 0.0 equals -0.0.
        if (averageSettlersPotential_ != other.averageSettlersPotential_) return false;
        // Null-aware comparison of the capacities message: both null match, and one null does not.
        if (locationResourceCapacities_ == null && other.locationResourceCapacities_ != null || locationResourceCapacities_ != null && !locationResourceCapacities_.Equals(other.locationResourceCapacities_)) return false;
        return true;
      }
      
      /// <summary>
      /// Prints the stats list, then the potential and the capacities marked as present.
      /// </summary>
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("maxSettlersStats", maxSettlersStats_, writer);
        PrintField("averageSettlersPotential", true, averageSettlersPotential_, writer);
        PrintField("locationResourceCapacities", true, locationResourceCapacities_, writer);
      }
    }
    
    /// <summary>
    /// Trophy lists message: demonstrated trophies (field 1) and all trophies (field 2), both
    /// repeated TrophyEntry.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class TrophiesData : pb::GeneratedMessageLite<TrophiesData> {
      /// <summary>
      /// Field 1. It uses the same entry type as trophies_, so the two fields differ only by field
      /// number.
      /// </summary>
      private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.TrophyEntry> demonstratedTrophies_;
      private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.TrophyEntry> trophies_;
      
      /// <summary>
      /// Shared empty instance with both lists set to the cached empty collection.
      /// </summary>
      private static readonly TrophiesData defaultInstance = new TrophiesData((scg::IList<global::Sh.ServerInteraction.TrophyEntry>) null, (scg::IList<global::Sh.ServerInteraction.TrophyEntry>) null);
      
      /// <summary>
      /// Forces the static initialization of the Proto.PlayerProfileData type on first use.
      /// </summary>
      static TrophiesData() {
        object.ReferenceEquals(global::Sh.ServerInteraction.Proto.PlayerProfileData.Descriptor, null);
      }
      
      public static TrophiesData DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override TrophiesData DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      /// <summary>
      /// Each null list becomes the cached empty collection, and each non-null list is wrapped in a
      /// read-only view without copying.
      /// </summary>
      public TrophiesData(scg::IList<global::Sh.ServerInteraction.TrophyEntry> _demonstratedTrophies, scg::IList<global::Sh.ServerInteraction.TrophyEntry> _trophies) {
        this.demonstratedTrophies_ = _demonstratedTrophies == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TrophyEntry>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.TrophyEntry>(_demonstratedTrophies);
        this.trophies_ = _trophies == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TrophyEntry>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.TrophyEntry>(_trophies);
      }
      
      /// <summary>
      /// Tag dispatch as in the other messages. Each list is replaced wholesale by whatever
      /// ReadMessageArray returns.
      /// </summary>
      public TrophiesData(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Tag 10 is field 1 and tag 18 is field 2, both length-delimited (1<<3|2 and 2<<3|2).
            case 10: {
              demonstratedTrophies_ = input.ReadMessageArray<global::Sh.ServerInteraction.TrophyEntry>(tag, global::Sh.ServerInteraction.TrophyEntry.DefaultInstance, extensionRegistry);
              break;
            }
            case 18: {
              trophies_ = input.ReadMessageArray<global::Sh.ServerInteraction.TrophyEntry>(tag, global::Sh.ServerInteraction.TrophyEntry.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        // Both lists fall back to the cached empty collection when their field is absent.
        if (demonstratedTrophies_ == null) {
          demonstratedTrophies_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TrophyEntry>();
        }
        if (trophies_ == null) {
          trophies_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TrophyEntry>();
        }
        input.CheckLastTagZero();
      }
      
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new TrophiesData(input, extensionRegistry);
      }
      
      /// <summary>
      /// Tests only Count, relying on the field being non-null.
      /// </summary>
      public bool DemonstratedTrophiesNullOrEmpty {
        get { return demonstratedTrophies_.Count == 0; }
      }
      public sco::ReadOnlyCollection<global::Sh.ServerInteraction.TrophyEntry> DemonstratedTrophiesList {
        get { return demonstratedTrophies_;}
      }
      
      public bool TrophiesNullOrEmpty {
        get { return trophies_.Count == 0; }
      }
      public sco::ReadOnlyCollection<global::Sh.ServerInteraction.TrophyEntry> TrophiesList {
        get { return trophies_;}
      }
      
      /// <summary>
      /// Each list is emitted only when it is non-empty, demonstrated trophies first.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        if (demonstratedTrophies_ != null && demonstratedTrophies_.Count > 0) {
          output.WriteMessageArray(1, demonstratedTrophies_);
        }
        if (trophies_ != null && trophies_.Count > 0) {
          output.WriteMessageArray(2, trophies_);
        }
      }
      
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      /// <summary>
      /// Adds tag, length prefix and body for every entry of both lists.
      /// </summary>
      private int CalcSerializedSize() {
          int size = 0;
          if (demonstratedTrophies_ != null) {
            foreach (global::Sh.ServerInteraction.TrophyEntry element in demonstratedTrophies_) {
              size += pb::CodedOutputStream.ComputeMessageSize(1, element);
            }
          }
          if (trophies_ != null) {
            foreach (global::Sh.ServerInteraction.TrophyEntry element in trophies_) {
              size += pb::CodedOutputStream.ComputeMessageSize(2, element);
            }
          }
          return size;
      }
      
      public override int GetHashCode() {
        return 0;
      }
      
      /// <summary>
      /// Compares both lists by length and then element by element in order.
      /// </summary>
      public override bool Equals(object obj) {
        TrophiesData other = obj as TrophiesData;
        if (other == null) return false;
        if (demonstratedTrophies_ != other.demonstratedTrophies_) {
          if (demonstratedTrophies_.Count != other.demonstratedTrophies_.Count) {
            return false;
          }
          for (int i = 0; i < demonstratedTrophies_.Count; i++) {
            if (!demonstratedTrophies_[i].Equals(other.demonstratedTrophies_[i])) {
              return false;
            }
          }
        }
        if (trophies_ != other.trophies_) {
          if (trophies_.Count != other.trophies_.Count) {
            return false;
          }
          for (int i = 0; i < trophies_.Count; i++) {
            if (!trophies_[i].Equals(other.trophies_[i])) {
              return false;
            }
          }
        }
        return true;
      }
      
      /// <summary>
      /// Prints both lists in field order.
      /// </summary>
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("demonstratedTrophies", demonstratedTrophies_, writer);
        PrintField("trophies", trophies_, writer);
      }
    }
    
    /// <summary>
    /// Pairs a Rarity value (field 1, an enum) with a count (field 2).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CoolStuffQuantity : pb::GeneratedMessageLite<CoolStuffQuantity> {
      /// <summary>
      /// Field 1, carried on the wire as the enum's integer value.
      /// </summary>
      private readonly global::Sh.Settings.Rarity rarity_;
      private readonly int quantity_;
      
      /// <summary>
      /// Leaves rarity_ at default(Rarity) and quantity_ at 0.
      /// </summary>
      private CoolStuffQuantity() { }
      
      /// <summary>
      /// Shared empty instance with rarity COMMON and quantity 0.
      /// </summary>
      private static readonly CoolStuffQuantity defaultInstance = new CoolStuffQuantity(global::Sh.Settings.Rarity.COMMON, (int) 0);
      
      /// <summary>
      /// Forces the static initialization of the Proto.PlayerProfileData type on first use.
      /// </summary>
      static CoolStuffQuantity() {
        object.ReferenceEquals(global::Sh.ServerInteraction.Proto.PlayerProfileData.Descriptor, null);
      }
      
      public static CoolStuffQuantity DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override CoolStuffQuantity DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      public CoolStuffQuantity(global::Sh.Settings.Rarity _rarity, int _quantity) {
        this.rarity_ = _rarity;
        this.quantity_ = _quantity;
      }
      
      /// <summary>
      /// Parses rarity and quantity by tag; unknown tags go to ParseUnknownField.
      /// </summary>
      public CoolStuffQuantity(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Tag 8 is field 1 as a varint (1<<3|0). The field is passed by ref so ReadEnum can
            // write the decoded value into it.
            case 8: {
              input.ReadEnum<global::Sh.Settings.Rarity>(ref rarity_);
              break;
            }
            // Tag 16 is field 2 as a varint (2<<3|0).
            case 16: {
              input.ReadInt32(out quantity_);
              break;
            }
          }
        }
        input.CheckLastTagZero();
      }
      
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new CoolStuffQuantity(input, extensionRegistry);
      }
      
      public global::Sh.Settings.Rarity Rarity {
        get { return rarity_; }
      }
      
      public int Quantity {
        get { return quantity_; }
      }
      
      /// <summary>
      /// Both fields are written unconditionally. The enum goes out as its integer value, and the
      /// enum itself is passed alongside it.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        output.WriteEnum(1, (int) rarity_, rarity_);
        output.WriteInt32(2, quantity_);
      }
      
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      /// <summary>
      /// Sizes the enum through the Rarity property cast to int, which reads the same field WriteTo
      /// writes.
      /// </summary>
      private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Rarity);
          size += pb::CodedOutputStream.ComputeInt32Size(2, quantity_);
          return size;
      }
      
      public override int GetHashCode() {
        return 0;
      }
      
      /// <summary>
      /// Equal only when both rarity and quantity match.
      /// </summary>
      public override bool Equals(object obj) {
        CoolStuffQuantity other = obj as CoolStuffQuantity;
        if (other == null) return false;
        if (!rarity_.Equals(other.rarity_)) return false;
        if (!quantity_.Equals(other.quantity_)) return false;
        return true;
      }
      
      /// <summary>
      /// Prints both fields marked as present.
      /// </summary>
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("rarity", true, rarity_, writer);
        PrintField("quantity", true, quantity_, writer);
      }
    }
    
    /// <summary>
    /// Tournament message: repeated cup counts (field 1), an optional participation count (field 2)
    /// and repeated season placings (field 3).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class TourneysData : pb::GeneratedMessageLite<TourneysData> {
      private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.PlayerProfileData.Types.TourneyCups> tourneyCups_;
      /// <summary>
      /// Presence flag for tourneyParticipations_, so a missing count can be told apart from 0.
      /// </summary>
      private readonly bool hasTourneyParticipations;
      private readonly int tourneyParticipations_;
      private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.PlayerProfileData.Types.SeasonPlace> seasonPlaces_;
      
      /// <summary>
      /// Shared empty instance. The (int?)0 marks participations as present with value 0, so field
      /// 2 is emitted when this instance is serialized.
      /// </summary>
      private static readonly TourneysData defaultInstance = new TourneysData((scg::IList<global::Sh.ServerInteraction.PlayerProfileData.Types.TourneyCups>) null, (int?) 0, (scg::IList<global::Sh.ServerInteraction.PlayerProfileData.Types.SeasonPlace>) null);
      
      /// <summary>
      /// Forces the static initialization of the Proto.PlayerProfileData type on first use.
      /// </summary>
      static TourneysData() {
        object.ReferenceEquals(global::Sh.ServerInteraction.Proto.PlayerProfileData.Descriptor, null);
      }
      
      public static TourneysData DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override TourneysData DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      /// <summary>
      /// Null lists become the cached empty collection. A null participation count leaves the flag
      /// false and the value 0.
      /// </summary>
      public TourneysData(scg::IList<global::Sh.ServerInteraction.PlayerProfileData.Types.TourneyCups> _tourneyCups, int? _tourneyParticipations, scg::IList<global::Sh.ServerInteraction.PlayerProfileData.Types.SeasonPlace> _seasonPlaces) {
        this.tourneyCups_ = _tourneyCups == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PlayerProfileData.Types.TourneyCups>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.PlayerProfileData.Types.TourneyCups>(_tourneyCups);
        if (_tourneyParticipations != null) {
          this.tourneyParticipations_ = _tourneyParticipations.Value;
          hasTourneyParticipations = true;
        }
        this.seasonPlaces_ = _seasonPlaces == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PlayerProfileData.Types.SeasonPlace>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.PlayerProfileData.Types.SeasonPlace>(_seasonPlaces);
      }
      
      /// <summary>
      /// Tag dispatch as in the other messages, with repeats overwriting earlier values.
      /// </summary>
      public TourneysData(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Tag 10 is field 1, length-delimited (1<<3|2).
            case 10: {
              tourneyCups_ = input.ReadMessageArray<global::Sh.ServerInteraction.PlayerProfileData.Types.TourneyCups>(tag, global::Sh.ServerInteraction.PlayerProfileData.Types.TourneyCups.DefaultInstance, extensionRegistry);
              break;
            }
            // Tag 16 is field 2 as a varint (2<<3|0). The flag comes from the read's return value.
            case 16: {
              hasTourneyParticipations = input.ReadInt32(out tourneyParticipations_);
              break;
            }
            // Tag 26 is field 3, length-delimited (3<<3|2).
            case 26: {
              seasonPlaces_ = input.ReadMessageArray<global::Sh.ServerInteraction.PlayerProfileData.Types.SeasonPlace>(tag, global::Sh.ServerInteraction.PlayerProfileData.Types.SeasonPlace.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        // Both lists fall back to the cached empty collection when their field is absent.
        if (tourneyCups_ == null) {
          tourneyCups_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PlayerProfileData.Types.TourneyCups>();
        }
        if (seasonPlaces_ == null) {
          seasonPlaces_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PlayerProfileData.Types.SeasonPlace>();
        }
        input.CheckLastTagZero();
      }
      
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new TourneysData(input, extensionRegistry);
      }
      
      /// <summary>
      /// Tests only Count, relying on the field being non-null.
      /// </summary>
      public bool TourneyCupsNullOrEmpty {
        get { return tourneyCups_.Count == 0; }
      }
      public sco::ReadOnlyCollection<global::Sh.ServerInteraction.PlayerProfileData.Types.TourneyCups> TourneyCupsList {
        get { return tourneyCups_;}
      }
      
      /// <summary>
      /// Check this before using TourneyParticipations, which is 0 when absent.
      /// </summary>
      public bool HasTourneyParticipations {
        get { return hasTourneyParticipations; }
      }
      public int TourneyParticipations {
        get { return tourneyParticipations_; }
      }
      
      public bool SeasonPlacesNullOrEmpty {
        get { return seasonPlaces_.Count == 0; }
      }
      public sco::ReadOnlyCollection<global::Sh.ServerInteraction.PlayerProfileData.Types.SeasonPlace> SeasonPlacesList {
        get { return seasonPlaces_;}
      }
      
      /// <summary>
      /// Writes in field order and skips empty lists and an absent participation count.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        if (tourneyCups_ != null && tourneyCups_.Count > 0) {
          output.WriteMessageArray(1, tourneyCups_);
        }
        if (hasTourneyParticipations) {
          output.WriteInt32(2, tourneyParticipations_);
        }
        if (seasonPlaces_ != null && seasonPlaces_.Count > 0) {
          output.WriteMessageArray(3, seasonPlaces_);
        }
      }
      
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      /// <summary>
      /// Mirrors WriteTo. The participation count contributes only when flagged, and each list
      /// entry adds its own tag and length prefix.
      /// </summary>
      private int CalcSerializedSize() {
          int size = 0;
          if (tourneyCups_ != null) {
            foreach (global::Sh.ServerInteraction.PlayerProfileData.Types.TourneyCups element in tourneyCups_) {
              size += pb::CodedOutputStream.ComputeMessageSize(1, element);
            }
          }
          if (hasTourneyParticipations) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, tourneyParticipations_);
          }
          if (seasonPlaces_ != null) {
            foreach (global::Sh.ServerInteraction.PlayerProfileData.Types.SeasonPlace element in seasonPlaces_) {
              size += pb::CodedOutputStream.ComputeMessageSize(3, element);
            }
          }
          return size;
      }
      
      public override int GetHashCode() {
        return 0;
      }
      
      /// <summary>
      /// Lists are compared by length and then in order. Participation counts are compared only
      /// when both sides have one.
      /// </summary>
      public override bool Equals(object obj) {
        TourneysData other = obj as TourneysData;
        if (other == null) return false;
        if (tourneyCups_ != other.tourneyCups_) {
          if (tourneyCups_.Count != other.tourneyCups_.Count) {
            return false;
          }
          for (int i = 0; i < tourneyCups_.Count; i++) {
            if (!tourneyCups_[i].Equals(other.tourneyCups_[i])) {
              return false;
            }
          }
        }
        // A present count against an absent one makes the messages unequal.
        if (hasTourneyParticipations != other.hasTourneyParticipations || hasTourneyParticipations && !tourneyParticipations_.Equals(other.tourneyParticipations_)) return false;
        if (seasonPlaces_ != other.seasonPlaces_) {
          if (seasonPlaces_.Count != other.seasonPlaces_.Count) {
            return false;
          }
          for (int i = 0; i < seasonPlaces_.Count; i++) {
            if (!seasonPlaces_[i].Equals(other.seasonPlaces_[i])) {
              return false;
            }
          }
        }
        return true;
      }
      
      /// <summary>
      /// Prints the participation count according to its flag and the lists as they are.
      /// </summary>
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("tourneyCups", tourneyCups_, writer);
        PrintField("tourneyParticipations", hasTourneyParticipations, tourneyParticipations_, writer);
        PrintField("seasonPlaces", seasonPlaces_, writer);
      }
    }
    
    /// <summary>
    /// Counts how many cups were won at a given place: place (field 1) and quantity (field 2), both
    /// plain ints.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class TourneyCups : pb::GeneratedMessageLite<TourneyCups> {
      private readonly int place_;
      private readonly int quantity_;
      
      /// <summary>
      /// Leaves both ints at 0.
      /// </summary>
      private TourneyCups() { }
      
      /// <summary>
      /// Shared empty instance with place 0 and quantity 0.
      /// </summary>
      private static readonly TourneyCups defaultInstance = new TourneyCups((int) 0, (int) 0);
      
      /// <summary>
      /// Forces the static initialization of the Proto.PlayerProfileData type on first use.
      /// </summary>
      static TourneyCups() {
        object.ReferenceEquals(global::Sh.ServerInteraction.Proto.PlayerProfileData.Descriptor, null);
      }
      
      public static TourneyCups DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override TourneyCups DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      /// <summary>
      /// The argument order is place and then quantity, matching field numbers 1 and 2.
      /// </summary>
      public TourneyCups(int _place, int _quantity) {
        this.place_ = _place;
        this.quantity_ = _quantity;
      }
      
      /// <summary>
      /// Parses place and quantity by tag; unknown tags go to ParseUnknownField.
      /// </summary>
      public TourneyCups(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Tag 8 is field 1 as a varint; tag 16 below is field 2 as a varint.
            case 8: {
              input.ReadInt32(out place_);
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
      
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new TourneyCups(input, extensionRegistry);
      }
      
      public int Place {
        get { return place_; }
      }
      
      public int Quantity {
        get { return quantity_; }
      }
      
      /// <summary>
      /// Both ints are written even when 0, so an all-zero instance still takes 4 bytes on the
      /// wire.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        output.WriteInt32(1, place_);
        output.WriteInt32(2, quantity_);
      }
      
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      /// <summary>
      /// For example, place 1 and quantity 3 cost 2 + 2 = 4 bytes; a quantity of 200 would cost 3
      /// bytes, since 200 needs two varint bytes.
      /// </summary>
      private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, place_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, quantity_);
          return size;
      }
      
      public override int GetHashCode() {
        return 0;
      }
      
      /// <summary>
      /// Equal only when place and quantity both match.
      /// </summary>
      public override bool Equals(object obj) {
        TourneyCups other = obj as TourneyCups;
        if (other == null) return false;
        if (!place_.Equals(other.place_)) return false;
        if (!quantity_.Equals(other.quantity_)) return false;
        return true;
      }
      
      /// <summary>
      /// Prints both fields marked as present.
      /// </summary>
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("place", true, place_, writer);
        PrintField("quantity", true, quantity_, writer);
      }
    }
    
    /// <summary>
    /// A placing in one season: the season number (field 1) and the place (field 2), both plain
    /// ints.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class SeasonPlace : pb::GeneratedMessageLite<SeasonPlace> {
      private readonly int seasonNumber_;
      private readonly int place_;
      
      /// <summary>
      /// Leaves both ints at 0.
      /// </summary>
      private SeasonPlace() { }
      
      /// <summary>
      /// Shared empty instance with season 0 and place 0.
      /// </summary>
      private static readonly SeasonPlace defaultInstance = new SeasonPlace((int) 0, (int) 0);
      
      /// <summary>
      /// Forces the static initialization of the Proto.PlayerProfileData type on first use.
      /// </summary>
      static SeasonPlace() {
        object.ReferenceEquals(global::Sh.ServerInteraction.Proto.PlayerProfileData.Descriptor, null);
      }
      
      public static SeasonPlace DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override SeasonPlace DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      /// <summary>
      /// The argument order is the season number and then the place, matching field numbers.
      /// </summary>
      public SeasonPlace(int _seasonNumber, int _place) {
        this.seasonNumber_ = _seasonNumber;
        this.place_ = _place;
      }
      
      /// <summary>
      /// Parses both ints by tag; repeats overwrite earlier values.
      /// </summary>
      public SeasonPlace(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Tag 8 is field 1 as a varint; tag 16 below is field 2 as a varint.
            case 8: {
              input.ReadInt32(out seasonNumber_);
              break;
            }
            case 16: {
              input.ReadInt32(out place_);
              break;
            }
          }
        }
        input.CheckLastTagZero();
      }
      
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new SeasonPlace(input, extensionRegistry);
      }
      
      public int SeasonNumber {
        get { return seasonNumber_; }
      }
      
      public int Place {
        get { return place_; }
      }
      
      /// <summary>
      /// Both fields are written unconditionally in field order.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        output.WriteInt32(1, seasonNumber_);
        output.WriteInt32(2, place_);
      }
      
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      /// <summary>
      /// Each field costs one tag byte plus its varint length; for example, season 12 and place 1
      /// total 4 bytes.
      /// </summary>
      private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, seasonNumber_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, place_);
          return size;
      }
      
      public override int GetHashCode() {
        return 0;
      }
      
      /// <summary>
      /// Equal only when both the season number and the place match.
      /// </summary>
      public override bool Equals(object obj) {
        SeasonPlace other = obj as SeasonPlace;
        if (other == null) return false;
        if (!seasonNumber_.Equals(other.seasonNumber_)) return false;
        if (!place_.Equals(other.place_)) return false;
        return true;
      }
      
      /// <summary>
      /// Prints both fields marked as present.
      /// </summary>
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("seasonNumber", true, seasonNumber_, writer);
        PrintField("place", true, place_, writer);
      }
    }
    
    /// <summary>
    /// Presents message: received-present entries (field 1, repeated message) and three repeated
    /// int lists for purchased presents, available groups and unavailable presents (fields 2 to 4).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class PresentData : pb::GeneratedMessageLite<PresentData> {
      private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.ReceievedPresentEntry> receivedPresents_;
      /// <summary>
      /// Fields 2 to 4 are repeated ints that can arrive either unpacked or packed.
      /// </summary>
      private readonly sco::ReadOnlyCollection<int> purchasedPresents_;
      private readonly sco::ReadOnlyCollection<int> availableGroups_;
      private readonly sco::ReadOnlyCollection<int> unAvailablePresents_;
      
      /// <summary>
      /// Shared empty instance with all four collections set to their cached empty instances.
      /// </summary>
      private static readonly PresentData defaultInstance = new PresentData((scg::IList<global::Sh.ServerInteraction.ReceievedPresentEntry>) null, (scg::IList<int>) null, (scg::IList<int>) null, (scg::IList<int>) null);
      
      /// <summary>
      /// Forces the static initialization of the Proto.PlayerProfileData type on first use.
      /// </summary>
      static PresentData() {
        object.ReferenceEquals(global::Sh.ServerInteraction.Proto.PlayerProfileData.Descriptor, null);
      }
      
      public static PresentData DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override PresentData DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      /// <summary>
      /// Each null argument becomes the cached empty collection for its element type, and each
      /// non-null list is wrapped without copying.
      /// </summary>
      public PresentData(scg::IList<global::Sh.ServerInteraction.ReceievedPresentEntry> _receivedPresents, scg::IList<int> _purchasedPresents, scg::IList<int> _availableGroups, scg::IList<int> _unAvailablePresents) {
        this.receivedPresents_ = _receivedPresents == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ReceievedPresentEntry>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.ReceievedPresentEntry>(_receivedPresents);
        this.purchasedPresents_ = _purchasedPresents == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_purchasedPresents);
        this.availableGroups_ = _availableGroups == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_availableGroups);
        this.unAvailablePresents_ = _unAvailablePresents == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_unAvailablePresents);
      }
      
      /// <summary>
      /// Tag dispatch as in the other messages. Each collection is replaced wholesale when its tag
      /// is read.
      /// </summary>
      public PresentData(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Tag 10 is field 1, length-delimited (1<<3|2).
            case 10: {
              receivedPresents_ = input.ReadMessageArray<global::Sh.ServerInteraction.ReceievedPresentEntry>(tag, global::Sh.ServerInteraction.ReceievedPresentEntry.DefaultInstance, extensionRegistry);
              break;
            }
            // Field 2 in either encoding: 16 is a single varint (2<<3|0) and 18 is a packed block
            // (2<<3|2).
            case 16:
            case 18: {
              purchasedPresents_ = input.ReadInt32Array(tag);
              break;
            }
            // Field 3 in either encoding: 24 unpacked, 26 packed.
            case 24:
            case 26: {
              availableGroups_ = input.ReadInt32Array(tag);
              break;
            }
            // Field 4 in either encoding: 32 unpacked, 34 packed.
            case 32:
            case 34: {
              unAvailablePresents_ = input.ReadInt32Array(tag);
              break;
            }
          }
        }
        // Every collection whose field never appeared falls back to its cached empty instance.
        if (receivedPresents_ == null) {
          receivedPresents_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ReceievedPresentEntry>();
        }
        if (purchasedPresents_ == null) {
          purchasedPresents_ = pb::ReadOnlyCollectionsCache.Get<int>();
        }
        if (availableGroups_ == null) {
          availableGroups_ = pb::ReadOnlyCollectionsCache.Get<int>();
        }
        if (unAvailablePresents_ == null) {
          unAvailablePresents_ = pb::ReadOnlyCollectionsCache.Get<int>();
        }
        input.CheckLastTagZero();
      }
      
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new PresentData(input, extensionRegistry);
      }
      
      /// <summary>
      /// Tests only Count, relying on the field being non-null; the three accessors after it work
      /// the same way.
      /// </summary>
      public bool ReceivedPresentsNullOrEmpty {
        get { return receivedPresents_.Count == 0; }
      }
      public sco::ReadOnlyCollection<global::Sh.ServerInteraction.ReceievedPresentEntry> ReceivedPresentsList {
        get { return receivedPresents_;}
      }
      
      public bool PurchasedPresentsNullOrEmpty {
        get { return purchasedPresents_.Count == 0; }
      }
      public sco::ReadOnlyCollection<int> PurchasedPresentsList {
        get { return purchasedPresents_;}
      }
      
      public bool AvailableGroupsNullOrEmpty {
        get { return availableGroups_.Count == 0; }
      }
      public sco::ReadOnlyCollection<int> AvailableGroupsList {
        get { return availableGroups_;}
      }
      
      public bool UnAvailablePresentsNullOrEmpty {
        get { return unAvailablePresents_.Count == 0; }
      }
      public sco::ReadOnlyCollection<int> UnAvailablePresentsList {
        get { return unAvailablePresents_;}
      }
      
      /// <summary>
      /// Writes the four collections in field order, skipping any that are empty.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        if (receivedPresents_ != null && receivedPresents_.Count > 0) {
          output.WriteMessageArray(1, receivedPresents_);
        }
        if (purchasedPresents_ != null && purchasedPresents_.Count > 0) {
          output.WriteInt32Array(2, purchasedPresents_);
        }
        if (availableGroups_ != null && availableGroups_.Count > 0) {
          output.WriteInt32Array(3, availableGroups_);
        }
        if (unAvailablePresents_ != null && unAvailablePresents_.Count > 0) {
          output.WriteInt32Array(4, unAvailablePresents_);
        }
      }
      
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      /// <summary>
      /// Mirrors WriteTo. Message entries each add tag, length and body, and each int list adds
      /// per-element varint sizes plus tag bytes.
      /// </summary>
      private int CalcSerializedSize() {
          int size = 0;
          if (receivedPresents_ != null) {
            foreach (global::Sh.ServerInteraction.ReceievedPresentEntry element in receivedPresents_) {
              size += pb::CodedOutputStream.ComputeMessageSize(1, element);
            }
          }
          {
            // Adds the varint length of each purchased id. For example, [7, 1000] gives 1 + 2 = 3
            // data bytes.
            int dataSize = 0;
            foreach (int element in PurchasedPresentsList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            // Adds one tag byte per element, since tag 16 fits in one byte; [7, 1000] then totals
            // 3 + 2 = 5 bytes.
            size += 1 * purchasedPresents_.Count;
          }
          {
            // Same sum for available groups, whose tag 24 is also one byte per element.
            int dataSize = 0;
            foreach (int element in AvailableGroupsList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * availableGroups_.Count;
          }
          {
            // Same sum for unavailable presents, whose tag 32 is also one byte per element.
            int dataSize = 0;
            foreach (int element in UnAvailablePresentsList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * unAvailablePresents_.Count;
          }
          return size;
      }
      
      public override int GetHashCode() {
        return 0;
      }
      
      /// <summary>
      /// Compares all four collections by length and then in order; a reordered list makes the
      /// messages unequal.
      /// </summary>
      public override bool Equals(object obj) {
        PresentData other = obj as PresentData;
        if (other == null) return false;
        if (receivedPresents_ != other.receivedPresents_) {
          if (receivedPresents_.Count != other.receivedPresents_.Count) {
            return false;
          }
          for (int i = 0; i < receivedPresents_.Count; i++) {
            if (!receivedPresents_[i].Equals(other.receivedPresents_[i])) {
              return false;
            }
          }
        }
        // Compares int elements by value through Equals, skipping the loop when both sides share
        // the same collection object.
        if (purchasedPresents_ != other.purchasedPresents_) {
          if (purchasedPresents_.Count != other.purchasedPresents_.Count) {
            return false;
          }
          for (int i = 0; i < purchasedPresents_.Count; i++) {
            if (!purchasedPresents_[i].Equals(other.purchasedPresents_[i])) {
              return false;
            }
          }
        }
        if (availableGroups_ != other.availableGroups_) {
          if (availableGroups_.Count != other.availableGroups_.Count) {
            return false;
          }
          for (int i = 0; i < availableGroups_.Count; i++) {
            if (!availableGroups_[i].Equals(other.availableGroups_[i])) {
              return false;
            }
          }
        }
        if (unAvailablePresents_ != other.unAvailablePresents_) {
          if (unAvailablePresents_.Count != other.unAvailablePresents_.Count) {
            return false;
          }
          for (int i = 0; i < unAvailablePresents_.Count; i++) {
            if (!unAvailablePresents_[i].Equals(other.unAvailablePresents_[i])) {
              return false;
            }
          }
        }
        return true;
      }
      
      /// <summary>
      /// Prints the four collections in field order.
      /// </summary>
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("receivedPresents", receivedPresents_, writer);
        PrintField("purchasedPresents", purchasedPresents_, writer);
        PrintField("availableGroups", availableGroups_, writer);
        PrintField("unAvailablePresents", unAvailablePresents_, writer);
      }
    }
    
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
