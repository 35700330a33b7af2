/*
 * Defines two read-only protocol buffer lite messages for merchant data. MerchantState holds an
 * optional MerchantEntry in field 1 and a resummon flag in field 2. MerchantEntry holds two ints
 * and three repeated lists. Each type is built either from values or by a parsing constructor that
 * reads tags until the stream ends or an end-group tag appears, and passes unknown tags to
 * ParseUnknownField. WriteTo, CalcSerializedSize, Equals and PrintTo visit the same fields, so any
 * change to a field has to be made in all four.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MerchantState : pb::GeneratedMessageLite<MerchantState> {
    /// <summary>
    /// Has no merchant and a false flag, so HasMerchant is false on the default instance.
    /// </summary>
    private static readonly MerchantState defaultInstance = new MerchantState(false, null);

    private MerchantState() {}

    public MerchantState(bool _canBeResummoned, MerchantEntry _merchant) {
      merchant_ = _merchant;
      canBeResummoned_ = _canBeResummoned;
    }
    
    /// <summary>
    /// A tag is the field number shifted left three bits plus the wire type: 10 is field 1
    /// length-delimited and 16 is field 2 varint. A zero tag throws. A field missing from the
    /// stream keeps its default, null or false.
    /// </summary>
    public MerchantState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // Returns at an end-group tag instead of handing it to ParseUnknownField.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // A repeated field 1 replaces the merchant read earlier rather than merging with it.
            merchant_ = input.ReadMessage(global::Sh.ServerInteraction.MerchantEntry.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            input.ReadBool(out canBeResummoned_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Reading Proto.Merchant.Descriptor triggers that class's static initialization before this
    /// type is first used; the comparison result is discarded.
    /// </summary>
    static MerchantState() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Merchant.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new MerchantState(input, extensionRegistry);
    }

    public static MerchantState DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override MerchantState DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool HasMerchant {
      get { return merchant_ != null; }
    }
    private readonly MerchantEntry merchant_;
    public MerchantEntry Merchant {
      get { return merchant_; }
    }
    
    private readonly bool canBeResummoned_;
    public bool CanBeResummoned {
      get { return canBeResummoned_; }
    }
    
    /// <summary>
    /// Field 1 is written only when a merchant is set, but the flag is written even when false,
    /// matching CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (merchant_ != null) {
        output.WriteMessage(1, merchant_);
      }
      output.WriteBool(2, canBeResummoned_);
    }
    

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      if (merchant_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, merchant_);
      }
      // A bool in field 2 costs one tag byte plus one value byte, so a state with no merchant
      // sizes to 2.
      size += pb::CodedOutputStream.ComputeBoolSize(2, canBeResummoned_);
      return size;
    }
    

    /// <summary>
    /// Returns 0 for every instance, which keeps equal instances hashing equally.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      MerchantState other = obj as MerchantState;
      if (other == null) return false;
      // The same reference, including both null, passes. A null merchant on this side against a
      // non-null one fails. A non-null merchant defers to MerchantEntry.Equals, which returns
      // false for null.
      if (merchant_ != other.merchant_ &&
          (merchant_ == null || !merchant_.Equals(other.merchant_))) return false;
      if (canBeResummoned_ != other.canBeResummoned_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("merchant", merchant_ != null, merchant_, writer);
      PrintField("canBeResummoned", true, canBeResummoned_, writer);
    }
    
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MerchantEntry : pb::GeneratedMessageLite<MerchantEntry> {
    /// <summary>
    /// The default entry has both ids at 0 and every list empty.
    /// </summary>
    private static readonly MerchantEntry defaultInstance = new MerchantEntry(0, 0, null, null, null);

    private MerchantEntry() {}

    /// <summary>
    /// A null list becomes the shared empty collection. A non-null list is wrapped rather than
    /// copied, so the caller's list stays the backing store.
    /// </summary>
    public MerchantEntry(int _merchantId, int _endTime, scg::IList<PeriodicGoodCooldownEntry> _periodicGoods, scg::IList<ShopGoodCountEntry> _countedGoods, scg::IList<int> _simpleShopGoodIds) {
      merchantId_ = _merchantId;
      endTime_ = _endTime;
      periodicGoods_ = _periodicGoods == null ? pb::ReadOnlyCollectionsCache.Get<PeriodicGoodCooldownEntry>() : new pbc::ReadOnlyCollection<PeriodicGoodCooldownEntry>(_periodicGoods);
      countedGoods_ = _countedGoods == null ? pb::ReadOnlyCollectionsCache.Get<ShopGoodCountEntry>() : new pbc::ReadOnlyCollection<ShopGoodCountEntry>(_countedGoods);
      simpleShopGoodIds_ = _simpleShopGoodIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new pbc::ReadOnlyCollection<int>(_simpleShopGoodIds);
    }
    
    /// <summary>
    /// Tags are 8 and 16 for the two varint ints, 26 and 34 for the two message lists, and 40 or 42
    /// for field 5.
    /// </summary>
    public MerchantEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out merchantId_);
            break;
          }
          case 16: {
            input.ReadInt32(out endTime_);
            break;
          }
          case 26: {
            periodicGoods_ = input.ReadMessageArray<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry>(tag, global::Sh.ServerInteraction.PeriodicGoodCooldownEntry.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            countedGoods_ = input.ReadMessageArray<global::Sh.ServerInteraction.ShopGoodCountEntry>(tag, global::Sh.ServerInteraction.ShopGoodCountEntry.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 40 carries one varint per element and tag 42 carries packed values in one
          // length-delimited block; ReadInt32Array is given the tag for both.
          case 40:
          case 42: {
            simpleShopGoodIds_ = input.ReadInt32Array(tag);
            break;
          }
        }
      }
      // Has an effect only if a read call stored null, since the field initializers already set
      // the empty collection.
      if (periodicGoods_ == null) {
      	periodicGoods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry>();
      }
      if (countedGoods_ == null) {
      	countedGoods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ShopGoodCountEntry>();
      }
      if (simpleShopGoodIds_ == null) {
      	simpleShopGoodIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }
    
    static MerchantEntry() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Merchant.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new MerchantEntry(input, extensionRegistry);
    }

    public static MerchantEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override MerchantEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int merchantId_;
    public int MerchantId {
      get { return merchantId_; }
    }
    
    private readonly int endTime_;
    public int EndTime {
      get { return endTime_; }
    }
    
    /// <summary>
    /// Field initializers run before every constructor body, so this list starts as the shared
    /// empty collection in all three constructors.
    /// </summary>
    private readonly pbc::ReadOnlyCollection<PeriodicGoodCooldownEntry> periodicGoods_ = pb::ReadOnlyCollectionsCache.Get<PeriodicGoodCooldownEntry>();
    /// <summary>
    /// Checks only Count and relies on the list never being null.
    /// </summary>
    public bool PeriodicGoodsNullOrEmpty {
      get { return periodicGoods_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<PeriodicGoodCooldownEntry> PeriodicGoodsList {
      get { return periodicGoods_; }
    }
    
    private readonly pbc::ReadOnlyCollection<ShopGoodCountEntry> countedGoods_ = pb::ReadOnlyCollectionsCache.Get<ShopGoodCountEntry>();
    public bool CountedGoodsNullOrEmpty {
      get { return countedGoods_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<ShopGoodCountEntry> CountedGoodsList {
      get { return countedGoods_; }
    }
    
    private readonly pbc::ReadOnlyCollection<int> simpleShopGoodIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
    public bool SimpleShopGoodIdsNullOrEmpty {
      get { return simpleShopGoodIds_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<int> SimpleShopGoodIdsList {
      get { return simpleShopGoodIds_; }
    }
    
    /// <summary>
    /// Both ints are written even at 0. Empty lists write nothing, and the sizing loops add 0 for
    /// them too.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, merchantId_);
      output.WriteInt32(2, endTime_);
      if (periodicGoods_ != null && periodicGoods_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry>(3, periodicGoods_);
      }
      if (countedGoods_ != null && countedGoods_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.ShopGoodCountEntry>(4, countedGoods_);
      }
      if (simpleShopGoodIds_ != null && simpleShopGoodIds_.Count > 0) {
        output.WriteInt32Array(5, simpleShopGoodIds_);
      }
    }
    

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      {
        // Counted even at 0: a zero id costs one tag byte plus one value byte.
        size += pb::CodedOutputStream.ComputeInt32Size(1, merchantId_);
      }
      {
        size += pb::CodedOutputStream.ComputeInt32Size(2, endTime_);
      }
      // Each element costs its tag, its length prefix and its body, so the list's total is the sum
      // over elements.
      if (periodicGoods_ != null) {
        foreach (PeriodicGoodCooldownEntry element in periodicGoods_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      if (countedGoods_ != null) {
        foreach (ShopGoodCountEntry element in countedGoods_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      {
        // Sizes field 5 as one single-byte tag per element plus each value's varint. For ids [1,
        // 300]: varints 1 + 2 = 3, plus 2 tags, gives 5 bytes. A negative id costs ten varint
        // bytes.
        int dataSize = 0;
        foreach (int element in SimpleShopGoodIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += simpleShopGoodIds_.Count;
      }
      return size;
    }
    

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      MerchantEntry other = obj as MerchantEntry;
      if (other == null) return false;
      if (merchantId_ != other.merchantId_) return false;
      if (endTime_ != other.endTime_) return false;
      // Identical references, such as two shared empty collections, skip the loop. Otherwise order
      // matters, so the same items in another order are unequal.
      if(periodicGoods_ != other.periodicGoods_) {
        if(periodicGoods_.Count != other.periodicGoods_.Count) return false;
        for(int ix=0; ix < periodicGoods_.Count; ix++)
          if(!periodicGoods_[ix].Equals(other.periodicGoods_[ix])) return false;
      }
      if(countedGoods_ != other.countedGoods_) {
        if(countedGoods_.Count != other.countedGoods_.Count) return false;
        for(int ix=0; ix < countedGoods_.Count; ix++)
          if(!countedGoods_[ix].Equals(other.countedGoods_[ix])) return false;
      }
      if(simpleShopGoodIds_ != other.simpleShopGoodIds_) {
        if(simpleShopGoodIds_.Count != other.simpleShopGoodIds_.Count) return false;
        for(int ix=0; ix < simpleShopGoodIds_.Count; ix++)
          if(simpleShopGoodIds_[ix] != other.simpleShopGoodIds_[ix]) return false;
      }
      return true;
    }
    /// <summary>
    /// List fields use the PrintField overload without a presence flag, while both ints always
    /// print.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("merchantId", true, merchantId_, writer);
      PrintField("endTime", true, endTime_, writer);
      PrintField("periodicGoods", periodicGoods_, writer);
      PrintField("countedGoods", countedGoods_, writer);
      PrintField("simpleShopGoodIds", simpleShopGoodIds_, writer);
    }
    
  }

  #endregion
  
}

#endregion Designer generated code
