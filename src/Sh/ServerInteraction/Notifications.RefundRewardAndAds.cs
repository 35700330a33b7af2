/*
 * Defines six protocol buffer message types for server notifications: a refund warning, crusade
 * rewards, a training-time reduction, an ads chest, a festival ad offer, and a recovered spell.
 * Each type has readonly fields that are set in one of two ways. One is explicit constructor
 * arguments. The other is a stream constructor that loops over wire tags, fills the fields it
 * knows, and passes every other tag to ParseUnknownField. Optional scalars keep a presence flag,
 * which WriteTo, CalcSerializedSize, Equals and PrintTo all check, and repeated fields fall back
 * to a cached empty collection so they are not left null. Five types expose ExtFieldNumber and Ext
 * for carrying them as extensions of Notification.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  /// <summary>
  /// Refund warning holding a refund count and an optional flag with its own presence bit, so an
  /// unset flag and a flag set to false stay distinct.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RefundWarningNotification : pb::GeneratedMessageLite<RefundWarningNotification> {
    /// <summary>
    /// Shared empty instance: count 0 and a non-null false flag, so HasLargePayedPlayer is true
    /// here and WriteTo emits both fields.
    /// </summary>
    private static readonly RefundWarningNotification defaultInstance = new RefundWarningNotification(0, false);
    private readonly int refundsCount_;
    /// <summary>
    /// Presence bit for largePayedPlayer_. While it is false, the value field stays false and is
    /// ignored by WriteTo, CalcSerializedSize and Equals.
    /// </summary>
    private readonly bool hasLargePayedPlayer;
    private readonly bool largePayedPlayer_;
    private RefundWarningNotification() { }
    
    /// <summary>
    /// A null _largePayedPlayer leaves both the flag and its presence bit false. For example, new
    /// RefundWarningNotification(3, null) serializes only field 1.
    /// </summary>
    public RefundWarningNotification(int _refundsCount, bool? _largePayedPlayer) {
      refundsCount_ = _refundsCount;
      if (_largePayedPlayer.HasValue) {
        largePayedPlayer_ = _largePayedPlayer.Value;
        hasLargePayedPlayer = true;
      }
    }
    
    /// <summary>
    /// Reads tags until ReadTag returns false. Each known tag packs the field number and wire type
    /// as (number &lt;&lt; 3) | type, so a field sent with an unexpected wire type falls to the
    /// default branch.
    /// </summary>
    public RefundWarningNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 cannot encode any field number, so the input is rejected instead of looping on
          // it.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes this message when it is embedded as a group. Parsing stops
            // here and the rest of the stream is left to the caller.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Unrecognised tags are handed to the base class, so newer fields or wrong wire types
            // do not abort parsing. For example, field 1 sent as tag 10 (length-delimited) lands
            // here.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is field 1 as a varint. A repeated occurrence overwrites the earlier value.
          case 8: {
            input.ReadInt32(out refundsCount_);
            break;
          }
          case 16: {
            // Tag 16 is field 2 as a varint. The read's return value becomes the presence bit, so
            // a field seen on the wire counts as set even when it is false.
            hasLargePayedPlayer = input.ReadBool(out largePayedPlayer_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Reading a static member of Notifications forces that class's static initializer to run
    /// before this type is first used. The comparison result is discarded.
    /// </summary>
    static RefundWarningNotification() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RefundWarningNotification(input, extensionRegistry);
    }
    
    public static RefundWarningNotification DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RefundWarningNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Field number under which this message travels as an extension of Notification. Ext is the
    /// matching typed extension handle.
    /// </summary>
    public const int ExtFieldNumber = 29;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.RefundWarningNotification> Ext;
    
    public int RefundsCount {
      get { return refundsCount_; }
    }
    
    public bool HasLargePayedPlayer {
      get { return hasLargePayedPlayer; }
    }
    public bool LargePayedPlayer {
      get { return largePayedPlayer_; }
    }
    
    /// <summary>
    /// Writes fields in ascending number order, matching CalcSerializedSize field for field.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // The count is written even when it is 0. A negative count takes a 10-byte varint, so -1
      // costs 11 bytes with its tag.
      output.WriteInt32(1, refundsCount_);
      if (hasLargePayedPlayer) {
        output.WriteBool(2, largePayedPlayer_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Sums tag plus value sizes. For refundsCount 3 with the flag true: 1+1 for field 1 and 1+1
    /// for field 2, giving 4.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, refundsCount_);
      if (hasLargePayedPlayer) {
        size += pb::CodedOutputStream.ComputeBoolSize(2, largePayedPlayer_);
      }
      return size;
    }
    
    /// <summary>
    /// Always returns 0, so all instances share one hash bucket. Equal instances still get equal
    /// hashes.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      RefundWarningNotification other = obj as RefundWarningNotification;
      if (other == null) return false;
      if (refundsCount_ != other.refundsCount_) return false;
      // Values are compared only when both sides have the flag set. Two instances without it are
      // equal whatever their stored values.
      if (hasLargePayedPlayer != other.hasLargePayedPlayer || (hasLargePayedPlayer && !largePayedPlayer_.Equals(other.largePayedPlayer_))) return false;
      return true;
    }
    
    /// <summary>
    /// The literal true marks the count as always printed, while the flag prints only when present.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("refundsCount", true, refundsCount_, writer);
      PrintField("largePayedPlayer", hasLargePayedPlayer, largePayedPlayer_, writer);
    }
  }
  
  /// <summary>
  /// Crusade reward notification with two repeated message fields: plain rewards (field 1) and
  /// festival rewards (field 2).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CrusadeRewardNotification : pb::GeneratedMessageLite<CrusadeRewardNotification> {
    /// <summary>
    /// Built with null lists, so both fields take the cached empty collection.
    /// </summary>
    private static readonly CrusadeRewardNotification defaultInstance = new CrusadeRewardNotification((scg::IList<global::Sh.Settings.Reward>)null, (scg::IList<global::Sh.ServerInteraction.FestivalRewards>)null);
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
    private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.FestivalRewards> festivalRewards_;
    
    /// <summary>
    /// ReadOnlyCollection wraps the caller's list rather than copying it, so later edits to that
    /// list show through this message. Null lists become the cached empty collection.
    /// </summary>
    public CrusadeRewardNotification(scg::IList<global::Sh.Settings.Reward> _rewards, scg::IList<global::Sh.ServerInteraction.FestivalRewards> _festivalRewards) {
      rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
      festivalRewards_ = _festivalRewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalRewards>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.FestivalRewards>(_festivalRewards);
    }
    
    /// <summary>
    /// Both collection fields start out null in this constructor, and the checks after the loop
    /// keep that from leaking out.
    /// </summary>
    public CrusadeRewardNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 10 is field 1, length-delimited. The array read from the stream replaces whatever
          // rewards_ held.
          case 10: {
            rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 18 is field 2, length-delimited, and is handled the same way as tag 10.
          case 18: {
            festivalRewards_ = input.ReadMessageArray<global::Sh.ServerInteraction.FestivalRewards>(tag, global::Sh.ServerInteraction.FestivalRewards.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // When the stream has no such field, the cached empty collection is used, so
      // RewardsNullOrEmpty and Equals can read Count without a null check.
      if (rewards_ == null) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      if (festivalRewards_ == null) {
        festivalRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalRewards>();
      }
      input.CheckLastTagZero();
    }
    
    static CrusadeRewardNotification() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CrusadeRewardNotification(input, extensionRegistry);
    }
    
    public static CrusadeRewardNotification DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CrusadeRewardNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public const int ExtFieldNumber = 30;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.CrusadeRewardNotification> Ext;
    
    /// <summary>
    /// Despite the name, this only checks Count, because the constructors never leave rewards_
    /// null.
    /// </summary>
    public bool RewardsNullOrEmpty {get { return rewards_.Count == 0; }}
    public pbc::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }
    
    public bool FestivalRewardsNullOrEmpty {get { return festivalRewards_.Count == 0; }}
    public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.FestivalRewards> FestivalRewardsList {
      get { return festivalRewards_; }
    }
    
    /// <summary>
    /// Empty lists write nothing, which is consistent with CalcSerializedSize adding 0 for them.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray(1, rewards_);
      }
      if (festivalRewards_ != null && festivalRewards_.Count > 0) {
        output.WriteMessageArray(2, festivalRewards_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Each element adds its own tag and length-prefixed size. For example, two rewards of 5 bytes
    /// each cost (1+1+5)*2 = 14.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (rewards_ != null) {
        foreach (global::Sh.Settings.Reward element in RewardsList) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (festivalRewards_ != null) {
        foreach (global::Sh.ServerInteraction.FestivalRewards element in FestivalRewardsList) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// When both sides reference the same collection, the element loop is skipped. Otherwise
    /// counts, then elements, are compared pairwise in order, so the same rewards in a different
    /// order compare unequal.
    /// </summary>
    public override bool Equals(object obj) {
      CrusadeRewardNotification other = obj as CrusadeRewardNotification;
      if (other == null) return false;
      if (rewards_ != other.rewards_) {
        if(rewards_.Count != other.rewards_.Count) return false;
        for (int ix=0; ix < rewards_.Count; ix++)
          if(!rewards_[ix].Equals(other.rewards_[ix])) return false;
      }
      if (festivalRewards_ != other.festivalRewards_) {
        if(festivalRewards_.Count != other.festivalRewards_.Count) return false;
        for (int ix=0; ix < festivalRewards_.Count; ix++)
          if(!festivalRewards_[ix].Equals(other.festivalRewards_[ix])) return false;
      }
      return true;
    }
    
    /// <summary>
    /// Repeated fields use the PrintField overload without a presence argument.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("rewards", rewards_, writer);
      PrintField("festivalRewards", festivalRewards_, writer);
    }
  }
  
  /// <summary>
  /// Notification carrying one string, adsPlacement_. It has no presence bit, so an absent field
  /// and a null value look the same.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TrainTimeReductionNotification : pb::GeneratedMessageLite<TrainTimeReductionNotification> {
    /// <summary>
    /// The default instance holds a null placement, and parsing leaves it null when field 1 is
    /// absent.
    /// </summary>
    private static readonly TrainTimeReductionNotification defaultInstance = new TrainTimeReductionNotification(null);
    private readonly string adsPlacement_;
    private TrainTimeReductionNotification() { }
    
    public TrainTimeReductionNotification(string _adsPlacement) {
      adsPlacement_ = _adsPlacement;
    }
    
    public TrainTimeReductionNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 10 is field 1, length-delimited. A repeated occurrence overwrites the earlier
          // string.
          case 10: {
            input.ReadString(out adsPlacement_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static TrainTimeReductionNotification() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TrainTimeReductionNotification(input, extensionRegistry);
    }
    
    public static TrainTimeReductionNotification DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TrainTimeReductionNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public const int ExtFieldNumber = 31;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.TrainTimeReductionNotification> Ext;
    
    public string AdsPlacement {
      get { return adsPlacement_; }
    }
    
    /// <summary>
    /// Writes field 1 unconditionally, with no null check on adsPlacement_.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteString(1, adsPlacement_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, adsPlacement_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      TrainTimeReductionNotification other = obj as TrainTimeReductionNotification;
      if (other == null) return false;
      // String != compares by value, so two messages whose placements are both null are equal.
      if (adsPlacement_ != other.adsPlacement_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("adsPlacement", true, adsPlacement_, writer);
    }
  }
  
  /// <summary>
  /// Ads chest notification: a shop good id, which is always written, and an optional shop id with
  /// its own presence bit.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AdsChestShowNotification : pb::GeneratedMessageLite<AdsChestShowNotification> {
    /// <summary>
    /// The int literal 0 converts to a non-null int?, so the default instance has HasShopId true
    /// with ShopId 0.
    /// </summary>
    private static readonly AdsChestShowNotification defaultInstance = new AdsChestShowNotification(0, 0);
    private readonly int adsChestShopGoodId_;
    private readonly bool hasShopId;
    private readonly int shopId_;
    private AdsChestShowNotification() { }
    
    /// <summary>
    /// Pass null for _shopId to leave field 2 out of serialization and out of Equals.
    /// </summary>
    public AdsChestShowNotification(int _adsChestShopGoodId, int? _shopId) {
      adsChestShopGoodId_ = _adsChestShopGoodId;
      if (_shopId.HasValue) {
        shopId_ = _shopId.Value;
        hasShopId = true;
      }
    }
    
    public AdsChestShowNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out adsChestShopGoodId_);
            break;
          }
          // Tag 16 is field 2 as a varint. The read result becomes hasShopId, so a 0 sent on the
          // wire still counts as present.
          case 16: {
            hasShopId = input.ReadInt32(out shopId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static AdsChestShowNotification() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AdsChestShowNotification(input, extensionRegistry);
    }
    
    public static AdsChestShowNotification DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AdsChestShowNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public const int ExtFieldNumber = 32;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.AdsChestShowNotification> Ext;
    
    public int AdsChestShopGoodId {
      get { return adsChestShopGoodId_; }
    }
    
    public bool HasShopId {
      get { return hasShopId; }
    }
    public int ShopId {
      get { return shopId_; }
    }
    
    /// <summary>
    /// Field 1 is written even when it is 0. Field 2 is written only when hasShopId is set.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, adsChestShopGoodId_);
      if (hasShopId) {
        output.WriteInt32(2, shopId_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// For a good id of 150 and no shop id: 1 tag byte + 2 varint bytes, giving 3.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, adsChestShopGoodId_);
      if (hasShopId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, shopId_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      AdsChestShowNotification other = obj as AdsChestShowNotification;
      if (other == null) return false;
      if (adsChestShopGoodId_ != other.adsChestShopGoodId_) return false;
      // A present shop id of 0 differs from an absent one, because the presence bits must match
      // first.
      if (hasShopId != other.hasShopId || (hasShopId && !shopId_.Equals(other.shopId_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("adsChestShopGoodId", true, adsChestShopGoodId_, writer);
      PrintField("shopId", hasShopId, shopId_, writer);
    }
  }
  
  /// <summary>
  /// Festival ad offer pairing a placement string (field 1) with a repeated reward list (field 2).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ShowFestivalAdsNotification : pb::GeneratedMessageLite<ShowFestivalAdsNotification> {
    private static readonly ShowFestivalAdsNotification defaultInstance = new ShowFestivalAdsNotification((string)null, (scg::IList<global::Sh.Settings.Reward>)null);
    private readonly string adsPlacement_;
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
    /// <summary>
    /// The parameterless constructor still sets rewards_ to the cached empty collection. The stream
    /// constructor does not chain to it, so it repeats that fallback after its loop.
    /// </summary>
    private ShowFestivalAdsNotification() {
      rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
    }
    
    public ShowFestivalAdsNotification(string _adsPlacement, scg::IList<global::Sh.Settings.Reward> _rewards) {
      adsPlacement_ = _adsPlacement;
      // Wraps the caller's list without copying, the same as in CrusadeRewardNotification.
      rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
    }
    
    public ShowFestivalAdsNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadString(out adsPlacement_);
            break;
          }
          // Tag 18 is field 2, length-delimited. The array read from the stream replaces rewards_.
          case 18: {
            rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Without field 2 on the wire, rewards_ becomes the cached empty collection, keeping Count
      // safe in Equals and RewardsNullOrEmpty.
      if (rewards_ == null) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      input.CheckLastTagZero();
    }
    
    static ShowFestivalAdsNotification() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ShowFestivalAdsNotification(input, extensionRegistry);
    }
    
    public static ShowFestivalAdsNotification DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ShowFestivalAdsNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public const int ExtFieldNumber = 33;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.ShowFestivalAdsNotification> Ext;
    
    public string AdsPlacement {
      get { return adsPlacement_; }
    }
    
    public bool RewardsNullOrEmpty {get { return rewards_.Count == 0; }}
    public pbc::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }
    
    /// <summary>
    /// The placement is always written, and rewards only when at least one exists.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteString(1, adsPlacement_);
      if (rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray(2, rewards_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// A placement of 4 ASCII characters with no rewards costs 1 tag + 1 length + 4 bytes, giving
    /// 6.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, adsPlacement_);
      if (rewards_ != null) {
        foreach (global::Sh.Settings.Reward element in RewardsList) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Placement is compared by string value first, then rewards in order, with a shortcut when
    /// both reference the same collection.
    /// </summary>
    public override bool Equals(object obj) {
      ShowFestivalAdsNotification other = obj as ShowFestivalAdsNotification;
      if (other == null) return false;
      if (adsPlacement_ != other.adsPlacement_) return false;
      if (rewards_ != other.rewards_) {
        if(rewards_.Count != other.rewards_.Count) return false;
        for (int ix=0; ix < rewards_.Count; ix++)
          if(!rewards_[ix].Equals(other.rewards_[ix])) return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("adsPlacement", true, adsPlacement_, writer);
      PrintField("rewards", rewards_, writer);
    }
  }
  
  /// <summary>
  /// Spell entry with an id and a count, both always serialized. Unlike the notification types, it
  /// declares no extension field number.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RecoveredSpell : pb::GeneratedMessageLite<RecoveredSpell> {
    private static readonly RecoveredSpell defaultInstance = new RecoveredSpell(0, 0);
    private readonly int id_;
    private readonly int count_;
    private RecoveredSpell() { }
    
    public RecoveredSpell(int _id, int _count) {
      id_ = _id;
      count_ = _count;
    }
    
    /// <summary>
    /// Both fields default to 0 when absent from the stream, and a later duplicate tag overwrites
    /// the earlier value.
    /// </summary>
    public RecoveredSpell(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out id_);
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
    
    static RecoveredSpell() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RecoveredSpell(input, extensionRegistry);
    }
    
    public static RecoveredSpell DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RecoveredSpell DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Id {
      get { return id_; }
    }

    public int Count {
      get { return count_; }
    }
    
    /// <summary>
    /// Writes both fields even when they are 0, so the default instance encodes as 4 bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, id_);
      output.WriteInt32(2, count_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// For id 7 and count 300: 1+1 for the id plus 1+2 for the count, giving 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, count_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Equal only when both the id and the count match. Field order on the wire has no effect once
    /// parsed.
    /// </summary>
    public override bool Equals(object obj) {
      RecoveredSpell other = obj as RecoveredSpell;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (count_ != other.count_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("count", true, count_, writer);
    }
  }
  
  #endregion
  
}
