/*
 * Holds one shop's state as an immutable protocol buffer message: two integer ids, a list of
 * periodic-good cooldown entries and a list of shop-good count entries. Instances come from the
 * value constructor or from the stream constructor, which decodes fields 1–4 from the wire.
 * WriteTo and CalcSerializedSize then encode the same four field numbers in the same order, so the
 * computed size and the written bytes agree. Both list fields are read-only collections, and the
 * collection from ReadOnlyCollectionsCache.Get stands in when a list is not given. Equality
 * compares the ids and then every list element in order.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GlobalShopState : pb::GeneratedMessageLite<GlobalShopState> {
    /// <summary>
    /// Puts the empty collections from ReadOnlyCollectionsCache into both list fields, so neither
    /// starts out null.
    /// </summary>
    private GlobalShopState() {
      periodicGoods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry>();
      countedGoods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ShopGoodCountEntry>();
    }
    /// <summary>
    /// Built with zero ids and null lists, which the value constructor turns into the empty
    /// collections; DefaultInstanceForType hands back this same object.
    /// </summary>
    private static readonly GlobalShopState defaultInstance = new GlobalShopState(0, 0, null, null);
    public static GlobalShopState DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GlobalShopState DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    readonly int shopId_;
    public int ShopId {
      get { return shopId_; }
    }
    
    readonly int groupId_;
    public int GroupId {
      get { return groupId_; }
    }
    
    readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry> periodicGoods_;
    public bool PeriodicGoodsNullOrEmpty {
      get { return periodicGoods_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry> PeriodicGoodsList {
      get { return periodicGoods_; }
    }
    
    readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.ShopGoodCountEntry> countedGoods_;
    public bool CountedGoodsNullOrEmpty {
      get { return countedGoods_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.ShopGoodCountEntry> CountedGoodsList {
      get { return countedGoods_; }
    }
    /// <summary>
    /// The given lists are wrapped, not copied: ReadOnlyCollection is a view over the list, so
    /// later changes the caller makes to it show through this message. Null lists become the empty
    /// collections instead.
    /// </summary>
    public GlobalShopState(int _shopId, int _groupId, scg::IList<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry> _periodicGoods, scg::IList<global::Sh.ServerInteraction.ShopGoodCountEntry> _countedGoods) {
      shopId_ = _shopId;
      groupId_ = _groupId;
      periodicGoods_ = _periodicGoods == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry>(_periodicGoods);
      countedGoods_ = _countedGoods == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ShopGoodCountEntry>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.ShopGoodCountEntry>(_countedGoods);
    }
    
    /// <summary>
    /// Decodes fields until ReadTag reports no more. Each tag is the field number shifted left
    /// three bits, ORed with the wire type: field 3 length-delimited is 3&lt;&lt;3|2 = 26, and
    /// field 2 varint is 2&lt;&lt;3|0 = 16. Tag 0 is rejected, and an end-group tag ends this
    /// message early.
    /// </summary>
    public GlobalShopState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Fields this type doesn't know are handed to ParseUnknownField instead of failing the
            // parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          case 8:
            input.ReadInt32(out shopId_);
            break;
          case 16:
            input.ReadInt32(out groupId_);
            break;
          case 26:
            periodicGoods_ = input.ReadMessageArray<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry>(tag, global::Sh.ServerInteraction.PeriodicGoodCooldownEntry.DefaultInstance, extensionRegistry);
            break;
          case 34:
            countedGoods_ = input.ReadMessageArray<global::Sh.ServerInteraction.ShopGoodCountEntry>(tag, global::Sh.ServerInteraction.ShopGoodCountEntry.DefaultInstance, extensionRegistry);
            break;
        }
      }
      // This constructor never assigns the lists before the loop, so a stream lacking field 3 or 4
      // leaves them null until here; the empty collections are put in their place.
      if (periodicGoods_ == null) {
        periodicGoods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry>();
      }
      if (countedGoods_ == null) {
        countedGoods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ShopGoodCountEntry>();
      }
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GlobalShopState(input, extensionRegistry);
    }
    
    /// <summary>
    /// Ids are written even when zero, while each list is written only when it has entries, as one
    /// length-prefixed record per element under the same field number.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteInt32(1, ShopId);
      output.WriteInt32(2, GroupId);
      if (periodicGoods_ != null && periodicGoods_.Count > 0) {
        output.WriteMessageArray(3, periodicGoods_);
      }
      if (countedGoods_ != null && countedGoods_.Count > 0) {
        output.WriteMessageArray(4, countedGoods_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Mirrors WriteTo field by field, and an empty list adds nothing, just as WriteTo skips it.
    /// Example: ShopId 5, GroupId 0 and no lists gives 1+1 bytes for field 1 plus 1+1 for field 2,
    /// so 4 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      
      size += pb::CodedOutputStream.ComputeInt32Size(1, ShopId);
      size += pb::CodedOutputStream.ComputeInt32Size(2, GroupId);
      if (periodicGoods_ != null) {
        foreach (global::Sh.ServerInteraction.PeriodicGoodCooldownEntry element in periodicGoods_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      if (countedGoods_ != null) {
        foreach (global::Sh.ServerInteraction.ShopGoodCountEntry element in countedGoods_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      return size;
    }
    
    /// <summary>
    /// Returns a constant 0, which keeps equal instances hashing equally as Equals requires.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      GlobalShopState other = obj as GlobalShopState;
      if (other == null) return false;
      if (ShopId != other.ShopId) return false;
      if (GroupId != other.GroupId) return false;
      // Reference-equal collections skip the element loop; otherwise the counts must match and the
      // elements are compared pairwise in order.
      if (periodicGoods_ != other.periodicGoods_) {
        if(periodicGoods_.Count != other.periodicGoods_.Count) return false;
        for (int ix=0; ix < periodicGoods_.Count; ix++) {
          if(!periodicGoods_[ix].Equals(other.periodicGoods_[ix])) return false;
        }
      }
      if (countedGoods_ != other.countedGoods_) {
        if(countedGoods_.Count != other.countedGoods_.Count) return false;
        for (int ix=0; ix < countedGoods_.Count; ix++) {
          if(!countedGoods_[ix].Equals(other.countedGoods_[ix])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("shopId", true, ShopId, writer);
      PrintField("groupId", true, GroupId, writer);
      PrintField("periodicGoods", periodicGoods_, writer);
      PrintField("countedGoods", countedGoods_, writer);
    }
    
    /// <summary>
    /// Reading Shop.Descriptor makes the runtime run Shop's type initializer before this type is
    /// first used; the comparison's result itself is discarded.
    /// </summary>
    static GlobalShopState() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Shop.Descriptor, null);
    }
  }
    
  #endregion
  
}
