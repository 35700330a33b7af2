/*
 * Defines four immutable protocol buffer message classes for shop data: an ad-chest good's
 * cooldown and ad-watch state, a good id with an optional count, three lists of good-count
 * entries, and a rotation period, group and start-time triple. Each class is built either from
 * constructor arguments or by reading tagged fields from an ICodedInputStream, and WriteTo writes
 * the same field numbers back out. CalcSerializedSize, WriteTo and the parsing switch share one
 * field layout, so a field added to one must be added to the other two. Every static constructor
 * reads Shop.Descriptor so that Shop's type initialization runs before these types are used.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;

namespace Sh.ServerInteraction {
  /// <summary>
  /// Message with four always-present scalar fields. An instance never changes after construction,
  /// because all its fields are readonly and only constructors assign them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AdsChestGoodEntry : pb::GeneratedMessageLite<AdsChestGoodEntry> {
    /// <summary>
    /// The parsing constructor chains here, so every field starts at zero or false before any tag
    /// is read, and fields absent from the input keep those values.
    /// </summary>
    private AdsChestGoodEntry() { }
    /// <summary>
    /// Shared message with every field zero or false, returned by both DefaultInstance and
    /// DefaultInstanceForType.
    /// </summary>
    private static readonly AdsChestGoodEntry defaultInstance = new AdsChestGoodEntry(0, 0, 0, false);
    static AdsChestGoodEntry() {
      // Reading Shop.Descriptor forces Shop's type initializer to run. The comparison result
      // itself is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.Shop.Descriptor, null);
    }
    public AdsChestGoodEntry(int _shopGoodId, int _cooldownStartTime, int _watchedCount, bool _canShowAds) {
      shopGoodId_ = _shopGoodId;
      cooldownStartTime_ = _cooldownStartTime;
      watchedCount_ = _watchedCount;
      canShowAds_ = _canShowAds;
    }
    
    /// <summary>
    /// Factory used through a prototype such as DefaultInstance: it ignores this instance's own
    /// fields and parses a new message from the stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AdsChestGoodEntry(input, extensionRegistry);
    }
    
    public static AdsChestGoodEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override AdsChestGoodEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    
    private readonly int shopGoodId_;
    public int ShopGoodId {
      get { return shopGoodId_; }
    }
    
    private readonly int cooldownStartTime_;
    public int CooldownStartTime {
      get { return cooldownStartTime_; }
    }
    
    private readonly int watchedCount_;
    public int WatchedCount {
      get { return watchedCount_; }
    }
    
    private readonly bool canShowAds_;
    public bool CanShowAds {
      get { return canShowAds_; }
    }
    
    /// <summary>
    /// Writes all four fields unconditionally, even when they are zero, in field order 1 to 4,
    /// matching the order used in CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, ShopGoodId);
      output.WriteInt32(2, CooldownStartTime);
      output.WriteInt32(3, WatchedCount);
      output.WriteBool(4, CanShowAds);
    }

    /// <summary>
    /// Recomputed on every call; nothing is cached.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Sums a tag byte plus the varint bytes for each field. With every value zero, each field
    /// costs one tag byte and one value byte, so the total is 8, and since no field is skipped the
    /// size is never smaller. A negative int32 costs ten value bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, ShopGoodId);
      size += pb::CodedOutputStream.ComputeInt32Size(2, CooldownStartTime);
      size += pb::CodedOutputStream.ComputeInt32Size(3, WatchedCount);
      size += pb::CodedOutputStream.ComputeBoolSize(4, CanShowAds);
      return size;
    }

    /// <summary>
    /// Reads tag and value pairs until ReadTag reports that no tags remain. A tag is the field
    /// number shifted left three bits plus the wire type, so 8, 16, 24 and 32 are fields 1 to 4 as
    /// varints. Other tags go to ParseUnknownField, an end-group tag stops parsing early, and tag 0
    /// throws. A field that appears twice keeps the last value read.
    /// </summary>
    public AdsChestGoodEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) : this() {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // C# matches case labels exactly regardless of their order, so placing default first
          // does not shadow the numbered cases below it.
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out shopGoodId_);
            break;
          }
          case 16: {
            input.ReadInt32(out cooldownStartTime_);
            break;
          }
          case 24: {
            input.ReadInt32(out watchedCount_);
            break;
          }
          case 32: {
            input.ReadBool(out canShowAds_);
            break;
          }
        }
      }
      // Reached when ReadTag returns false at the end of the input.
      input.CheckLastTagZero();
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Compares the four fields by value in field order. A null argument or an object of another
    /// type yields false.
    /// </summary>
    public override bool Equals(object obj) {
      AdsChestGoodEntry other = obj as AdsChestGoodEntry;
      if (other == null) {
        return false;
      }
      if (!ShopGoodId.Equals(other.ShopGoodId)) return false;
      if (!CooldownStartTime.Equals(other.CooldownStartTime)) return false;
      if (!WatchedCount.Equals(other.WatchedCount)) return false;
      if (!CanShowAds.Equals(other.CanShowAds)) return false;
      return true;
    }
    
    /// <summary>
    /// Passes true as the presence flag for every field, since all four are always set.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("shopGoodId", true, ShopGoodId, writer);
      PrintField("cooldownStartTime", true, CooldownStartTime, writer);
      PrintField("watchedCount", true, WatchedCount, writer);
      PrintField("canShowAds", true, CanShowAds, writer);
    }
  }
  
  /// <summary>
  /// Message with a good id that is always written and an optional count whose presence is tracked
  /// separately from its value.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class WeightedGoodEntry : pb::GeneratedMessageLite<WeightedGoodEntry> {
    private WeightedGoodEntry() { }
    private static readonly WeightedGoodEntry defaultInstance = new WeightedGoodEntry(0, null);
    static WeightedGoodEntry() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Shop.Descriptor, null);
    }
    /// <summary>
    /// Passing null for _count leaves hasCount false and count_ at 0. Any value, including 0, sets
    /// hasCount, so that count is then written.
    /// </summary>
    public WeightedGoodEntry(int _shopGoodId, int? _count) {
      shopGoodId_ = _shopGoodId;
      if (_count != null) {
        count_ = _count.Value;
        hasCount = true;
      }
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new WeightedGoodEntry(input, extensionRegistry);
    }
    
    public static WeightedGoodEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override WeightedGoodEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    
    private readonly int shopGoodId_;
    public int ShopGoodId {
      get { return shopGoodId_; }
    }
    
    /// <summary>
    /// Presence flag for Count. Count alone cannot tell an unset count from an explicit 0.
    /// </summary>
    private readonly bool hasCount;
    private readonly int count_;
    public bool HasCount {
      get { return hasCount; }
    }
    public int Count {
      get { return count_; }
    }
    
    /// <summary>
    /// Field 1 is always written, and field 2 only when HasCount. An entry built with a null count
    /// therefore serializes as the id alone.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, ShopGoodId);
      if (HasCount) {
        output.WriteInt32(2, Count);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Mirrors WriteTo. For example, id 5 with no count is 2 bytes. Adding count 300 adds one tag
    /// byte plus two varint bytes, for 5 bytes in total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, ShopGoodId);
      if (HasCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Count);
      }
      return size;
    }

    public WeightedGoodEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) : this() {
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
            input.ReadInt32(out shopGoodId_);
            break;
          }
          case 16: {
            // The boolean returned by the read is stored as the presence flag, so the count is
            // marked present only when tag 16 was read and the read reported success.
            hasCount = input.ReadInt32(out count_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      WeightedGoodEntry other = obj as WeightedGoodEntry;
      if (other == null) {
        return false;
      }
      if (!ShopGoodId.Equals(other.ShopGoodId)) return false;
      // Both entries must agree on presence, and the counts are compared only when both have one.
      // So (5, null) and (5, 0) are unequal, while two entries with no count are equal whatever
      // count_ holds.
      if (hasCount != other.hasCount || hasCount && !Count.Equals(other.Count)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("shopGoodId", true, ShopGoodId, writer);
      // hasCount is passed as the print flag, so PrintField treats an absent count the way it
      // treats any unset field.
      PrintField("count", hasCount, Count, writer);
    }
  }
  
  /// <summary>
  /// Holds three repeated lists of ShopGoodCountEntry under fields 1 to 3. Unlike the other classes
  /// it has no parameterless constructor, so its parsing constructor fills the lists itself.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PortalShopEntry : pb::GeneratedMessageLite<PortalShopEntry> {
    /// <summary>
    /// Built with three null lists, which the constructor replaces with cached collections.
    /// </summary>
    private static readonly PortalShopEntry defaultInstance = new PortalShopEntry(null,null,null);
    static PortalShopEntry() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Shop.Descriptor, null);
    }
    /// <summary>
    /// Each null argument becomes the collection from ReadOnlyCollectionsCache. A non-null list is
    /// wrapped in a ReadOnlyCollection, which is a view over the caller's list rather than a copy,
    /// so later changes to that list show through this message.
    /// </summary>
    public PortalShopEntry(global::System.Collections.Generic.IList<global::Sh.ServerInteraction.ShopGoodCountEntry> _limitedGoodCountsDEPRECATED, global::System.Collections.Generic.IList<global::Sh.ServerInteraction.ShopGoodCountEntry> _globalLimitedGoodCounts, global::System.Collections.Generic.IList<global::Sh.ServerInteraction.ShopGoodCountEntry> _playerLimitedGoodCounts) {
      limitedGoodCountsDEPRECATED_ = _limitedGoodCountsDEPRECATED == null ? pb::ReadOnlyCollectionsCache.Get<ShopGoodCountEntry>() : new pbc::ReadOnlyCollection<ShopGoodCountEntry>(_limitedGoodCountsDEPRECATED);
      globalLimitedGoodCounts_ = _globalLimitedGoodCounts == null ? pb::ReadOnlyCollectionsCache.Get<ShopGoodCountEntry>() : new pbc::ReadOnlyCollection<ShopGoodCountEntry>(_globalLimitedGoodCounts);
      playerLimitedGoodCounts_ = _playerLimitedGoodCounts == null ? pb::ReadOnlyCollectionsCache.Get<ShopGoodCountEntry>() : new pbc::ReadOnlyCollection<ShopGoodCountEntry>(_playerLimitedGoodCounts);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PortalShopEntry(input, extensionRegistry);
    }
    
    public static PortalShopEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override PortalShopEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    
    private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ShopGoodCountEntry> limitedGoodCountsDEPRECATED_;
    /// <summary>
    /// True when the list has no entries; it reads Count directly.
    /// </summary>
    public bool LimitedGoodCountsDEPRECATEDNullOrEmpty {
      get { return limitedGoodCountsDEPRECATED_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ShopGoodCountEntry> LimitedGoodCountsDEPRECATEDList {
      get { return limitedGoodCountsDEPRECATED_; }
    }
    
    private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ShopGoodCountEntry> globalLimitedGoodCounts_;
    public bool GlobalLimitedGoodCountsNullOrEmpty {
      get { return globalLimitedGoodCounts_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ShopGoodCountEntry> GlobalLimitedGoodCountsList {
      get { return globalLimitedGoodCounts_; }
    }
    
    private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ShopGoodCountEntry> playerLimitedGoodCounts_;
    public bool PlayerLimitedGoodCountsNullOrEmpty {
      get { return playerLimitedGoodCounts_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ShopGoodCountEntry> PlayerLimitedGoodCountsList {
      get { return playerLimitedGoodCounts_; }
    }
    
    /// <summary>
    /// Empty lists are skipped entirely, so an entry whose three lists are all empty writes
    /// nothing. A nonempty list writes each of its elements under that list's field number.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (limitedGoodCountsDEPRECATED_ != null && limitedGoodCountsDEPRECATED_.Count > 0) {
        output.WriteMessageArray(1, limitedGoodCountsDEPRECATED_);
      }
      if (globalLimitedGoodCounts_ != null && globalLimitedGoodCounts_.Count > 0) {
        output.WriteMessageArray(2, globalLimitedGoodCounts_);
      }
      if (playerLimitedGoodCounts_ != null && playerLimitedGoodCounts_.Count > 0) {
        output.WriteMessageArray(3, playerLimitedGoodCounts_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Adds the tagged, length-prefixed size of each element. An empty list contributes nothing,
    /// which matches WriteTo skipping it.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (limitedGoodCountsDEPRECATED_ != null) {
        foreach (ShopGoodCountEntry element in limitedGoodCountsDEPRECATED_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (globalLimitedGoodCounts_ != null) {
        foreach (ShopGoodCountEntry element in globalLimitedGoodCounts_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (playerLimitedGoodCounts_ != null) {
        foreach (ShopGoodCountEntry element in playerLimitedGoodCounts_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }

    /// <summary>
    /// Tags 10, 18 and 26 are fields 1, 2 and 3 with wire type 2 (length-delimited). Each list is
    /// therefore read as embedded ShopGoodCountEntry messages, with
    /// ShopGoodCountEntry.DefaultInstance as the prototype.
    /// </summary>
    public PortalShopEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            limitedGoodCountsDEPRECATED_ = input.ReadMessageArray<global::Sh.ServerInteraction.ShopGoodCountEntry>(tag, global::Sh.ServerInteraction.ShopGoodCountEntry.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            globalLimitedGoodCounts_ = input.ReadMessageArray<global::Sh.ServerInteraction.ShopGoodCountEntry>(tag, global::Sh.ServerInteraction.ShopGoodCountEntry.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            playerLimitedGoodCounts_ = input.ReadMessageArray<global::Sh.ServerInteraction.ShopGoodCountEntry>(tag, global::Sh.ServerInteraction.ShopGoodCountEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Any list whose field never appeared is set to the cached collection, so Count and Equals
      // can read it without a null check.
      if (limitedGoodCountsDEPRECATED_ == null) limitedGoodCountsDEPRECATED_ = pb::ReadOnlyCollectionsCache.Get<ShopGoodCountEntry>();
      if (globalLimitedGoodCounts_ == null) globalLimitedGoodCounts_ = pb::ReadOnlyCollectionsCache.Get<ShopGoodCountEntry>();
      if (playerLimitedGoodCounts_ == null) playerLimitedGoodCounts_ = pb::ReadOnlyCollectionsCache.Get<ShopGoodCountEntry>();
      input.CheckLastTagZero();
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Two lists holding the same reference skip the comparison. Otherwise their lengths must match
    /// and their elements must be equal pairwise in order, so the same entries in a different order
    /// compare unequal.
    /// </summary>
    public override bool Equals(object obj) {
      PortalShopEntry other = obj as PortalShopEntry;
      if (other == null) {
        return false;
      }
      if (limitedGoodCountsDEPRECATED_ != other.limitedGoodCountsDEPRECATED_) {
        if(limitedGoodCountsDEPRECATED_.Count != other.limitedGoodCountsDEPRECATED_.Count) return false;
        for (int i = 0; i < limitedGoodCountsDEPRECATED_.Count; ++i) {
          if (!limitedGoodCountsDEPRECATED_[i].Equals(other.limitedGoodCountsDEPRECATED_[i])) return false;
        }
      }
      if (globalLimitedGoodCounts_ != other.globalLimitedGoodCounts_) {
        if(globalLimitedGoodCounts_.Count != other.globalLimitedGoodCounts_.Count) return false;
        for (int i = 0; i < globalLimitedGoodCounts_.Count; ++i) {
          if (!globalLimitedGoodCounts_[i].Equals(other.globalLimitedGoodCounts_[i])) return false;
        }
      }
      if (playerLimitedGoodCounts_ != other.playerLimitedGoodCounts_) {
        if(playerLimitedGoodCounts_.Count != other.playerLimitedGoodCounts_.Count) return false;
        for (int i = 0; i < playerLimitedGoodCounts_.Count; ++i) {
          if (!playerLimitedGoodCounts_[i].Equals(other.playerLimitedGoodCounts_[i])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Uses the PrintField overload for repeated fields, which takes the collections directly.
      PrintField("limitedGoodCountsDEPRECATED", limitedGoodCountsDEPRECATED_, writer);
      PrintField("globalLimitedGoodCounts", globalLimitedGoodCounts_, writer);
      PrintField("playerLimitedGoodCounts", playerLimitedGoodCounts_, writer);
    }
  }
  
  /// <summary>
  /// Message with three int32 fields that are always written, as fields 1 to 3. It follows the same
  /// pattern as AdsChestGoodEntry, without the bool.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneyShopEntry_DEPRECATED : pb::GeneratedMessageLite<TourneyShopEntry_DEPRECATED> {
    private TourneyShopEntry_DEPRECATED() { }
    private static readonly TourneyShopEntry_DEPRECATED defaultInstance = new TourneyShopEntry_DEPRECATED(0, 0, 0);
    static TourneyShopEntry_DEPRECATED() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Shop.Descriptor, null);
    }
    /// <summary>
    /// Stores the three values as given with no range check. Negative values are accepted, and each
    /// one takes ten varint bytes when written.
    /// </summary>
    public TourneyShopEntry_DEPRECATED(int _rotationPeriodLength, int _groupId, int _nextGroupStartTime) {
      rotationPeriodLength_ = _rotationPeriodLength;
      groupId_ = _groupId;
      nextGroupStartTime_ = _nextGroupStartTime;
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TourneyShopEntry_DEPRECATED(input, extensionRegistry);
    }
    
    public static TourneyShopEntry_DEPRECATED DefaultInstance {
      get { return defaultInstance; }
    }

    public override TourneyShopEntry_DEPRECATED DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    
    private readonly int rotationPeriodLength_;
    public int RotationPeriodLength {
      get { return rotationPeriodLength_; }
    }
    
    private readonly int groupId_;
    public int GroupId {
      get { return groupId_; }
    }
    
    private readonly int nextGroupStartTime_;
    public int NextGroupStartTime {
      get { return nextGroupStartTime_; }
    }
    
    /// <summary>
    /// Writes all three fields, even when they are zero, in field order.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, RotationPeriodLength);
      output.WriteInt32(2, GroupId);
      output.WriteInt32(3, NextGroupStartTime);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Three tag bytes plus each field's varint, so the all-zero default instance costs 6 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, RotationPeriodLength);
      size += pb::CodedOutputStream.ComputeInt32Size(2, GroupId);
      size += pb::CodedOutputStream.ComputeInt32Size(3, NextGroupStartTime);
      return size;
    }

    /// <summary>
    /// Tags 8, 16 and 24 map to fields 1 to 3 as varints. Other tags go to unknown-field handling,
    /// an end-group tag returns early, and tag 0 throws.
    /// </summary>
    public TourneyShopEntry_DEPRECATED(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) : this() {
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
            input.ReadInt32(out rotationPeriodLength_);
            break;
          }
          case 16: {
            input.ReadInt32(out groupId_);
            break;
          }
          case 24: {
            input.ReadInt32(out nextGroupStartTime_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Compares field by field by value. Any argument that is not a TourneyShopEntry_DEPRECATED,
    /// including null, returns false.
    /// </summary>
    public override bool Equals(object obj) {
      TourneyShopEntry_DEPRECATED other = obj as TourneyShopEntry_DEPRECATED;
      if (other == null) {
        return false;
      }
      if (!RotationPeriodLength.Equals(other.RotationPeriodLength)) return false;
      if (!GroupId.Equals(other.GroupId)) return false;
      if (!NextGroupStartTime.Equals(other.NextGroupStartTime)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("rotationPeriodLength", true, RotationPeriodLength, writer);
      PrintField("groupId", true, GroupId, writer);
      PrintField("nextGroupStartTime", true, NextGroupStartTime, writer);
    }
  }
}
