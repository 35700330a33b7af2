/*
 * Defines immutable protocol-buffer lite messages that serve as extensions of ShopGood. There is
 * an empty equipment good on field 114 and an ad-watching chest good on field 115, and the chest
 * good holds a repeated nested message of per-level rewards. Each message is parsed by a
 * constructor that loops over tags from an ICodedInputStream. Recognised field tags are read into
 * readonly fields, other tags go to ParseUnknownField, and the loop stops at end of input or an
 * end-group tag. Serialization goes through WriteTo and SerializedSize, which both rely on
 * CalcSerializedSize. A static constructor builds each type's shared default instance.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;

namespace Sh.Settings
{

  /// <summary>
  /// Has no fields, so parsing treats every tag as unknown, the serialized size is 0, and any two
  /// instances compare equal.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GeneratedEquipmentGood : pb::GeneratedMessageLite<GeneratedEquipmentGood> {
    private static readonly GeneratedEquipmentGood defaultInstance;

    public GeneratedEquipmentGood() {}

    /// <summary>
    /// Tag 0 is never a valid field tag and is rejected. An end-group tag ends this message early
    /// when it is embedded as a group. Otherwise reading continues until ReadTag reports no more
    /// input.
    /// </summary>
    public GeneratedEquipmentGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        ParseUnknownField(input, extensionRegistry, tag);
      }
      input.CheckLastTagZero();
    }

    static GeneratedEquipmentGood() {
      defaultInstance = new GeneratedEquipmentGood();
      // The comparison result is discarded; the line only reads Proto.Shop.Descriptor while this
      // type initializes.
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }

    public const int ExtFieldNumber = 114;
    /// <summary>
    /// Ext pairs ExtFieldNumber with ShopGood as the containing message; no constructor in these
    /// classes assigns it.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.Settings.ShopGood, global::Sh.Settings.GeneratedEquipmentGood> Ext;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GeneratedEquipmentGood(input, extensionRegistry);
    }

    public static GeneratedEquipmentGood DefaultInstance {
      get { return defaultInstance; }
    }

    public override GeneratedEquipmentGood DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// No bytes follow the size computation because the message has no fields to write.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
    }
    
    public override int SerializedSize { get {
        return CalcSerializedSize();
    } }

    private int CalcSerializedSize() {
      int size = 0;
      return size;
    }

    /// <summary>
    /// A constant hash stays consistent with Equals, since equal objects then always hash alike,
    /// but every instance lands in the same hash bucket.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      GeneratedEquipmentGood other = obj as GeneratedEquipmentGood;
      if (other == null) return false;
      
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
    }
  }
  /// <summary>
  /// Wire layout: chestId is field 1, watchCooldown field 2, watchCountLimit field 3, the rewards
  /// list field 4 (repeated), placementId field 7 and advertisingId field 8; fields 5 and 6 are not
  /// handled here and would be skipped as unknown.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AdsChestGood : pb::GeneratedMessageLite<AdsChestGood> {
    private static readonly AdsChestGood defaultInstance;

    /// <summary>
    /// Starting from the shared empty read-only list keeps rewardsForWatching_ non-null, which
    /// RewardsForWatchingNullOrEmpty and Equals depend on.
    /// </summary>
    private AdsChestGood() {
      rewardsForWatching_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AdsChestGood.Types.ResourcesToThroneLevel>();
    }

    public AdsChestGood(
        int _chestId,
        int _watchCooldown,
        int _watchCountLimit,
        string _placementId,
        int _advertisingId,
    scg::IList<global::Sh.Settings.AdsChestGood.Types.ResourcesToThroneLevel> _rewardsForWatching) {
      chestId_ = _chestId;
      watchCooldown_ = _watchCooldown;
      watchCountLimit_ = _watchCountLimit;
      // A null list becomes the cached empty collection. A non-null list is wrapped rather than
      // copied, so later changes to the caller's list show through this message.
      rewardsForWatching_ = _rewardsForWatching == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AdsChestGood.Types.ResourcesToThroneLevel>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.AdsChestGood.Types.ResourcesToThroneLevel>(_rewardsForWatching);
      placementId_ = _placementId;
      advertisingId_ = _advertisingId;
    }

    public AdsChestGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Each tag is the field number shifted left by 3 combined with the wire type. For example,
        // 8 = field 1 varint, 34 = (4<<3)|2 for field 4 length-delimited, 58 = (7<<3)|2 and 64 =
        // (8<<3)|0. The order of case labels in a C# switch does not affect matching.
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
            input.ReadInt32(out chestId_);
            break;
          }
          case 16: {
            input.ReadInt32(out watchCooldown_);
            break;
          }
          case 24: {
            input.ReadInt32(out watchCountLimit_);
            break;
          }
          case 34: {
            // The list returned by ReadMessageArray for this tag replaces whatever
            // rewardsForWatching_ held before.
            rewardsForWatching_ = input.ReadMessageArray<global::Sh.Settings.AdsChestGood.Types.ResourcesToThroneLevel>(tag, global::Sh.Settings.AdsChestGood.Types.ResourcesToThroneLevel.DefaultInstance, extensionRegistry);
            break;
          }
          case 58: {
            input.ReadString(out placementId_);
            break;
          }
          case 64: {
            input.ReadInt32(out advertisingId_);
            break;
          }
        }
      }

      // This constructor does not chain to the private one, so if field 4 never appeared the field
      // is still null here and is replaced by the cached empty list.
      if (rewardsForWatching_ == null)
        rewardsForWatching_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AdsChestGood.Types.ResourcesToThroneLevel>();
      input.CheckLastTagZero();
    }

    static AdsChestGood() {
      // The default instance has every integer at 0, a null placementId and the empty rewards
      // list.
      defaultInstance = new AdsChestGood(
    0,
      0,
      0,
      (string) null,
      0,
    (global::System.Collections.Generic.IList<global::Sh.Settings.AdsChestGood.Types.ResourcesToThroneLevel>) null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }

    public const int ExtFieldNumber = 115;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.ShopGood, global::Sh.Settings.AdsChestGood> Ext;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AdsChestGood(input, extensionRegistry);
    }

    public static AdsChestGood DefaultInstance {
      get { return defaultInstance; }
    }

    public override AdsChestGood DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      #region Messages
      /// <summary>
      /// Pairs a level (field 1, varint) with a Resources message (field 2, length-delimited).
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ResourcesToThroneLevel : pb::GeneratedMessageLite<ResourcesToThroneLevel> {
        private static readonly ResourcesToThroneLevel defaultInstance;

        private ResourcesToThroneLevel() {}

        public ResourcesToThroneLevel(
            int _level,
            global::Sh.Settings.Resources _resources) {
          level_ = _level;
          resources_ = _resources;
        }

        /// <summary>
        /// Tag 8 is field 1 as a varint and tag 18 is (2&lt;&lt;3)|2, field 2 as an embedded
        /// message. If field 2 is absent, resources_ stays null.
        /// </summary>
        public ResourcesToThroneLevel(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              case 18: {
                // Resources.DefaultInstance serves as the prototype for parsing the embedded
                // bytes, and a repeated field 2 replaces the earlier value.
                resources_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }

          input.CheckLastTagZero();
        }

        static ResourcesToThroneLevel() {
          defaultInstance = new ResourcesToThroneLevel(
        0,
          (global::Sh.Settings.Resources) null);
          object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new ResourcesToThroneLevel(input, extensionRegistry);
        }

        public static ResourcesToThroneLevel DefaultInstance {
          get { return defaultInstance; }
        }

        public override ResourcesToThroneLevel DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        private readonly int level_;
        public int Level {
          get { return level_; }
        }

        private readonly global::Sh.Settings.Resources resources_;
        public global::Sh.Settings.Resources Resources {
          get { return resources_; }
        }

        /// <summary>
        /// level_ is written even when it is 0, while resources_ is omitted when null, matching the
        /// size computation below.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, level_);
          if (resources_ != null) {
            output.WriteMessage(2, resources_);
          }
        }
        
        public override int SerializedSize { get {
            return CalcSerializedSize();
        } }

        /// <summary>
        /// Example: level 5 with no resources gives 1 tag byte + 1 varint byte = 2. A Resources
        /// message of n bytes adds 1 tag byte, the varint length of n, and n.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, level_);
          if (resources_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, resources_);
          }
          return size;
        }

        public override int GetHashCode() {
          return 0;
        }

        public override bool Equals(object obj) {
          ResourcesToThroneLevel other = obj as ResourcesToThroneLevel;
          if (other == null) return false;
          if (level_ != other.level_) return false;
          // Two null resources count as equal; a null on this side only matches a null on the
          // other.
          if ((resources_ == null && other.resources_ != null) || (resources_ != null && !resources_.Equals(other.resources_))) return false;
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("level", true, level_, writer);
          PrintField("resources", true, resources_, writer);
        }
      }

      #endregion
      
    }
    #endregion
    
    private readonly int chestId_;
    public int ChestId {
      get { return chestId_; }
    }
    
    private readonly int watchCooldown_;
    public int WatchCooldown {
      get { return watchCooldown_; }
    }
    
    private readonly int watchCountLimit_;
    public int WatchCountLimit {
      get { return watchCountLimit_; }
    }
    
    /// <summary>
    /// Exposed as a read-only collection, and the constructors replace a null list with the shared
    /// empty one.
    /// </summary>
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.AdsChestGood.Types.ResourcesToThroneLevel> rewardsForWatching_;
    /// <summary>
    /// Only Count is checked, which works because the field is not expected to be null after
    /// construction.
    /// </summary>
    public bool RewardsForWatchingNullOrEmpty {
      get { return rewardsForWatching_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.AdsChestGood.Types.ResourcesToThroneLevel> RewardsForWatchingList {
      get { return rewardsForWatching_; }
    }
    
    private readonly string placementId_;
    public string PlacementId {
      get { return placementId_; }
    }
    
    private readonly int advertisingId_;
    public int AdvertisingId {
      get { return advertisingId_; }
    }
    
    /// <summary>
    /// Fields are written in ascending field-number order. The integer and string fields are
    /// written unconditionally, even at 0, while an empty rewards list is left out entirely.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, chestId_);
      output.WriteInt32(2, watchCooldown_);
      output.WriteInt32(3, watchCountLimit_);
      if (rewardsForWatching_ != null && rewardsForWatching_.Count > 0) {
        output.WriteMessageArray(4, rewardsForWatching_);
      }
      output.WriteString(7, placementId_);
      output.WriteInt32(8, advertisingId_);
    }
    
    public override int SerializedSize { get {
        return CalcSerializedSize();
    } }

    /// <summary>
    /// Example: chestId 3, watchCooldown 300, watchCountLimit 5, no rewards, placementId "ab",
    /// advertisingId 1. That gives 2 + 3 (300 needs two varint bytes) + 2 + 4 (tag, length, 2
    /// chars) + 2 = 13 bytes. A negative int32 costs 10 varint bytes plus its tag.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, chestId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, watchCooldown_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, watchCountLimit_);
      if (rewardsForWatching_ != null) {
        // Each element adds its tag, its length prefix and its own size, so an empty list adds
        // nothing, consistent with WriteTo skipping it.
        foreach (global::Sh.Settings.AdsChestGood.Types.ResourcesToThroneLevel element in rewardsForWatching_) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      size += pb::CodedOutputStream.ComputeStringSize(7, placementId_);
      size += pb::CodedOutputStream.ComputeInt32Size(8, advertisingId_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      AdsChestGood other = obj as AdsChestGood;
      if (other == null) return false;
      if (chestId_ != other.chestId_) return false;
      if (watchCooldown_ != other.watchCooldown_) return false;
      if (watchCountLimit_ != other.watchCountLimit_) return false;
      // Identical references, such as both holding the shared empty list, skip the element loop.
      // Otherwise the counts must match and elements are compared pairwise in order.
      if (rewardsForWatching_ != other.rewardsForWatching_) {
        if (rewardsForWatching_.Count != other.rewardsForWatching_.Count) return false;
        for (int ix = 0; ix < rewardsForWatching_.Count; ix++) {
          if (!rewardsForWatching_[ix].Equals(other.rewardsForWatching_[ix])) return false;
        }
      }
      // String != compares by value, so two null placement ids are equal.
      if (placementId_ != other.placementId_) return false;
      if (advertisingId_ != other.advertisingId_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("chestId", true, chestId_, writer);
      PrintField("watchCooldown", true, watchCooldown_, writer);
      PrintField("watchCountLimit", true, watchCountLimit_, writer);
      PrintField("rewardsForWatching", rewardsForWatching_, writer);
      PrintField("placementId", true, placementId_, writer);
      PrintField("advertisingId", true, advertisingId_, writer);
    }
  }
}
