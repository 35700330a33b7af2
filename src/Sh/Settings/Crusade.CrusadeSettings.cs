/*
 * Holds crusade configuration as immutable protocol buffer lite messages. A CrusadeSettings root
 * carries counts, grades, a top-ranking block, shops, a comeback letter and a list of
 * SettingsByThrone entries. Each SettingsByThrone entry carries a throne number, a price and a
 * list of nested BattleSettings rewards. Each message is built either from constructor arguments
 * or by its stream constructor, which Create calls and which reads tags one by one, handing each
 * nested message to the reader with that type's DefaultInstance as prototype. WriteTo emits fields
 * in field-number order, and CalcSerializedSize uses the same presence rules so SerializedSize
 * matches the bytes written.
 */
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// Root crusade message. Scalar fields are 0 when absent from the input, and both collections are
  /// non-null after every constructor. topSettings_ and comebackLetter_ stay null when absent, so
  /// WriteTo and CalcSerializedSize check them before use.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CrusadeSettings : Google.ProtocolBuffers.GeneratedMessageLite<CrusadeSettings> {
    /// <summary>
    /// Shared instance returned by DefaultInstance and DefaultInstanceForType; the static
    /// constructor builds it with zeros, null messages and empty collections.
    /// </summary>
    private static readonly CrusadeSettings defaultInstance;
    private readonly int maxUnitsCount_;
    private readonly int maxSpellsCount_;
    /// <summary>
    /// Repeated field 5; holds either the cached empty collection or a read-only wrapper and is
    /// never null, so Count can be read without a null check.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.SettingsByThrone> settingsByThrone_;
    private readonly int minThroneRoomGrade_;
    private readonly int minUnitsCount_;
    private readonly global::Sh.Settings.CrusadeTop topSettings_;
    private readonly int recommendedFighterLevel_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.CrusadeShop> shops_;
    private readonly global::Sh.Settings.ComebackLetterSettings comebackLetter_;

    /// <summary>
    /// Sets both collections to the cached empty ones so they are non-null on this path too; scalar
    /// fields stay 0 and message fields null.
    /// </summary>
    private CrusadeSettings() {
      settingsByThrone_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SettingsByThrone>();
      shops_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CrusadeShop>();
    }
    
    /// <summary>
    /// Argument order is not field-number order: the two collections come last. A null list becomes
    /// the cached empty collection. A non-null list is wrapped by ReadOnlyCollection without
    /// copying, so later changes the caller makes to that list show through SettingsByThroneList
    /// and ShopsList.
    /// </summary>
    public CrusadeSettings(
        int _maxUnitsCount,
        int _maxSpellsCount,
        int _minThroneRoomGrade,
        int _minUnitsCount,
        global::Sh.Settings.CrusadeTop _topSettings,
        int _recommendedFighterLevel,
        global::Sh.Settings.ComebackLetterSettings _comebackLetter,
        scg::IList<global::Sh.Settings.SettingsByThrone> _settingsByThrone,
        scg::IList<global::Sh.Settings.CrusadeShop> _shops
        ) {
       this.maxUnitsCount_=_maxUnitsCount;
       this.maxSpellsCount_=_maxSpellsCount;
       this.settingsByThrone_= _settingsByThrone == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SettingsByThrone>() : new sco::ReadOnlyCollection<global::Sh.Settings.SettingsByThrone>(_settingsByThrone);
       this.minThroneRoomGrade_=_minThroneRoomGrade;
       this.minUnitsCount_=_minUnitsCount;
       this.topSettings_=_topSettings;
       this.recommendedFighterLevel_=_recommendedFighterLevel;
       this.shops_= _shops == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CrusadeShop>() : new sco::ReadOnlyCollection<global::Sh.Settings.CrusadeShop>(_shops);
       this.comebackLetter_=_comebackLetter;
    }

    /// <summary>
    /// Parses inside the constructor because every field is readonly and can only be assigned here.
    /// Each case is a protobuf tag, the field number shifted left three bits plus the wire type: 8
    /// is field 1 as varint, 42 is field 5 length-delimited (5*8+2), 82 is field 10 (10*8+2), 106
    /// is field 13. Reading stops when ReadTag returns false or an end-group tag is met.
    /// </summary>
    public CrusadeSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Tag 0 is never valid in protobuf encoding, so it aborts parsing with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // Unknown field numbers land here, as does a known number sent with another wire type,
          // such as field 1 as tag 10. ParseUnknownField skips them instead of failing the parse.
          // An end-group tag ends this message early instead.
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // An absent scalar keeps the C# default 0; a second occurrence of tag 8 overwrites the
            // earlier value.
            input.ReadInt32(out maxUnitsCount_);
            break;
          }
          case 16: {
            input.ReadInt32(out maxSpellsCount_);
            break;
          }
          // The reader gets the tag and the element prototype, and the collection it returns
          // becomes settingsByThrone_.
          case 42: {
            settingsByThrone_ = input.ReadMessageArray<global::Sh.Settings.SettingsByThrone>(tag, global::Sh.Settings.SettingsByThrone.DefaultInstance, extensionRegistry);
            break;
          }
          case 64: {
            input.ReadInt32(out minThroneRoomGrade_);
            break;
          }
          case 72: {
            input.ReadInt32(out minUnitsCount_);
            break;
          }
          case 82: {
            // Reads the nested message with CrusadeTop.DefaultInstance as prototype; if tag 82
            // never appears the field stays null.
            topSettings_ = input.ReadMessage<global::Sh.Settings.CrusadeTop>(global::Sh.Settings.CrusadeTop.DefaultInstance, extensionRegistry);
            break;
          }
          case 88: {
            input.ReadInt32(out recommendedFighterLevel_);
            break;
          }
          case 98: {
            shops_ = input.ReadMessageArray<global::Sh.Settings.CrusadeShop>(tag, global::Sh.Settings.CrusadeShop.DefaultInstance, extensionRegistry);
            break;
          }
          case 106: {
            comebackLetter_ = input.ReadMessage<global::Sh.Settings.ComebackLetterSettings>(global::Sh.Settings.ComebackLetterSettings.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      // A collection whose tag never appeared is still null here. Replacing it with the cached
      // empty collection keeps SettingsByThroneNullOrEmpty and Equals from dereferencing null.
      if (settingsByThrone_ == null) {
        settingsByThrone_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SettingsByThrone>();
      }
      if (shops_ == null) {
        shops_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CrusadeShop>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Runs once before the type is first used. It passes null for both lists, so the default
    /// instance gets empty collections, and null for both nested messages.
    /// </summary>
    static CrusadeSettings() {
      defaultInstance = new CrusadeSettings(0, 0, 0, 0, null, 0, null, null, null);
      // Reading Crusade.Descriptor makes that type initialise along with this one; the
      // comparison's result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Crusade.Descriptor, null);
    }
    
    /// <summary>
    /// Lets a prototype such as DefaultInstance build a fresh message from a stream by forwarding
    /// to the parsing constructor.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CrusadeSettings(input, extensionRegistry);
    }

    public static CrusadeSettings DefaultInstance {
      get { return defaultInstance; }
    }

    public override CrusadeSettings DefaultInstanceForType {
      get { return defaultInstance; }
    }

    public int MaxUnitsCount {
      get { return maxUnitsCount_; }
    }

    public int MaxSpellsCount {
      get { return maxSpellsCount_; }
    }

    /// <summary>
    /// Tests only Count, which is safe to read because the collection is never null after
    /// construction.
    /// </summary>
    public bool SettingsByThroneNullOrEmpty {
      get { return settingsByThrone_.Count == 0; }
    }

    public sco::ReadOnlyCollection<global::Sh.Settings.SettingsByThrone> SettingsByThroneList {
      get { return settingsByThrone_; }
    }
    public int MinThroneRoomGrade {
      get { return minThroneRoomGrade_; }
    }

    public int MinUnitsCount {
      get { return minUnitsCount_; }
    }

    public global::Sh.Settings.CrusadeTop TopSettings {
      get { return topSettings_; }
    }

    public int RecommendedFighterLevel {
      get { return recommendedFighterLevel_; }
    }

    public bool ShopsNullOrEmpty {
      get { return shops_.Count == 0; }
    }

    public sco::ReadOnlyCollection<global::Sh.Settings.CrusadeShop> ShopsList {
      get { return shops_; }
    }
    public global::Sh.Settings.ComebackLetterSettings ComebackLetter {
      get { return comebackLetter_; }
    }

    /// <summary>
    /// Scalars are written whatever their value, so a zero still costs bytes. Collections are
    /// written only when non-empty and nested messages only when non-null. Field numbers 1, 2, 5,
    /// 8, 9, 10, 11, 12 and 13 match the tags the parsing constructor accepts.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, maxUnitsCount_);
      output.WriteInt32(2, maxSpellsCount_);
      if (settingsByThrone_ != null && settingsByThrone_.Count > 0) {
        output.WriteMessageArray(5, settingsByThrone_);
      }
      output.WriteInt32(8, minThroneRoomGrade_);
      output.WriteInt32(9, minUnitsCount_);
      if (topSettings_ != null) {
        output.WriteMessage(10, topSettings_);
      }
      output.WriteInt32(11, recommendedFighterLevel_);
      if (shops_ != null && shops_.Count > 0) {
        output.WriteMessageArray(12, shops_);
      }
      if (comebackLetter_ != null) {
        output.WriteMessage(13, comebackLetter_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Adds the same fields WriteTo writes; an empty collection adds nothing through its foreach,
    /// just as WriteTo skips it. Example: the default instance has five scalar fields, all 0. Each
    /// costs one tag byte plus one varint byte, so its size is 10. A negative int32 costs ten
    /// varint bytes plus the tag.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, maxUnitsCount_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, maxSpellsCount_);
      if (settingsByThrone_ != null) {
        foreach (global::Sh.Settings.SettingsByThrone element in settingsByThrone_) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
      }
      size += pb::CodedOutputStream.ComputeInt32Size(8, minThroneRoomGrade_);
      size += pb::CodedOutputStream.ComputeInt32Size(9, minUnitsCount_);
      if (topSettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, topSettings_);
      }
      size += pb::CodedOutputStream.ComputeInt32Size(11, recommendedFighterLevel_);
      if (shops_ != null) {
        foreach (global::Sh.Settings.CrusadeShop element in shops_) {
          size += pb::CodedOutputStream.ComputeMessageSize(12, element);
        }
      }
      if (comebackLetter_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(13, comebackLetter_);
      }
      
      return size;
    }

    /// <summary>
    /// Returns the same value for every instance, which keeps it consistent with Equals: any two
    /// equal messages get equal hash codes.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Compares field by field in declaration order and returns false at the first difference.
    /// </summary>
    public override bool Equals(object obj) {
      CrusadeSettings other = obj as CrusadeSettings;
      if (other == null) return false;
      if (maxUnitsCount_ != other.maxUnitsCount_) return false;
      if (maxSpellsCount_ != other.maxSpellsCount_) return false;
      // Identical collection references, such as both holding the cached empty one, skip the loop.
      // Otherwise lengths and then elements are compared in order, so the same elements in a
      // different order are unequal.
      if (settingsByThrone_ != other.settingsByThrone_) {
        if(settingsByThrone_.Count != other.settingsByThrone_.Count) return false;
        for (int ix = 0; ix < settingsByThrone_.Count; ix++) {
          if(!settingsByThrone_[ix].Equals(other.settingsByThrone_[ix])) return false;
        }
      }
      if (minThroneRoomGrade_ != other.minThroneRoomGrade_) return false;
      if (minUnitsCount_ != other.minUnitsCount_) return false;
      // object.Equals treats two nulls as equal and a null against a non-null as unequal before it
      // calls the message's own Equals.
      if (!object.Equals(topSettings_, other.topSettings_)) return false;
      if (recommendedFighterLevel_ != other.recommendedFighterLevel_) return false;
      if (shops_ != other.shops_) {
        if(shops_.Count != other.shops_.Count) return false;
        for (int ix = 0; ix < shops_.Count; ix++) {
          if(!shops_[ix].Equals(other.shops_[ix])) return false;
        }
      }
      if (!object.Equals(comebackLetter_, other.comebackLetter_)) return false;
      return true;
    }

    /// <summary>
    /// The true argument marks a field as always present; the collection overloads take no such
    /// flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("maxUnitsCount", true, maxUnitsCount_, writer);
      PrintField("maxSpellsCount", true, maxSpellsCount_, writer);
      PrintField("settingsByThrone", settingsByThrone_, writer);
      PrintField("minThroneRoomGrade", true, minThroneRoomGrade_, writer);
      PrintField("minUnitsCount", true, minUnitsCount_, writer);
      PrintField("topSettings", true, topSettings_, writer);
      PrintField("recommendedFighterLevel", true, recommendedFighterLevel_, writer);
      PrintField("shops", shops_, writer);
      PrintField("comebackLetter", true, comebackLetter_, writer);
    }
  }
  
  /// <summary>
  /// Per-throne entry: throne_ from field 1, a rewards list from field 2 and a price message from
  /// field 3. rewards_ is never null, like the root message's collections, while price_ stays null
  /// when absent.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SettingsByThrone : Google.ProtocolBuffers.GeneratedMessageLite<SettingsByThrone> {
    private static readonly SettingsByThrone defaultInstance;
    private readonly int throne_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.SettingsByThrone.Types.BattleSettings> rewards_;
    private readonly global::Sh.Settings.PriceSettings price_;

    private SettingsByThrone() {
      rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SettingsByThrone.Types.BattleSettings>();
    }
    
    public SettingsByThrone(
        int _throne,
        global::Sh.Settings.PriceSettings _price,
        scg::IList<global::Sh.Settings.SettingsByThrone.Types.BattleSettings> _rewards
        ) {
       this.throne_=_throne;
       // Null becomes the cached empty collection; a non-null list is wrapped, not copied.
       this.rewards_= _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SettingsByThrone.Types.BattleSettings>() : new sco::ReadOnlyCollection<global::Sh.Settings.SettingsByThrone.Types.BattleSettings>(_rewards);
       this.price_=_price;
    }

    /// <summary>
    /// Tag 8 is field 1 as varint, 18 is field 2 length-delimited (2*8+2) and 26 is field 3
    /// length-delimited (3*8+2); any other tag goes to the default branch.
    /// </summary>
    public SettingsByThrone(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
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
            input.ReadInt32(out throne_);
            break;
          }
          case 18: {
            rewards_ = input.ReadMessageArray<global::Sh.Settings.SettingsByThrone.Types.BattleSettings>(tag, global::Sh.Settings.SettingsByThrone.Types.BattleSettings.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            price_ = input.ReadMessage<global::Sh.Settings.PriceSettings>(global::Sh.Settings.PriceSettings.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      // As in the root message, an absent rewards field is replaced by the cached empty collection
      // before parsing ends.
      if (rewards_ == null) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SettingsByThrone.Types.BattleSettings>();
      }
      input.CheckLastTagZero();
    }

    static SettingsByThrone() {
      // The default instance has throne 0, no price and no rewards.
      defaultInstance = new SettingsByThrone(0, null, null);
      object.ReferenceEquals(global::Sh.Settings.Crusade.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SettingsByThrone(input, extensionRegistry);
    }

    public static SettingsByThrone DefaultInstance {
      get { return defaultInstance; }
    }

    public override SettingsByThrone DefaultInstanceForType {
      get { return defaultInstance; }
    }

    public int Throne {
      get { return throne_; }
    }

    public bool RewardsNullOrEmpty {
      get { return rewards_.Count == 0; }
    }

    public sco::ReadOnlyCollection<global::Sh.Settings.SettingsByThrone.Types.BattleSettings> RewardsList {
      get { return rewards_; }
    }
    public global::Sh.Settings.PriceSettings Price {
      get { return price_; }
    }

    /// <summary>
    /// throne_ is always written; rewards only when non-empty and price only when non-null,
    /// matching CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, throne_);
      if (rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray(2, rewards_);
      }
      if (price_ != null) {
        output.WriteMessage(3, price_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, throne_);
      if (rewards_ != null) {
        foreach (global::Sh.Settings.SettingsByThrone.Types.BattleSettings element in rewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (price_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, price_);
      }
      
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      SettingsByThrone other = obj as SettingsByThrone;
      if (other == null) return false;
      if (throne_ != other.throne_) return false;
      // Same reference-then-elementwise comparison as CrusadeSettings.Equals, so reward order
      // matters.
      if (rewards_ != other.rewards_) {
        if(rewards_.Count != other.rewards_.Count) return false;
        for (int ix = 0; ix < rewards_.Count; ix++) {
          if(!rewards_[ix].Equals(other.rewards_[ix])) return false;
        }
      }
      if (!object.Equals(price_, other.price_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("throne", true, throne_, writer);
      PrintField("rewards", rewards_, writer);
      PrintField("price", true, price_, writer);
    }
    #region Nested types
    /// <summary>
    /// Holds the message types nested under SettingsByThrone.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
    
      /// <summary>
      /// One battle reward row. battleNum_, rewardPackId_ and scores_ are plain ints that are
      /// always written. isSpecial_ and isTopReward_ each pair with a has-flag recording whether
      /// the value was set, so a false value can be told apart from an absent one.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class BattleSettings : Google.ProtocolBuffers.GeneratedMessageLite<BattleSettings> {
        private static readonly BattleSettings defaultInstance;
        private readonly int battleNum_;
        private readonly int rewardPackId_;
        private readonly int scores_;
        private readonly bool hasIsSpecial;
        private readonly bool isSpecial_;
        private readonly bool hasIsTopReward;
        private readonly bool isTopReward_;
        private BattleSettings() { }
        
        /// <summary>
        /// A null bool? leaves both the value and its has-flag false; any non-null value, false
        /// included, sets the flag.
        /// </summary>
        public BattleSettings(
            int _battleNum,
            int _rewardPackId,
            int _scores,
            bool? _isSpecial,
            bool? _isTopReward
            ) {
           this.battleNum_=_battleNum;
           this.rewardPackId_=_rewardPackId;
           this.scores_=_scores;
           if (_isSpecial != null) {
            this.isSpecial_=_isSpecial.Value;
            this.hasIsSpecial=true;
           }
           if (_isTopReward != null) {
            this.isTopReward_=_isTopReward.Value;
            this.hasIsTopReward=true;
           }
        }
        
        /// <summary>
        /// Tags 8, 16 and 24 are fields 1 to 3 as varints; 32 is field 4 and 48 is field 6, also
        /// varints. Field 5 has no case, so a tag of 40 goes to the default branch and is skipped.
        /// </summary>
        public BattleSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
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
                input.ReadInt32(out battleNum_);
                break;
              }
              case 16: {
                input.ReadInt32(out rewardPackId_);
                break;
              }
              case 24: {
                input.ReadInt32(out scores_);
                break;
              }
              case 32: {
                // The reader's return value becomes the presence flag, so HasIsSpecial shows
                // whether tag 32 was read.
                hasIsSpecial = input.ReadBool(out isSpecial_);
                break;
              }
              case 48: {
                hasIsTopReward = input.ReadBool(out isTopReward_);
                break;
              }
            }
          }

          input.CheckLastTagZero();
        }

        static BattleSettings() {
          // Passes false rather than null for both booleans. The default instance therefore
          // reports HasIsSpecial and HasIsTopReward as true with value false, and WriteTo on it
          // emits fields 4 and 6.
          defaultInstance = new BattleSettings(0, 0, 0, false, false);
          object.ReferenceEquals(global::Sh.Settings.Crusade.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new BattleSettings(input, extensionRegistry);
        }

        public static BattleSettings DefaultInstance {
          get { return defaultInstance; }
        }

        public override BattleSettings DefaultInstanceForType {
          get { return defaultInstance; }
        }
        public int BattleNum {
          get { return battleNum_; }
        }

        public int RewardPackId {
          get { return rewardPackId_; }
        }

        public int Scores {
          get { return scores_; }
        }

        public bool HasIsSpecial {
          get { return hasIsSpecial; }
        }
        public bool IsSpecial {
          get { return isSpecial_; }
        }

        public bool HasIsTopReward {
          get { return hasIsTopReward; }
        }
        public bool IsTopReward {
          get { return isTopReward_; }
        }

        /// <summary>
        /// Each boolean is written only when its has-flag is set; field 6 follows field 4 with no
        /// field 5 between.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, battleNum_);
          output.WriteInt32(2, rewardPackId_);
          output.WriteInt32(3, scores_);
          if (hasIsSpecial) {
            output.WriteBool(4, isSpecial_);
          }
          if (hasIsTopReward) {
            output.WriteBool(6, isTopReward_);
          }
        }

        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }

        /// <summary>
        /// Each boolean costs one tag byte plus one value byte when present. Example: with all
        /// three ints 0 and both flags set, the size is 3*2 + 2*2 = 10; with neither flag set it is
        /// 6.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, battleNum_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, rewardPackId_);
          size += pb::CodedOutputStream.ComputeInt32Size(3, scores_);
          if (hasIsSpecial) {
            size += pb::CodedOutputStream.ComputeBoolSize(4, isSpecial_);
          }
          if (hasIsTopReward) {
            size += pb::CodedOutputStream.ComputeBoolSize(6, isTopReward_);
          }
          
          return size;
        }

        public override int GetHashCode() {
          return 0;
        }

        public override bool Equals(object obj) {
          BattleSettings other = obj as BattleSettings;
          if (other == null) return false;
          if (battleNum_ != other.battleNum_) return false;
          if (rewardPackId_ != other.rewardPackId_) return false;
          if (scores_ != other.scores_) return false;
          // Has-flags are compared first, so a message parsed without field 4 differs from the
          // default instance, whose flag is set even though its value is false. Values are
          // compared only when both flags are set.
          if (hasIsSpecial != other.hasIsSpecial || (hasIsSpecial && !isSpecial_.Equals(other.isSpecial_))) return false;
          if (hasIsTopReward != other.hasIsTopReward || (hasIsTopReward && !isTopReward_.Equals(other.isTopReward_))) return false;
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("battleNum", true, battleNum_, writer);
          PrintField("rewardPackId", true, rewardPackId_, writer);
          PrintField("scores", true, scores_, writer);
          // Passes the has-flag, so an unset boolean is printed as absent.
          PrintField("isSpecial", hasIsSpecial, isSpecial_, writer);
          PrintField("isTopReward", hasIsTopReward, isTopReward_, writer);
        }
      }
    }
    #endregion
    
  }
  
  #endregion
}
