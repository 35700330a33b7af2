/*
 * Defines the portal settings messages for protobuf-lite serialization. The static
 * Sh.Settings.Proto.Portal holder supplies a null Descriptor that each message's static
 * constructor reads. The Portal message carries four int settings, optional PortalTop and
 * PortalShop messages, a level-completed list length with a presence flag, and a list of
 * PortalLevel. PortalTop carries three ints and a list of TopPlaceReward. Each message is built
 * from values or parsed tag by tag, and CalcSerializedSize, WriteTo, Equals and PrintTo walk the
 * same fields in field-number order.
 */
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings.Proto {
  
  #region Static variables
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class Portal {
  
    internal static readonly object Descriptor = null;
    static Portal() {
    }
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
  #endregion
  
}
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Portal : pb::GeneratedMessageLite<Portal> {
    /// <summary>
    /// The default instance passes 50 explicitly, so it reports HasLevelCompletedListLength as
    /// true. A parsed Portal without field 9 reports it as false.
    /// </summary>
    private static readonly Portal defaultInstance = new Portal(0, 0, 0, 0, null, null, 50, null);
    /// <summary>
    /// Presence flag for field 9. It decides whether the length is sized, written and compared,
    /// independent of the stored value.
    /// </summary>
    private readonly bool hasLevelCompletedListLength;
    
    private readonly int requiredThroneGrade_;
    private readonly int openPeriod_;
    private readonly int scoopDurationLimit_;
    private readonly int closeDelay_;
    private readonly global::Sh.Settings.PortalTop top_;
    private readonly global::Sh.Settings.PortalShop shop_;
    /// <summary>
    /// The initializer runs before every constructor body, so 50 remains when a caller passes null
    /// or the stream has no field 9.
    /// </summary>
    private readonly int levelCompletedListLength_ = 50;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.PortalLevel> levels_;
    /// <summary>
    /// Sets only levels_ to the cached collection. The other fields keep their defaults, including
    /// 50 for the length.
    /// </summary>
    private Portal() {
      levels_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.PortalLevel>();
    }
    
    public Portal(int _requiredThroneGrade, int _openPeriod, int _scoopDurationLimit, int _closeDelay, global::Sh.Settings.PortalTop _top, global::Sh.Settings.PortalShop _shop, int? _levelCompletedListLength, scg::IList<global::Sh.Settings.PortalLevel> _levels) {
      requiredThroneGrade_ = _requiredThroneGrade;
      openPeriod_ = _openPeriod;
      scoopDurationLimit_ = _scoopDurationLimit;
      closeDelay_ = _closeDelay;
      top_ = _top;
      shop_ = _shop;
      // Null leaves the initializer's 50 in place and the flag false, while any value, even 50,
      // sets the flag. So Portal(..., 50, ...) and Portal(..., null, ...) read the same length but
      // differ in Equals and in output.
      if (_levelCompletedListLength != null) {
        levelCompletedListLength_ =_levelCompletedListLength.Value;
        hasLevelCompletedListLength = true;
      }
      // As with the other list fields, the caller's list is wrapped rather than copied, and null
      // becomes the cache's collection.
      levels_ = _levels == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.PortalLevel>() : new sco::ReadOnlyCollection<global::Sh.Settings.PortalLevel>(_levels);
    }
    
    public Portal(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Tags are field number << 3 | wire type. Varints 8, 24, 32, 40 and 72 are fields 1, 3, 4,
        // 5 and 9, and length-delimited 58, 66 and 82 are fields 7, 8 and 10. Other tags go to
        // ParseUnknownField, a zero tag throws, and an end-group tag returns at once.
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
            input.ReadInt32(out requiredThroneGrade_);
            break;
          }
          case 24: {
            input.ReadInt32(out openPeriod_);
            break;
          }
          case 32: {
            input.ReadInt32(out scoopDurationLimit_);
            break;
          }
          case 40: {
            input.ReadInt32(out closeDelay_);
            break;
          }
          case 58: {
            top_ = input.ReadMessage<global::Sh.Settings.PortalTop>(global::Sh.Settings.PortalTop.DefaultInstance, extensionRegistry);
            break;
          }
          case 66: {
            shop_ = input.ReadMessage<global::Sh.Settings.PortalShop>(global::Sh.Settings.PortalShop.DefaultInstance, extensionRegistry);
            break;
          }
          case 72: {
            // Presence comes from ReadInt32's boolean result, and the value read overwrites the
            // initializer's 50.
            hasLevelCompletedListLength = input.ReadInt32(out levelCompletedListLength_);
            break;
          }
          case 82: {
            // The list is assigned rather than appended, so each field-10 read replaces the list
            // held so far.
            levels_ = input.ReadMessageArray<global::Sh.Settings.PortalLevel>(tag, Sh.Settings.PortalLevel.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Fills the list after a complete read that had no field 10. The end-group return above does
      // not reach this step.
      if (levels_ == null) {
        levels_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.PortalLevel>();
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Names the holder by its full namespace because inside this class the bare name Portal means
    /// the message itself. Reading Descriptor runs the holder's static constructor first.
    /// </summary>
    static Portal() {
      object.ReferenceEquals(Sh.Settings.Proto.Portal.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Portal(input, extensionRegistry);
    }
    public static Portal DefaultInstance {
      get { return defaultInstance; }
    }
    public override Portal DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int RequiredThroneGrade {
      get { return requiredThroneGrade_; }
    }
    
    public int OpenPeriod {
      get { return openPeriod_; }
    }
    
    public int ScoopDurationLimit {
      get { return scoopDurationLimit_; }
    }
    
    public int CloseDelay {
      get { return closeDelay_; }
    }
    
    public global::Sh.Settings.PortalTop Top {
      get { return top_; }
    }
    
    public global::Sh.Settings.PortalShop Shop {
      get { return shop_; }
    }
    
    public bool HasLevelCompletedListLength {
      get { return hasLevelCompletedListLength; }
    }
    
    public int LevelCompletedListLength {
      get { return levelCompletedListLength_; }
    }
    
    public bool LevelsNullOrEmpty {
      get { return LevelsList.Count == 0; }
    }
    
    public sco::ReadOnlyCollection<global::Sh.Settings.PortalLevel> LevelsList {
      get { return levels_; }
    }
    
    public override int SerializedSize { 
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// The four ints are always counted, even at 0. Top and Shop are counted only when non-null,
    /// field 9 only when flagged, and each level as its own field-10 message. For the default
    /// instance's scalars (four zeros and a flagged 50), every field needs one tag byte and one
    /// value byte, so they total 10 bytes. A negative int32 takes ten value bytes instead of one.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, RequiredThroneGrade);
      size += pb::CodedOutputStream.ComputeInt32Size(3, OpenPeriod);
      size += pb::CodedOutputStream.ComputeInt32Size(4, ScoopDurationLimit);
      size += pb::CodedOutputStream.ComputeInt32Size(5, CloseDelay);
      if (top_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, Top);
      }
      if (shop_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, Shop);
      }
      if (hasLevelCompletedListLength) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, LevelCompletedListLength);
      }
      if (levels_ != null) {
        foreach(global::Sh.Settings.PortalLevel element in levels_) {
          size += pb::CodedOutputStream.ComputeMessageSize(10, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      Portal other = obj as Portal;
      if (other == null) return false;
      if (requiredThroneGrade_ != other.requiredThroneGrade_) return false;
      if (openPeriod_ != other.openPeriod_) return false;
      if (scoopDurationLimit_ != other.scoopDurationLimit_) return false;
      if (closeDelay_ != other.closeDelay_) return false;
      // Null on both sides counts as equal. When this side is non-null, the check goes to its
      // Equals, which receives the other side's value even if it is null.
      if (top_ == null && other.top_ != null || top_ != null && !top_.Equals(other.top_)) return false;
      if (shop_ == null && other.shop_ != null || shop_ != null && !shop_.Equals(other.shop_)) return false;
      // The flags must match, and the lengths are compared only when both are flagged. Two
      // unflagged messages are equal whatever lengths they store.
      if (hasLevelCompletedListLength != other.hasLevelCompletedListLength || hasLevelCompletedListLength && !levelCompletedListLength_.Equals(other.levelCompletedListLength_)) return false;
      // Level lists must match in count and element by element, in order. Unlike
      // PlayerBackSettings, there is no shortcut for a shared collection.
      if(LevelsList.Count != other.LevelsList.Count) return false;
      for (int i = 0; i < LevelsList.Count; i++) {
        if (!LevelsList[i].Equals(other.LevelsList[i])) return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("requiredThroneGrade", true, requiredThroneGrade_, writer);
      PrintField("openPeriod", true, openPeriod_, writer);
      PrintField("scoopDurationLimit", true, scoopDurationLimit_, writer);
      PrintField("closeDelay", true, closeDelay_, writer);
      PrintField("top", true, top_, writer);
      PrintField("shop", true, shop_, writer);
      // Passes the presence flag where every other scalar passes true.
      PrintField("levelCompletedListLength", hasLevelCompletedListLength, levelCompletedListLength_, writer);
      PrintField("levels", levels_, writer);
    }
    /// <summary>
    /// Writes in the same order and under the same conditions as CalcSerializedSize. An empty
    /// levels list writes nothing, the same as no list.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, RequiredThroneGrade);
      output.WriteInt32(3, OpenPeriod);
      output.WriteInt32(4, ScoopDurationLimit);
      output.WriteInt32(5, CloseDelay);
      if (top_ != null) {
        output.WriteMessage(7, Top);
      }
      if (shop_ != null) {
        output.WriteMessage(8, Shop);
      }
      if (hasLevelCompletedListLength) {
        output.WriteInt32(9, LevelCompletedListLength);
      }
      if (levels_ != null && levels_.Count > 0) {
        output.WriteMessageArray(10, levels_);
      }
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PortalTop : pb::GeneratedMessageLite<PortalTop> {
    private static readonly PortalTop defaultInstance = new PortalTop(0, 0, 0, null);
    
    private readonly int topSize_;
    private readonly int rewardsLifetime_;
    private readonly int appliedRewardsLifetime_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.TopPlaceReward> topPlaceRewards_;
    private PortalTop() {
      topPlaceRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TopPlaceReward>();
    }
    
    /// <summary>
    /// As in Portal, the three ints are kept as given and the rewards list is wrapped, not copied.
    /// A null list becomes the cached collection.
    /// </summary>
    public PortalTop(int _topSize, int _rewardsLifetime, int _appliedRewardsLifetime, scg::IList<global::Sh.Settings.TopPlaceReward> _topPlaceRewards) {
      topSize_ = _topSize;
      rewardsLifetime_ = _rewardsLifetime;
      appliedRewardsLifetime_ = _appliedRewardsLifetime;
      topPlaceRewards_ = _topPlaceRewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TopPlaceReward>() : new sco::ReadOnlyCollection<global::Sh.Settings.TopPlaceReward>(_topPlaceRewards);
    }
    
    public PortalTop(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Varint tags 8, 24 and 32 are fields 1, 3 and 4, and the length-delimited tag 42 is field
        // 5 (5 << 3 | 2), matching WriteTo. A field-2 tag has no case and goes to
        // ParseUnknownField.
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
            input.ReadInt32(out topSize_);
            break;
          }
          case 24: {
            input.ReadInt32(out rewardsLifetime_);
            break;
          }
          case 32: {
            input.ReadInt32(out appliedRewardsLifetime_);
            break;
          }
          case 42: {
            // Replaces any rewards read before this one instead of adding to them.
            topPlaceRewards_ = input.ReadMessageArray<global::Sh.Settings.TopPlaceReward>(tag, Sh.Settings.TopPlaceReward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Same end-of-stream fill as in Portal, and likewise not reached after an end-group return.
      if (topPlaceRewards_ == null) {
        topPlaceRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TopPlaceReward>();
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Reads the same holder as Portal, so both message types initialize it before use.
    /// </summary>
    static PortalTop() {
      object.ReferenceEquals(Sh.Settings.Proto.Portal.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PortalTop(input, extensionRegistry);
    }
    public static PortalTop DefaultInstance {
      get { return defaultInstance; }
    }
    public override PortalTop DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int TopSize {
      get { return topSize_; }
    }
    
    public int RewardsLifetime {
      get { return rewardsLifetime_; }
    }
    
    public int AppliedRewardsLifetime {
      get { return appliedRewardsLifetime_; }
    }
    
    public bool TopPlaceRewardsNullOrEmpty {
      get { return TopPlaceRewardsList.Count == 0; }
    }
    
    public sco::ReadOnlyCollection<global::Sh.Settings.TopPlaceReward> TopPlaceRewardsList {
      get { return topPlaceRewards_; }
    }
    
    public override int SerializedSize { 
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// The three ints are always counted, then each reward as a separate field-5 message. For
    /// example, a top size of 100 needs one tag byte and one value byte because 100 &lt; 128, while
    /// 200 needs two value bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, TopSize);
      size += pb::CodedOutputStream.ComputeInt32Size(3, RewardsLifetime);
      size += pb::CodedOutputStream.ComputeInt32Size(4, AppliedRewardsLifetime);
      if (topPlaceRewards_ != null) {
        foreach(global::Sh.Settings.TopPlaceReward element in topPlaceRewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Rewards are compared through TopPlaceRewardsList in order, with no shortcut for a shared
    /// collection.
    /// </summary>
    public override bool Equals(object obj) {
      PortalTop other = obj as PortalTop;
      if (other == null) return false;
      if (topSize_ != other.topSize_) return false;
      if (rewardsLifetime_ != other.rewardsLifetime_) return false;
      if (appliedRewardsLifetime_ != other.appliedRewardsLifetime_) return false;
      if(TopPlaceRewardsList.Count != other.TopPlaceRewardsList.Count) return false;
      for (int i = 0; i < TopPlaceRewardsList.Count; i++) {
        if (!TopPlaceRewardsList[i].Equals(other.TopPlaceRewardsList[i])) return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("topSize", true, topSize_, writer);
      PrintField("rewardsLifetime", true, rewardsLifetime_, writer);
      PrintField("appliedRewardsLifetime", true, appliedRewardsLifetime_, writer);
      PrintField("topPlaceRewards", topPlaceRewards_, writer);
    }
    /// <summary>
    /// Only a non-empty rewards list is written, so an empty list and an absent list give the same
    /// bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, TopSize);
      output.WriteInt32(3, RewardsLifetime);
      output.WriteInt32(4, AppliedRewardsLifetime);
      if (topPlaceRewards_ != null && topPlaceRewards_.Count > 0) {
        output.WriteMessageArray(5, topPlaceRewards_);
      }
    }
  }
  
  #endregion
  
}
