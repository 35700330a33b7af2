/*
 * Holds one achievement definition as an immutable protocol buffer message: an id, a list of tag
 * strings, a list of per-level LevelInfo entries, a short description, and two optional values
 * that carry presence flags. An instance is built either from values through the public
 * constructor or by reading tagged fields from a coded input stream, and nothing changes it
 * afterwards. WriteTo and CalcSerializedSize walk the fields in the same order with the same
 * presence rules, so the reported size matches what is written. LevelInfo, nested under Types,
 * follows the same pattern for one level's numbers, description, rewards and three id strings.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
#region Designer generated code
namespace Sh.Settings {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class Achievement : pb::GeneratedMessageLite<Achievement> {
    /// <summary>
    /// Shared instance built once by the static constructor; LevelInfo's counterpart is passed to
    /// ReadMessageArray as the prototype for parsing each level.
    /// </summary>
    private static readonly Achievement defaultInstance;
    private readonly int id_;
    private readonly pbc::ReadOnlyCollection<string> tags_;
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Achievement.Types.LevelInfo> levels_;
    private readonly string shortDescription_;
    /// <summary>
    /// Presence flag for placeInOrder_: when false the field was absent and placeInOrder_ holds 0,
    /// and Equals, WriteTo, CalcSerializedSize and PrintTo all test the flag before the value.
    /// </summary>
    private readonly bool hasPlaceInOrder;
    private readonly int placeInOrder_;
    private readonly bool hasBooleanProgress;
    private readonly bool booleanProgress_;
    /// <summary>
    /// Points both collections at the shared empty ones so that reading Count never meets null;
    /// every other field keeps its default.
    /// </summary>
    private Achievement() {
      tags_ = pb::ReadOnlyCollectionsCache.Get<string>();
      levels_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Achievement.Types.LevelInfo>();
    }
    
    /// <summary>
    /// A null list becomes the shared empty collection. A null nullable leaves its value at 0 or
    /// false and its presence flag false, so passing null and passing 0 are told apart.
    /// </summary>
    public Achievement(int _id, scg::IList<string> _tags, scg::IList<global::Sh.Settings.Achievement.Types.LevelInfo> _levels, string _shortDescription, int? _placeInOrder, bool? _booleanProgress) {
      id_ = _id;
      // ReadOnlyCollection wraps the caller's list without copying it, so later changes to that
      // list show through this message.
      tags_ = _tags == null ? pb::ReadOnlyCollectionsCache.Get<string>() : new pbc::ReadOnlyCollection<string>(_tags);
      levels_ = _levels == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Achievement.Types.LevelInfo>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Achievement.Types.LevelInfo>(_levels);
      shortDescription_ = _shortDescription;
      if (_placeInOrder != null) {
        placeInOrder_ = _placeInOrder.Value;
        hasPlaceInOrder = true;
      }
      if (_booleanProgress != null) {
        booleanProgress_ = _booleanProgress.Value;
        hasBooleanProgress = true;
      }
    }
    
    /// <summary>
    /// Reads tag after tag until ReadTag reports the end of input, storing each known field by its
    /// wire tag and handing any other tag to ParseUnknownField.
    /// </summary>
    public Achievement(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
          case 0: {
            // A tag of zero is never valid in the wire format, so parsing stops with an exception.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes this message when it is read as a group, so parsing returns
            // right there.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Each case value is field number times eight plus wire type: 8 is field 1 as a varint,
          // 26 is field 3 length-delimited, and 48 is field 6 as a varint.
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 26: {
            tags_= input.ReadStringArray(tag);
            break;
          }
          case 34: {
            levels_= input.ReadMessageArray(tag, global::Sh.Settings.Achievement.Types.LevelInfo.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            input.ReadString(out shortDescription_);
            break;
          }
          case 48: {
            // The presence flag is set from the result of the read, so the flag is true only once
            // field 6 has actually been read.
            hasPlaceInOrder = input.ReadInt32(out placeInOrder_);
            break;
          }
          case 56: {
            hasBooleanProgress = input.ReadBool(out booleanProgress_);
            break;
          }
        }
      }
      
      // If a field never appeared in the stream its collection is still null here; the shared
      // empty collection keeps TagsNullOrEmpty and LevelsNullOrEmpty, which only read Count, from
      // throwing.
      if (tags_ == null) {
        tags_ = pb::ReadOnlyCollectionsCache.Get<string>();
      }
      if (levels_ == null) {
        levels_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Achievement.Types.LevelInfo>();
      }
      input.CheckLastTagZero();
    }
    
    static Achievement() {
      // Because 0 and false are passed rather than null, the default instance reports
      // HasPlaceInOrder and HasBooleanProgress as true.
      defaultInstance = new Achievement(0, null, null, null, 0, false);
      // Reading the Descriptor field makes its holder class run its static constructor first; the
      // comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.Achievement.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.Achievement(input, extensionRegistry);
    }
    
    #region Static Methods
    
    public static Achievement DefaultInstance { get { return defaultInstance; } }
    
    public override Achievement DefaultInstanceForType { get { return DefaultInstance; } }
    #endregion
    
    public int Id {
      get { return id_; }
    }
    
    /// <summary>
    /// Checks only Count; this relies on every constructor leaving tags_ non-null.
    /// </summary>
    public bool TagsNullOrEmpty {
      get { return tags_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<string> TagsList {
      get {
        return tags_;
      }
    }
    public bool LevelsNullOrEmpty {
      get { return levels_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.Achievement.Types.LevelInfo> LevelsList {
      get {
        return levels_;
      }
    }
    
    public string ShortDescription {
      get { return shortDescription_; }
    }
    
    public bool HasPlaceInOrder {
      get { return hasPlaceInOrder; }
    }
    public int PlaceInOrder {
      get { return placeInOrder_; }
    }
    
    public bool HasBooleanProgress {
      get { return hasBooleanProgress; }
    }
    public bool BooleanProgress {
      get { return booleanProgress_; }
    }
    
    /// <summary>
    /// Id and ShortDescription are written every time; tags and levels only when they are
    /// non-empty, and the last two fields only when their presence flag is set.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      if (tags_ != null && tags_.Count > 0) {
        output.WriteStringArray(3, tags_);
      }
      if (levels_ != null && levels_.Count > 0) {
        output.WriteMessageArray(4, levels_);
      }
      output.WriteString(5, shortDescription_);
      if (hasPlaceInOrder) {
        output.WriteInt32(6, placeInOrder_);
      }
      if (hasBooleanProgress) {
        output.WriteBool(7, booleanProgress_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Adds up the encoded size of every field that WriteTo emits, using the same conditions. For
    /// example, an id of 5 costs 2 bytes, one for the tag and one for the value, while a negative
    /// id is encoded as a 10-byte varint and so costs 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      {
        int dataSize = 0;
        foreach (string element in TagsList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        // ComputeStringSizeNoTag already counts each length prefix, so only one tag byte per
        // element is added. For tags "ab" and "c" this gives 3 + 2 data bytes plus 2 tag bytes, 7
        // in all.
        size += 1 * tags_.Count;
      }
      if (levels_ != null) {
        foreach (global::Sh.Settings.Achievement.Types.LevelInfo element in levels_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      size += pb::CodedOutputStream.ComputeStringSize(5, shortDescription_);
      if (hasPlaceInOrder) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, placeInOrder_);
      }
      if (hasBooleanProgress) {
        size += pb::CodedOutputStream.ComputeBoolSize(7, booleanProgress_);
      }
      return size;
    }
    
    /// <summary>
    /// Returns 0 for every instance, which stays consistent with Equals whatever the field values
    /// are.
    /// </summary>
    public override int GetHashCode() {
        return 0;
    }
    
    /// <summary>
    /// Compares field by field and stops at the first difference. Collections that are the same
    /// object skip the per-element loop, and strings are compared by value with the string
    /// operator.
    /// </summary>
    public override bool Equals(object obj) {
        Achievement other = obj as Achievement;
        if (other == null) return false;
        if (id_ != other.id_) return false;
        if (!object.ReferenceEquals(tags_, other.tags_)) {
          if (tags_.Count != other.tags_.Count) return false;
          for (int i = 0; i < tags_.Count; i++) {
            if (tags_[i] != other.tags_[i]) return false;
          }
        }
        if (!object.ReferenceEquals(levels_, other.levels_)) {
          if (levels_.Count != other.levels_.Count) return false;
          for (int i = 0; i < levels_.Count; i++) {
            if (!levels_[i].Equals(other.levels_[i])) return false;
          }
        }
        if (shortDescription_ != other.shortDescription_) return false;
        // The optional values count only when both sides have them set, so two messages that both
        // lack the field are equal whatever the stored value.
        if (hasPlaceInOrder != other.hasPlaceInOrder || (hasPlaceInOrder && !placeInOrder_.Equals(other.placeInOrder_))) return false;
        if (hasBooleanProgress != other.hasBooleanProgress || (hasBooleanProgress && !booleanProgress_.Equals(other.booleanProgress_))) return false;
        return true;
    }

    /// <summary>
    /// Id and ShortDescription are always printed; the optional fields are printed only when their
    /// flag is set.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("tags", tags_, writer);
      PrintField("levels", levels_, writer);
      PrintField("shortDescription", true, shortDescription_, writer);
      PrintField("placeInOrder", hasPlaceInOrder, placeInOrder_, writer);
      PrintField("booleanProgress", hasBooleanProgress, booleanProgress_, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
    /// <summary>
    /// One level of an achievement: level and limit numbers, a description, a list of Reward
    /// messages and three id strings. All fields except rewards are written every time, even when
    /// they are zero or null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public sealed class LevelInfo : pb::GeneratedMessageLite<LevelInfo> {
      private static readonly LevelInfo defaultInstance;
      private readonly int level_;
      private readonly int limit_;
      private readonly string description_;
      private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
      private readonly string googlePlayId_;
      private readonly string gameCenterId_;
      private readonly string steamId_;
      private LevelInfo() {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      
      /// <summary>
      /// A null rewards list becomes the shared empty collection, and a non-null list is wrapped
      /// without being copied.
      /// </summary>
      public LevelInfo(int _level, int _limit, string _description, scg::IList<global::Sh.Settings.Reward> _rewards, string _googlePlayId, string _gameCenterId, string _steamId) {
        level_ = _level;
        limit_ = _limit;
        description_ = _description;
        rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
        googlePlayId_ = _googlePlayId;
        gameCenterId_ = _gameCenterId;
        steamId_ = _steamId;
      }
      
      /// <summary>
      /// Same tag loop as Achievement's parser; here the tags run from 8 (field 1) through 58
      /// (field 7, length-delimited) with no gaps.
      /// </summary>
      public LevelInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              input.ReadInt32(out level_);
              break;
            }
            case 16: {
              input.ReadInt32(out limit_);
              break;
            }
            case 26: {
              input.ReadString(out description_);
              break;
            }
            case 34: {
              // Each reward is parsed using Reward.DefaultInstance as the prototype.
              rewards_= input.ReadMessageArray(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
              break;
            }
            case 42: {
              input.ReadString(out googlePlayId_);
              break;
            }
            case 50: {
              input.ReadString(out gameCenterId_);
              break;
            }
            case 58: {
              input.ReadString(out steamId_);
              break;
            }
          }
        }
        
        // If the stream held no rewards field, the shared empty collection stands in, so
        // RewardsNullOrEmpty can read Count.
        if (rewards_ == null) {
          rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
        }
        input.CheckLastTagZero();
      }
      
      static LevelInfo() {
        // The default level has all numbers zero, all strings null and no rewards.
        defaultInstance = new LevelInfo(0, 0, null, null, null, null, null);
        object.ReferenceEquals(global::Sh.Settings.Proto.Achievement.Descriptor, null);
      }
      
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new global::Sh.Settings.Achievement.Types.LevelInfo(input, extensionRegistry);
      }
      
      #region Static Methods
      
      public static LevelInfo DefaultInstance { get { return defaultInstance; } }
      
      public override LevelInfo DefaultInstanceForType { get { return DefaultInstance; } }
      #endregion
      
      public int Level {
        get { return level_; }
      }
      
      public int Limit {
        get { return limit_; }
      }
      
      public string Description {
        get { return description_; }
      }
      
      public bool RewardsNullOrEmpty {
        get { return rewards_.Count == 0; }
      }
      public pbc::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
        get {
          return rewards_;
        }
      }
      
      public string GooglePlayId {
        get { return googlePlayId_; }
      }
      
      public string GameCenterId {
        get { return gameCenterId_; }
      }
      
      public string SteamId {
        get { return steamId_; }
      }
      
      /// <summary>
      /// Every scalar and string field is written; rewards is skipped only when it is empty.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        output.WriteInt32(1, level_);
        output.WriteInt32(2, limit_);
        output.WriteString(3, description_);
        if (rewards_ != null && rewards_.Count > 0) {
          output.WriteMessageArray(4, rewards_);
        }
        output.WriteString(5, googlePlayId_);
        output.WriteString(6, gameCenterId_);
        output.WriteString(7, steamId_);
      }
      
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      
      /// <summary>
      /// Matches WriteTo field for field: two int32 fields, four strings and one length-delimited
      /// entry per reward.
      /// </summary>
      private int CalcSerializedSize() {
        int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, level_);
        size += pb::CodedOutputStream.ComputeInt32Size(2, limit_);
        size += pb::CodedOutputStream.ComputeStringSize(3, description_);
        if (rewards_ != null) {
          foreach (global::Sh.Settings.Reward element in rewards_) {
            size += pb::CodedOutputStream.ComputeMessageSize(4, element);
          }
        }
        size += pb::CodedOutputStream.ComputeStringSize(5, googlePlayId_);
        size += pb::CodedOutputStream.ComputeStringSize(6, gameCenterId_);
        size += pb::CodedOutputStream.ComputeStringSize(7, steamId_);
        return size;
      }
      
      public override int GetHashCode() {
          return 0;
      }
      
      /// <summary>
      /// Strings are compared by value; the reward lists are compared element by element unless
      /// they are the same object.
      /// </summary>
      public override bool Equals(object obj) {
          LevelInfo other = obj as LevelInfo;
          if (other == null) return false;
          if (level_ != other.level_) return false;
          if (limit_ != other.limit_) return false;
          if (description_ != other.description_) return false;
          if (!object.ReferenceEquals(rewards_, other.rewards_)) {
            if (rewards_.Count != other.rewards_.Count) return false;
            for (int i = 0; i < rewards_.Count; i++) {
              if (!rewards_[i].Equals(other.rewards_[i])) return false;
            }
          }
          if (googlePlayId_ != other.googlePlayId_) return false;
          if (gameCenterId_ != other.gameCenterId_) return false;
          if (steamId_ != other.steamId_) return false;
          return true;
      }

      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("level", true, level_, writer);
        PrintField("limit", true, limit_, writer);
        PrintField("description", true, description_, writer);
        PrintField("rewards", rewards_, writer);
        PrintField("googlePlayId", true, googlePlayId_, writer);
        PrintField("gameCenterId", true, gameCenterId_, writer);
        PrintField("steamId", true, steamId_, writer);
      }
      
    }
    
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
