/*
 * An immutable protocol buffer message with two repeated message fields: field 1 holds shop goods
 * and field 2 holds category descriptions. An instance comes from the list constructor or from the
 * stream constructor. The stream constructor reads tagged fields until the input ends or an
 * end-group tag appears. Serialization writes only non-empty lists, in field-number order. The
 * size is recomputed on every request rather than stored.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Shop : pb::GeneratedMessageLite<Shop> {
    private static readonly Shop defaultInstance;
    
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.ShopGood> goods_;
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.CategoryDescription> categories_;

    /// <summary>
    /// The lists are wrapped, not copied, by ReadOnlyCollection, so later changes to a caller's
    /// list show through this message. A null argument falls back to the collection from
    /// ReadOnlyCollectionsCache.
    /// </summary>
    public Shop(scg::IList<global::Sh.Settings.ShopGood> _goods, scg::IList<global::Sh.Settings.CategoryDescription> _categories) {
      goods_ = _goods == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ShopGood>() : new pbc::ReadOnlyCollection<global::Sh.Settings.ShopGood>(_goods);
      categories_ = _categories == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CategoryDescription>() : new pbc::ReadOnlyCollection<global::Sh.Settings.CategoryDescription>(_categories);
    }

    public Shop(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Each tag packs the field number and wire type as (field << 3) | type: 10 is field 1 with
      // length-delimited type 2, and 18 is field 2 with the same type.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // A tag of zero can never encode a real field, so it is rejected as corrupt input.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes a message that was embedded as a group, so parsing stops
            // here and leaves the rest of the stream to the caller.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();            
              return;
            }
            // Fields with other numbers are handed to the base class instead of failing the parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            goods_ = input.ReadMessageArray<global::Sh.Settings.ShopGood>(tag, global::Sh.Settings.ShopGood.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            categories_ = input.ReadMessageArray<global::Sh.Settings.CategoryDescription>(tag, global::Sh.Settings.CategoryDescription.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // These fallbacks run only when input ended normally and one field never appeared, so the
      // accessors below can read Count.
      if (goods_ == null) {
        goods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ShopGood>();
      }
      if (categories_ == null) {
        categories_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CategoryDescription>();
      }
      input.CheckLastTagZero();
    }

    static Shop() {
      defaultInstance = new Shop((scg::IList<global::Sh.Settings.ShopGood>)null, (scg::IList<global::Sh.Settings.CategoryDescription>)null);
      // The comparison result is discarded; the expression only touches the Descriptor property so
      // that its class is initialized along with Shop.
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Shop(input, extensionRegistry);
    }
    public static Shop DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override Shop DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    public bool GoodsNullOrEmpty {
      get { return goods_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.ShopGood> GoodsList { 
      get { return goods_; }
    }
    public bool CategoriesNullOrEmpty {
      get { return categories_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.CategoryDescription> CategoriesList { 
      get { return categories_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Empty lists write nothing, so an empty message serializes to zero bytes.
      if (goods_ != null && goods_.Count > 0) {
        output.WriteMessageArray(1, goods_);
      }
      if (categories_ != null && categories_.Count > 0) {
        output.WriteMessageArray(2, categories_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Each element costs its tag, a length varint and its own bytes; a 5-byte good adds 1 + 1 + 5
    /// = 7.
    /// </summary>
    private int CalcSerializedSize() {
        int size = 0;
        if (goods_ != null) {
          foreach (global::Sh.Settings.ShopGood element in goods_) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
        }
        if (categories_ != null) {
          foreach (global::Sh.Settings.CategoryDescription element in categories_) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, element);
          }
        }
        return size;
    }

    /// <summary>
    /// A constant hash agrees with Equals because equal messages always share it.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      Shop other = obj as Shop;
      if (other == null) {
        return false;
      }
      // Identical references skip the loop; otherwise the counts must match and elements are
      // compared in order, so a reordered list is unequal.
      if (goods_ != other.goods_) {
        if (goods_.Count != other.goods_.Count) return false;
        for (int ix = 0; ix < goods_.Count; ix++) {
          if (!goods_[ix].Equals(other.goods_[ix])) {
            return false;
          }
        }
      }
      if (categories_ != other.categories_) {
        if (categories_.Count != other.categories_.Count) return false;
        for (int ix = 0; ix < categories_.Count; ix++) {
          if (!categories_[ix].Equals(other.categories_[ix])) {
            return false;
          }
        }
      }
      return true;
    }
    
    /// <summary>
    /// Each list is printed under its proto field name.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField<global::Sh.Settings.ShopGood>("goods", goods_, writer);
      PrintField<global::Sh.Settings.CategoryDescription>("categories", categories_, writer);
    }
  }
  
}
