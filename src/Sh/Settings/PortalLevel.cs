/*
 * Holds one portal level's settings as an immutable protocol buffer message: level number, food
 * price, background image, mob power, two reward lists, mob waves and required mob image names.
 * Instances come from the all-fields constructor or from the stream constructor. The stream
 * constructor reads tagged fields until input ends, then puts a cached empty collection in place
 * of any list it never saw. The NullOrEmpty checks, WriteTo and Equals read list Count without
 * null tests, so they rely on the constructors substituting empty collections for null or absent
 * lists.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scom = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages

  /// <summary>
  /// Debuggers step over its members by default. No member here changes a field after construction,
  /// so every value is set through a constructor.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PortalLevel : pb::GeneratedMessageLite<PortalLevel> {

    /// <summary>
    /// Shared instance returned by DefaultInstance and DefaultInstanceForType. Its numbers are 0
    /// and backgroundImage_ is null. Its four lists are cached empty collections, because the
    /// public constructor maps null lists that way.
    /// </summary>
    private static readonly PortalLevel defaultInstance = new PortalLevel(
        _level: 0,
        _foodPrice: 0,
        _backgroundImage: null,
        _mobsPower: 0,
        _winRewards: null,
        _additionalFirstWinRewards: null,
        _waves: null,
        _requiredMobImages: null);

    /// <summary>Constructor with no fields set.</summary>
    private PortalLevel() {
      // Cached empty read-only collections keep the list fields non-null, so Count checks
      // elsewhere need no null test.
      winRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      additionalFirstWinRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      waves_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.MobWave>();
      requiredMobImages_ = pb::ReadOnlyCollectionsCache.Get<string>();
    }

    /// <summary>Constructor with all required fields set.</summary>
    public PortalLevel(int _level, int _foodPrice, string _backgroundImage, int _mobsPower, scg::IList<global::Sh.Settings.Reward> _winRewards, scg::IList<global::Sh.Settings.Reward> _additionalFirstWinRewards, scg::IList<global::Sh.Settings.MobWave> _waves, scg::IList<string> _requiredMobImages) {
      level_ = _level;
      foodPrice_ = _foodPrice;
      // ReadOnlyCollection wraps the caller's list rather than copying it, so later changes to
      // that list show through this message.
      winRewards_ = _winRewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new scom::ReadOnlyCollection<global::Sh.Settings.Reward>(_winRewards);
      additionalFirstWinRewards_ = _additionalFirstWinRewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new scom::ReadOnlyCollection<global::Sh.Settings.Reward>(_additionalFirstWinRewards);
      waves_ = _waves == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.MobWave>() : new scom::ReadOnlyCollection<global::Sh.Settings.MobWave>(_waves);
      backgroundImage_ = _backgroundImage;
      requiredMobImages_ = _requiredMobImages == null ? pb::ReadOnlyCollectionsCache.Get<string>() : new scom::ReadOnlyCollection<string>(_requiredMobImages);
      mobsPower_ = _mobsPower;
    }


    /// <summary>
    /// Each tag is the field number times 8 plus the wire type. So 8 is field 1 as a varint, and 42
    /// is field 5 as length-delimited (5*8+2). Reading stops when ReadTag reports no more tags or
    /// an end-group tag is met.
    /// </summary>
    public PortalLevel(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // A zero tag is never a valid field key, so it aborts parsing with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message at once, after CheckLastTagZero. The return skips
            // the empty-list substitution below.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any tag not matched below goes to ParseUnknownField, including a known field number
            // arriving with another wire type, such as field 1 as tag 10.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out level_);
            break;
          }
          case 16: {
            input.ReadInt32(out foodPrice_);
            break;
          }
          case 42: {
            // The list is assigned from the call's result, so a later occurrence of tag 42
            // replaces what an earlier one set.
            winRewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
          case 50: {
            additionalFirstWinRewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
          case 74: {
            waves_ = input.ReadMessageArray<global::Sh.Settings.MobWave>(tag, global::Sh.Settings.MobWave.DefaultInstance, extensionRegistry);
            break;
          }
          case 82: {
            // Field 10 is tag 82 (10*8+2), a length-delimited string.
            input.ReadString(out backgroundImage_);
            break;
          }
          case 98: {
            // Field 12 (tag 98) holds mob image names; as with the message lists, a later
            // occurrence replaces the earlier result.
            requiredMobImages_ = input.ReadStringArray(tag);
            break;
          }
          // Field 13 as a varint: 13*8+0 = 104.
          case 104: {
            input.ReadInt32(out mobsPower_);
            break;
          }
        }
      }

      // List fields whose tags never appeared are still null here. A cached empty collection takes
      // their place, so the Count-based members work.
      if (winRewards_ == null) {
        winRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      if (additionalFirstWinRewards_ == null) {
        additionalFirstWinRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      if (waves_ == null) {
        waves_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.MobWave>();
      }
      if (requiredMobImages_ == null) {
        requiredMobImages_ = pb::ReadOnlyCollectionsCache.Get<string>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reads Portal.Descriptor only for its side effect: touching it runs that type's static
    /// initialisation before PortalLevel is first used. The comparison result is discarded.
    /// </summary>
    static PortalLevel() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Portal.Descriptor, null);
    }

    /// <summary>
    /// Factory reached through IMessageLite; it delegates to the stream constructor.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PortalLevel(input, extensionRegistry);
    }

    public static PortalLevel DefaultInstance {
      get { return defaultInstance; }
    }

    public override PortalLevel DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public const int LevelFieldNumber = 1;
    private int level_;
    public int Level {
      get { return level_; }
    }
    
    public const int FoodPriceFieldNumber = 2;
    private int foodPrice_;
    /// <summary>
    /// Food for battle
    /// </summary>
    public int FoodPrice {
      get { return foodPrice_; }
    }
    
    public const int WinRewardsFieldNumber = 5;
    private scom::ReadOnlyCollection<global::Sh.Settings.Reward> winRewards_;
    /// <summary>
    /// Checks only Count, so it depends on winRewards_ not being null.
    /// </summary>
    public bool WinRewardsNullOrEmpty {
      get { return winRewards_.Count == 0; }
    }
    public scom::ReadOnlyCollection<global::Sh.Settings.Reward> WinRewardsList {
      get { return winRewards_; }
    }
    
    public const int AdditionalFirstWinRewardsFieldNumber = 6;
    private scom::ReadOnlyCollection<global::Sh.Settings.Reward> additionalFirstWinRewards_;
    /// <summary>
    /// Give only once on first battle win
    /// </summary>
    public bool AdditionalFirstWinRewardsNullOrEmpty {
      get { return additionalFirstWinRewards_.Count == 0; }
    }
    public scom::ReadOnlyCollection<global::Sh.Settings.Reward> AdditionalFirstWinRewardsList {
      get { return additionalFirstWinRewards_; }
    }
    
    public const int WavesFieldNumber = 9;
    private scom::ReadOnlyCollection<global::Sh.Settings.MobWave> waves_;
    public bool WavesNullOrEmpty {
      get { return waves_.Count == 0; }
    }
    public scom::ReadOnlyCollection<global::Sh.Settings.MobWave> WavesList {
      get { return waves_; }
    }
    
    public const int BackgroundImageFieldNumber = 10;
    private string backgroundImage_;
    public string BackgroundImage {
      get { return backgroundImage_; }
    }
    
    public const int RequiredMobImagesFieldNumber = 12;
    private scom::ReadOnlyCollection<string> requiredMobImages_;
    public bool RequiredMobImagesNullOrEmpty {
      get { return requiredMobImages_.Count == 0; }
    }
    public scom::ReadOnlyCollection<string> RequiredMobImagesList {
      get { return requiredMobImages_; }
    }
    
    public const int MobsPowerFieldNumber = 13;
    private int mobsPower_;
    public int MobsPower {
      get { return mobsPower_; }
    }
    
    /// <summary>
    /// Fields are written in field-number order: 1, 2, 5, 6, 9, 10, 12, 13. Scalars and
    /// backgroundImage_ are written every time, even when 0; the lists are written only when
    /// non-empty. CalcSerializedSize runs first and its result is discarded.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, level_);
      output.WriteInt32(2, foodPrice_);
      if (WinRewardsNullOrEmpty != true) {
        output.WriteMessageArray(5, winRewards_);
      }
      if (AdditionalFirstWinRewardsNullOrEmpty != true) {
        output.WriteMessageArray(6, additionalFirstWinRewards_);
      }
      if (WavesNullOrEmpty != true) {
        output.WriteMessageArray(9, waves_);
      }
      output.WriteString(10, backgroundImage_);
      if (RequiredMobImagesNullOrEmpty != true) {
        output.WriteStringArray(12, requiredMobImages_);
      }
      output.WriteInt32(13, mobsPower_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Sums each field's encoded size in the same order WriteTo writes them. For level_ = 3,
    /// ComputeInt32Size(1, 3) is 2: one tag byte and one varint byte. A negative int32 takes the
    /// tag plus ten bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, level_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, foodPrice_);
      // Each element adds its tag, a length prefix and its own encoded size.
      if (winRewards_ != null)
      foreach (global::Sh.Settings.Reward element in winRewards_) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      if (additionalFirstWinRewards_ != null)
      foreach (global::Sh.Settings.Reward element in additionalFirstWinRewards_) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, element);
      }
      if (waves_ != null)
      foreach (global::Sh.Settings.MobWave element in waves_) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, element);
      }
      size += pb::CodedOutputStream.ComputeStringSize(10, backgroundImage_);
      {
        // ComputeStringSizeNoTag counts each string's length prefix and UTF-8 bytes. Count then
        // adds one tag byte per string, since tag 98 fits in a single varint byte. For "ab" and
        // "cde", that is 3 + 4 = 7, plus 2 = 9.
        int dataSize = 0;
        foreach (string element in RequiredMobImagesList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        size += requiredMobImages_.Count;
      }
      size += pb::CodedOutputStream.ComputeInt32Size(13, mobsPower_);
      return size;
    }

    /// <summary>
    /// Always returns 0. This agrees with Equals for every pair, but every PortalLevel falls in the
    /// same bucket of a hash table.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Compares field by field. Lists that are the same object skip element checks. Otherwise
    /// counts must match and elements are compared in order, so the same rewards in a different
    /// order are unequal.
    /// </summary>
    public override bool Equals(object obj) {
      PortalLevel other = obj as PortalLevel;
      if (other == null)
        return false;
      if (level_ != other.level_) return false;
      if (foodPrice_ != other.foodPrice_) return false;
      if(winRewards_ != other.winRewards_) {
        if(winRewards_.Count != other.winRewards_.Count) {
          return false;
        }
        for(int ix=0; ix < winRewards_.Count; ix++) {
          if(!winRewards_[ix].Equals(other.winRewards_[ix])) {
            return false;
          }
        }
      }
      if(additionalFirstWinRewards_ != other.additionalFirstWinRewards_) {
        if(additionalFirstWinRewards_.Count != other.additionalFirstWinRewards_.Count) {
          return false;
        }
        for(int ix=0; ix < additionalFirstWinRewards_.Count; ix++) {
          if(!additionalFirstWinRewards_[ix].Equals(other.additionalFirstWinRewards_[ix])) {
            return false;
          }
        }
      }
      if(waves_ != other.waves_) {
        if(waves_.Count != other.waves_.Count) {
          return false;
        }
        for(int ix=0; ix < waves_.Count; ix++) {
          if(!waves_[ix].Equals(other.waves_[ix])) {
            return false;
          }
        }
      }
      // String != compares values, so two null images are equal and null differs from an empty
      // string.
      if (backgroundImage_ != other.backgroundImage_) return false;
      if(requiredMobImages_ != other.requiredMobImages_) {
        if(requiredMobImages_.Count != other.requiredMobImages_.Count) {
          return false;
        }
        for(int ix=0; ix < requiredMobImages_.Count; ix++) {
          if(requiredMobImages_[ix] != other.requiredMobImages_[ix]) {
            return false;
          }
        }
      }
      if (mobsPower_ != other.mobsPower_) return false;
      return true;
    }
    
    /// <summary>
    /// Appends each field under its proto name in field-number order. The true flag is passed only
    /// for the single-valued fields.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("level", true, level_, writer);
      PrintField("foodPrice", true, foodPrice_, writer);
      PrintField("winRewards", winRewards_, writer);
      PrintField("additionalFirstWinRewards", additionalFirstWinRewards_, writer);
      PrintField("waves", waves_, writer);
      PrintField("backgroundImage", true, backgroundImage_, writer);
      PrintField("requiredMobImages", requiredMobImages_, writer);
      PrintField("mobsPower", true, mobsPower_, writer);
    }
  }

  #endregion
  
}

#pragma warning restore 1591, 0612, 3021
#endregion Designer generated code
