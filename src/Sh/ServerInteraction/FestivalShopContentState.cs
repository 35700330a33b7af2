/*
 * Holds a festival shop's state as an immutable protocol-buffers lite message: shop and group ids,
 * a sale flag, and five repeated lists (periodic cooldown entries, counted goods, simple and
 * exclusive good ids, ads chests). An instance is built either from values, with each supplied
 * list wrapped read-only, or by reading a coded input stream tag by tag. Once either public
 * constructor has run to its end, every list field is non-null, so the accessors and Count checks
 * rely on a collection being there. WriteTo emits fields 1 to 8 in number order; Equals compares
 * scalars and list elements in order; Ext ties the type to FestivalContentState as extension field
 * 101.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FestivalShopContentState : pb::GeneratedMessageLite<FestivalShopContentState> {
    /// <summary>
    /// Shared empty instance made by the static constructor: ids 0, sale flag false, every list
    /// empty.
    /// </summary>
    private static readonly FestivalShopContentState defaultInstance;
    /// <summary>
    /// Leaves the ids and the flag at their defaults and points each list at a cached empty
    /// collection, so Count never hits null.
    /// </summary>
    private FestivalShopContentState() {
      periodicGoods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry>();
      countedGoods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ShopGoodCountEntry>();
      simpleShopGoodIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      exclusiveShopGoodIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      adsChests_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.AdsChestGoodEntry>();
    }
    
    /// <summary>
    /// ReadOnlyCollection wraps the caller's list rather than copying it, so later changes to that
    /// list show through this message; a null argument becomes the cached empty collection instead.
    /// </summary>
    public FestivalShopContentState(int _shopId, int _groupId, bool _isSaleAvailable, scg::IList<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry> _periodicGoods, scg::IList<global::Sh.ServerInteraction.ShopGoodCountEntry> _countedGoods, scg::IList<int> _simpleShopGoodIds, scg::IList<int> _exclusiveShopGoodIds, scg::IList<global::Sh.ServerInteraction.AdsChestGoodEntry> _adsChests) : base() {
      shopId_ = _shopId;
      groupId_ = _groupId;
      periodicGoods_ = _periodicGoods == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry>(_periodicGoods);
      countedGoods_ = _countedGoods == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ShopGoodCountEntry>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ShopGoodCountEntry>(_countedGoods);
      simpleShopGoodIds_ = _simpleShopGoodIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new pbc::ReadOnlyCollection<int>(_simpleShopGoodIds);
      exclusiveShopGoodIds_ = _exclusiveShopGoodIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new pbc::ReadOnlyCollection<int>(_exclusiveShopGoodIds);
      isSaleAvailable_ = _isSaleAvailable;
      adsChests_ = _adsChests == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.AdsChestGoodEntry>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.AdsChestGoodEntry>(_adsChests);
    }
    /// <summary>
    /// Each tag packs the field number and wire type as (field &lt;&lt; 3) | type, so 8 is field 1
    /// as a varint, 26 is field 3 length-delimited (3 &lt;&lt; 3 | 2), and 56 is field 7 as a
    /// varint.
    /// </summary>
    public FestivalShopContentState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch (tag) {
          case 0: {
            // Field number 0 is not allowed by the wire format, so a zero tag means the input is
            // corrupt.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes an enclosing group, so parsing of this message stops here.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any tag this type does not list, including a known field with an unexpected wire
            // type, goes to ParseUnknownField.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out shopId_);
            break;
          }
          case 16: {
            input.ReadInt32(out groupId_);
            break;
          }
          case 26: {
            // The returned collection is assigned, so if field 3 shows up again later in the input
            // the last read replaces the earlier one; fields 4 and 8 work the same way.
            periodicGoods_ = input.ReadMessageArray<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry>(tag, global::Sh.ServerInteraction.PeriodicGoodCooldownEntry.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            countedGoods_ = input.ReadMessageArray<global::Sh.ServerInteraction.ShopGoodCountEntry>(tag, global::Sh.ServerInteraction.ShopGoodCountEntry.DefaultInstance, extensionRegistry);
            break;
          }
          // Field 5 may arrive packed (42 = 5 << 3 | 2) or as separate varints (40 = 5 << 3 | 0);
          // ReadInt32Array takes the tag to tell which.
          case 42:
          case 40: {
            simpleShopGoodIds_ = input.ReadInt32Array(tag);
            break;
          }
          // Same two encodings for field 6: 50 packed, 48 unpacked.
          case 50:
          case 48: {
            exclusiveShopGoodIds_ = input.ReadInt32Array(tag);
            break;
          }
          case 56: {
            input.ReadBool(out isSaleAvailable_);
            break;
          }
          case 66: {
            adsChests_ = input.ReadMessageArray<global::Sh.ServerInteraction.AdsChestGoodEntry>(tag, global::Sh.ServerInteraction.AdsChestGoodEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      
      // A list field missing from the input is still null after the loop; these checks restore the
      // non-null rule the NullOrEmpty properties and Equals depend on.
      if (periodicGoods_ == null) {
        periodicGoods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry>();
      }
      if (countedGoods_ == null) {
        countedGoods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ShopGoodCountEntry>();
      }
      if (simpleShopGoodIds_ == null) {
        simpleShopGoodIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      if (exclusiveShopGoodIds_ == null) {
        exclusiveShopGoodIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      if (adsChests_ == null) {
        adsChests_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.AdsChestGoodEntry>();
      }
      // Checks the last tag read after the loop ends, as on the end-group path.
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Builds the default instance through the value constructor, where every null list becomes a
    /// cached empty collection.
    /// </summary>
    static FestivalShopContentState() {
      defaultInstance = new FestivalShopContentState(0, 0, false, null, null, null, null, null);
      // The comparison result is discarded; reading Festival.Descriptor forces Festival's static
      // initialization before this type is used.
      object.ReferenceEquals(global::Sh.ServerInteraction.Festival.Descriptor, null);
    }
    
    /// <summary>
    /// Lets code holding only an instance, such as DefaultInstance, parse a new message of this
    /// type from a stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new FestivalShopContentState(input, extensionRegistry);
    }
    
    public static FestivalShopContentState DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override FestivalShopContentState DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Field number under which this message is stored as an extension of FestivalContentState
    /// through Ext.
    /// </summary>
    public const int ExtFieldNumber = 101;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.FestivalContentState, global::Sh.ServerInteraction.FestivalShopContentState> Ext;
    private readonly int shopId_;
    public int ShopId {
      get { return shopId_; }
    }
    
    private readonly int groupId_;
    public int GroupId {
      get { return groupId_; }
    }
    
    /// <summary>
    /// Checks Count alone because the constructors never leave the list null; the other NullOrEmpty
    /// properties below follow the same rule.
    /// </summary>
    public bool PeriodicGoodsNullOrEmpty {
      get { return periodicGoods_.Count == 0; }
    }
private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry> periodicGoods_;
    public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry> PeriodicGoodsList {
      get { return periodicGoods_; }
    }
    
    public bool CountedGoodsNullOrEmpty {
      get { return countedGoods_.Count == 0; }
    }
private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ShopGoodCountEntry> countedGoods_;
    public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ShopGoodCountEntry> CountedGoodsList {
      get { return countedGoods_; }
    }
    
    public bool SimpleShopGoodIdsNullOrEmpty {
      get { return simpleShopGoodIds_.Count == 0; }
    }
private readonly pbc::ReadOnlyCollection<int> simpleShopGoodIds_;
    public pbc::ReadOnlyCollection<int> SimpleShopGoodIdsList {
      get { return simpleShopGoodIds_; }
    }
    
    public bool ExclusiveShopGoodIdsNullOrEmpty {
      get { return exclusiveShopGoodIds_.Count == 0; }
    }
private readonly pbc::ReadOnlyCollection<int> exclusiveShopGoodIds_;
    public pbc::ReadOnlyCollection<int> ExclusiveShopGoodIdsList {
      get { return exclusiveShopGoodIds_; }
    }
    
    private readonly bool isSaleAvailable_;
    public bool IsSaleAvailable {
      get { return isSaleAvailable_; }
    }
    
    public bool AdsChestsNullOrEmpty {
      get { return adsChests_.Count == 0; }
    }
private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.AdsChestGoodEntry> adsChests_;
    public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.AdsChestGoodEntry> AdsChestsList {
      get { return adsChests_; }
    }
    
    /// <summary>
    /// The CalcSerializedSize result is not used here; shopId, groupId and isSaleAvailable are
    /// written even when 0 or false, while each list is written only when it has elements.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, shopId_);
      output.WriteInt32(2, groupId_);
      if (periodicGoods_ != null && periodicGoods_.Count > 0) output.WriteMessageArray<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry>(3, periodicGoods_);
      if (countedGoods_ != null && countedGoods_.Count > 0) output.WriteMessageArray<global::Sh.ServerInteraction.ShopGoodCountEntry>(4, countedGoods_);
      if (simpleShopGoodIds_ != null && simpleShopGoodIds_.Count > 0) output.WriteInt32Array(5, simpleShopGoodIds_);
      if (exclusiveShopGoodIds_ != null && exclusiveShopGoodIds_.Count > 0) output.WriteInt32Array(6, exclusiveShopGoodIds_);
      output.WriteBool(7, isSaleAvailable_);
      if (adsChests_ != null && adsChests_.Count > 0) output.WriteMessageArray<global::Sh.ServerInteraction.AdsChestGoodEntry>(8, adsChests_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Adds up the encoded byte count field by field: for example shopId 5 costs 1 tag byte plus 1
    /// value byte, and a negative int32 value takes 10 value bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        size += pb::CodedOutputStream.ComputeInt32Size(1, shopId_);
      }
      {
        size += pb::CodedOutputStream.ComputeInt32Size(2, groupId_);
      }
      // An empty list adds nothing, matching WriteTo skipping it.
      if (periodicGoods_ != null) {
        foreach(global::Sh.ServerInteraction.PeriodicGoodCooldownEntry element in periodicGoods_)
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      if (countedGoods_ != null) {
        foreach(global::Sh.ServerInteraction.ShopGoodCountEntry element in countedGoods_)
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      {
        // Sizes field 5 as unpacked varints, for example ids [3, 300] give 1 + 2 = 3 data bytes.
        int dataSize = 0;
        foreach (int element in SimpleShopGoodIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        {
          // Adds one tag byte per element because tag 40 fits in one byte, so [3, 300] totals 3 +
          // 2 = 5 bytes.
          size += 1 * simpleShopGoodIds_.Count;
        }
      }
      {
        int dataSize = 0;
        foreach (int element in ExclusiveShopGoodIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        {
          // Tag 48 for field 6 also fits in one byte, so the same one byte per element applies.
          size += 1 * exclusiveShopGoodIds_.Count;
        }
      }
      {
        size += pb::CodedOutputStream.ComputeBoolSize(7, isSaleAvailable_);
      }
      if (adsChests_ != null) {
        foreach(global::Sh.ServerInteraction.AdsChestGoodEntry element in adsChests_)
          size += pb::CodedOutputStream.ComputeMessageSize(8, element);
      }
      return size;
    }
    
    /// <summary>
    /// A constant hash still agrees with Equals for any two instances, since equal messages always
    /// share it.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Lists are compared in order, element by element; the reference check first skips the loop
    /// when both sides share one collection, such as the cached empty one.
    /// </summary>
    public override bool Equals(object obj) {
      FestivalShopContentState other = obj as FestivalShopContentState;
      if (other == null) return false;
      if (shopId_ != other.shopId_) return false;
      if (groupId_ != other.groupId_) return false;
      if (periodicGoods_ != other.periodicGoods_) {
        // A length difference fails at once, before any element is compared.
        if (periodicGoods_.Count != other.periodicGoods_.Count) return false;
        for(int i = 0; i < periodicGoods_.Count; i++) { if (!periodicGoods_[i].Equals(other.periodicGoods_[i])) return false; }
      }
      if (countedGoods_ != other.countedGoods_) {
        if (countedGoods_.Count != other.countedGoods_.Count) return false;
        for(int i = 0; i < countedGoods_.Count; i++) { if (!countedGoods_[i].Equals(other.countedGoods_[i])) return false; }
      }
      if (simpleShopGoodIds_ != other.simpleShopGoodIds_) {
        if (simpleShopGoodIds_.Count != other.simpleShopGoodIds_.Count) return false;
        // Int lists compare values with != since they hold no messages.
        for(int i = 0; i < simpleShopGoodIds_.Count; i++) { if (simpleShopGoodIds_[i] != other.simpleShopGoodIds_[i]) return false; }
      }
      if (exclusiveShopGoodIds_ != other.exclusiveShopGoodIds_) {
        if (exclusiveShopGoodIds_.Count != other.exclusiveShopGoodIds_.Count) return false;
        for(int i = 0; i < exclusiveShopGoodIds_.Count; i++) { if (exclusiveShopGoodIds_[i] != other.exclusiveShopGoodIds_[i]) return false; }
      }
      // Field order in this method matches field numbers; the first mismatch returns false.
      if (isSaleAvailable_ != other.isSaleAvailable_) return false;
      if (adsChests_ != other.adsChests_) {
        if (adsChests_.Count != other.adsChests_.Count) return false;
        for(int i = 0; i < adsChests_.Count; i++) { if (!adsChests_[i].Equals(other.adsChests_[i])) return false; }
      }
      return true;
    }
    
    /// <summary>
    /// Writes each field under its name in field-number order; lists go through the generic
    /// overload, which takes the whole collection.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("shopId", true, shopId_, writer);
      PrintField("groupId", true, groupId_, writer);
      PrintField<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry>("periodicGoods", periodicGoods_, writer);
      PrintField<global::Sh.ServerInteraction.ShopGoodCountEntry>("countedGoods", countedGoods_, writer);
      PrintField<int>("simpleShopGoodIds", simpleShopGoodIds_, writer);
      PrintField<int>("exclusiveShopGoodIds", exclusiveShopGoodIds_, writer);
      PrintField("isSaleAvailable", true, isSaleAvailable_, writer);
      PrintField<global::Sh.ServerInteraction.AdsChestGoodEntry>("adsChests", adsChests_, writer);
    }
  }
  
}

#endregion Designer generated code
