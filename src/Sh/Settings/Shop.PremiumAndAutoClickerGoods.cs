/*
 * Holds three read-only protocol-buffer lite messages for shop goods: a premium good with two
 * duration prices, an auto-clicker price entry, and an auto-clicker good holding a list of those
 * entries. Each message is built either from explicit field values or by reading a coded input
 * stream tag by tag, and its readonly fields never change after that. WriteTo and
 * CalcSerializedSize test the same fields in the same order, so the computed size matches the
 * bytes written. PremiumGood and AutoClickerGood each declare an extension field number and a
 * static Ext handle typed on ShopGood.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PremiumGood : pb::GeneratedMessageLite<PremiumGood> {
    private PremiumGood() { }
    /// <summary>
    /// The default instance has zero and null fields; its HasLargePremium is false.
    /// </summary>
    private static readonly PremiumGood defaultInstance = new PremiumGood(0, null, null, null);

    static PremiumGood() {
      // Reading the Descriptor property forces the Shop descriptor class's static initializer to
      // run before this type is used; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }

    /// <summary>
    /// Stores the given references as they are; nested messages and strings may be null.
    /// </summary>
    public PremiumGood(int _premiumId, global::Sh.Settings.DurationPrice _smallPremium, global::Sh.Settings.DurationPrice _largePremium, string _nameLid) { premiumId_ = _premiumId; smallPremium_ = _smallPremium; largePremium_ = _largePremium; nameLid_ = _nameLid; }

    /// <summary>
    /// Parses a new PremiumGood from the stream, so an existing instance such as DefaultInstance
    /// can produce parsed instances of its own type.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new PremiumGood(input, extensionRegistry); }

    public static PremiumGood DefaultInstance { get { return defaultInstance; } }

    public override PremiumGood DefaultInstanceForType { get { return DefaultInstance; } }

    /// <summary>
    /// Field number under which this message appears as an extension of ShopGood.
    /// </summary>
    public const int ExtFieldNumber = 112;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.ShopGood, global::Sh.Settings.PremiumGood> Ext;

    /// <summary>
    /// Each tag packs the field number and wire type as (field &lt;&lt; 3) | type. For example, 18
    /// is field 2 with type 2 (length-delimited), and 58 is field 7 with type 2. Fields 4 to 6 have
    /// no case here, so the default branch handles them.
    /// </summary>
    public PremiumGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // A zero tag cannot encode any field, so the input is rejected.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message early when it is embedded as a group; other
            // unrecognised tags are passed to ParseUnknownField.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out premiumId_);
            break;
          }
          case 18: {
            // The default instance serves as the prototype for parsing the nested DurationPrice.
            smallPremium_ = input.ReadMessage<global::Sh.Settings.DurationPrice>(global::Sh.Settings.DurationPrice.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            largePremium_ = input.ReadMessage<global::Sh.Settings.DurationPrice>(global::Sh.Settings.DurationPrice.DefaultInstance, extensionRegistry);
            break;
          }
          case 58: {
            input.ReadString(out nameLid_);
            break;
          }
        }
      }
      
      // Also runs when the stream simply runs out of tags, not only at an end-group tag.
      input.CheckLastTagZero();
    }
    
    private readonly int premiumId_;
    public int PremiumId {
      get { return premiumId_; }
    }
    
    private readonly global::Sh.Settings.DurationPrice smallPremium_;
    public global::Sh.Settings.DurationPrice SmallPremium {
      get { return smallPremium_; }
    }
    
    private readonly global::Sh.Settings.DurationPrice largePremium_;
    /// <summary>
    /// Only the large premium reports presence; the small premium is printed and compared without
    /// one.
    /// </summary>
    public bool HasLargePremium {
      get { return largePremium_ != null; }
    }
    public global::Sh.Settings.DurationPrice LargePremium {
      get { return largePremium_; }
    }
    
    private readonly string nameLid_;
    public string NameLid {
      get { return nameLid_; }
    }
    
    /// <summary>
    /// Fields are written in ascending field-number order 1, 2, 3, 7. Null nested messages are
    /// skipped, but the int and the string are always written, even when they hold zero or empty
    /// values.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, premiumId_);
      if (smallPremium_ != null) {
        output.WriteMessage(2, smallPremium_);
      }
      if (largePremium_ != null) {
        output.WriteMessage(3, largePremium_);
      }
      output.WriteString(7, nameLid_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }  
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      // The int field is counted on every call, even when zero, which matches WriteTo.
      size += pb::CodedOutputStream.ComputeInt32Size(1, premiumId_);
      if (smallPremium_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, smallPremium_);
      }
      if (largePremium_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, largePremium_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(7, nameLid_);
      return size;
    }
    public override int GetHashCode() {
      // Every instance hashes to 0, so instances that Equals reports as equal always share a hash.
      return 0;
    }
    
    public override bool Equals(object obj) {
      PremiumGood other = obj as PremiumGood;
      if (other == null) return false;
      if (premiumId_ != other.premiumId_) return false;
      // Nested messages match when both are null, or when this side is non-null and its Equals
      // accepts the other side. For example, two goods with null small premiums pass this check.
      if ((smallPremium_ == null && other.smallPremium_ != null) || (smallPremium_ != null && !smallPremium_.Equals(other.smallPremium_))) return false;
      if ((largePremium_ == null && other.largePremium_ != null) || (largePremium_ != null && !largePremium_.Equals(other.largePremium_))) return false;
      // String != compares contents, not references.
      if (nameLid_ != other.nameLid_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("premiumId", true, premiumId_, writer);
      PrintField("smallPremium", true, smallPremium_, writer);
      // largePremium is printed only when present; the other fields are printed unconditionally.
      PrintField("largePremium", largePremium_ != null, largePremium_, writer);
      PrintField("nameLid", true, nameLid_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AutoClickerPrice : pb::GeneratedMessageLite<AutoClickerPrice> {
    private AutoClickerPrice() { }
    /// <summary>
    /// The default instance has zero seconds, a null price and null strings.
    /// </summary>
    private static readonly AutoClickerPrice defaultInstance = new AutoClickerPrice(0, null, null, null);

    static AutoClickerPrice() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }

    /// <summary>
    /// Stores the arguments directly; the price and both strings may be null.
    /// </summary>
    public AutoClickerPrice(int _workingSeconds, global::Sh.Settings.Resources _price, string _purchaseLid, string _extendLid) { workingSeconds_ = _workingSeconds; price_ = _price; purchaseLid_ = _purchaseLid; extendLid_ = _extendLid; }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new AutoClickerPrice(input, extensionRegistry); }

    public static AutoClickerPrice DefaultInstance { get { return defaultInstance; } }

    public override AutoClickerPrice DefaultInstanceForType { get { return DefaultInstance; } }

    /// <summary>
    /// Tags 8, 18, 26 and 34 are fields 1 to 4. Field 1 is a varint, and the others are
    /// length-delimited: a nested Resources message, then two strings.
    /// </summary>
    public AutoClickerPrice(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out workingSeconds_);
            break;
          }
          case 18: {
            // Resources.DefaultInstance is the prototype used to parse the nested price.
            price_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            input.ReadString(out purchaseLid_);
            break;
          }
          case 34: {
            input.ReadString(out extendLid_);
            break;
          }
        }
      }
      
      // Reached when the input has no more tags.
      input.CheckLastTagZero();
    }
    
    private readonly int workingSeconds_;
    public int WorkingSeconds {
      get { return workingSeconds_; }
    }
    
    private readonly global::Sh.Settings.Resources price_;
    public global::Sh.Settings.Resources Price {
      get { return price_; }
    }
    
    private readonly string purchaseLid_;
    public string PurchaseLid {
      get { return purchaseLid_; }
    }
    
    private readonly string extendLid_;
    public string ExtendLid {
      get { return extendLid_; }
    }
    
    /// <summary>
    /// Writes fields 1 to 4 in order, leaving out only a null price.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, workingSeconds_);
      if (price_ != null) {
        output.WriteMessage(2, price_);
      }
      output.WriteString(3, purchaseLid_);
      output.WriteString(4, extendLid_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }  
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, workingSeconds_);
      if (price_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, price_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(3, purchaseLid_);
      size += pb::CodedOutputStream.ComputeStringSize(4, extendLid_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      AutoClickerPrice other = obj as AutoClickerPrice;
      if (other == null) return false;
      if (workingSeconds_ != other.workingSeconds_) return false;
      // Null-aware comparison of the nested price: both null counts as equal.
      if ((price_ == null && other.price_ != null) || (price_ != null && !price_.Equals(other.price_))) return false;
      if (purchaseLid_ != other.purchaseLid_) return false;
      if (extendLid_ != other.extendLid_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("workingSeconds", true, workingSeconds_, writer);
      // price is printed even when null, unlike largePremium in PremiumGood.
      PrintField("price", true, price_, writer);
      PrintField("purchaseLid", true, purchaseLid_, writer);
      PrintField("extendLid", true, extendLid_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AutoClickerGood : pb::GeneratedMessageLite<AutoClickerGood> {
    /// <summary>
    /// Even the private constructor gives prices_ a collection, so no constructor leaves it null.
    /// </summary>
    private AutoClickerGood() { prices_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AutoClickerPrice>(); }
    private static readonly AutoClickerGood defaultInstance = new AutoClickerGood(0, null, null, null);

    static AutoClickerGood() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }

    /// <summary>
    /// A non-null list is wrapped in a ReadOnlyCollection, not copied, so later changes to the
    /// caller's list show through PricesList. A null list becomes the cached empty collection.
    /// </summary>
    public AutoClickerGood(int _autoClickerId, string _purchaseHeaderLid, string _purchaseDescriptionLid, scg::IList<global::Sh.Settings.AutoClickerPrice> _prices) { autoClickerId_ = _autoClickerId; prices_ = _prices == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AutoClickerPrice>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.AutoClickerPrice>(_prices); purchaseHeaderLid_ = _purchaseHeaderLid; purchaseDescriptionLid_ = _purchaseDescriptionLid; }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new AutoClickerGood(input, extensionRegistry); }

    public static AutoClickerGood DefaultInstance { get { return defaultInstance; } }

    public override AutoClickerGood DefaultInstanceForType { get { return DefaultInstance; } }

    /// <summary>
    /// Field number under which this message appears as an extension of ShopGood.
    /// </summary>
    public const int ExtFieldNumber = 113;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.ShopGood, global::Sh.Settings.AutoClickerGood> Ext;

    public AutoClickerGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out autoClickerId_);
            break;
          }
          case 18: {
            // Tag 18 (field 2, length-delimited) holds one repeated price entry. ReadMessageArray
            // receives the tag so it can read the entries for that field.
            prices_ = input.ReadMessageArray<global::Sh.Settings.AutoClickerPrice>(tag, global::Sh.Settings.AutoClickerPrice.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            input.ReadString(out purchaseHeaderLid_);
            break;
          }
          case 34: {
            input.ReadString(out purchaseDescriptionLid_);
            break;
          }
        }
      }
      
      // Without any field-2 tag in the input, prices_ would still be null here. The cached empty
      // collection keeps PricesNullOrEmpty, Equals and WriteTo working on a non-null list.
      if (prices_ == null) {
        prices_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AutoClickerPrice>();
      }
      input.CheckLastTagZero();
    }
    
    private readonly int autoClickerId_;
    public int AutoClickerId {
      get { return autoClickerId_; }
    }
    
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.AutoClickerPrice> prices_;
    /// <summary>
    /// Only Count is checked; every constructor guarantees prices_ is non-null.
    /// </summary>
    public bool PricesNullOrEmpty {
      get { return prices_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.AutoClickerPrice> PricesList {
      get { return prices_; }
    }
    
    private readonly string purchaseHeaderLid_;
    public string PurchaseHeaderLid {
      get { return purchaseHeaderLid_; }
    }
    
    private readonly string purchaseDescriptionLid_;
    public string PurchaseDescriptionLid {
      get { return purchaseDescriptionLid_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, autoClickerId_);
      // An empty list writes nothing, which matches CalcSerializedSize adding zero for it.
      if (prices_ != null && prices_.Count > 0) {
        output.WriteMessageArray(2, prices_);
      }
      output.WriteString(3, purchaseHeaderLid_);
      output.WriteString(4, purchaseDescriptionLid_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }  
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, autoClickerId_);
      if (prices_ != null) {
        // Each element adds its own field-2 tag, length prefix and body. A list of three prices
        // therefore adds three separate message sizes, because the entries are not packed.
        foreach (global::Sh.Settings.AutoClickerPrice element in prices_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      size += pb::CodedOutputStream.ComputeStringSize(3, purchaseHeaderLid_);
      size += pb::CodedOutputStream.ComputeStringSize(4, purchaseDescriptionLid_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      AutoClickerGood other = obj as AutoClickerGood;
      if (other == null) return false;
      if (autoClickerId_ != other.autoClickerId_) return false;
      // A shared collection reference skips the element loop. Otherwise the counts must match, and
      // the elements are compared pairwise in order, so the same prices in a different order
      // compare unequal.
      if (prices_ != other.prices_) {
        if(prices_.Count != other.prices_.Count) return false;
        for(int ix=0; ix < prices_.Count; ix++) {
          if(!prices_[ix].Equals(other.prices_[ix])) return false;
        }
      }
      if (purchaseHeaderLid_ != other.purchaseHeaderLid_) return false;
      if (purchaseDescriptionLid_ != other.purchaseDescriptionLid_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("autoClickerId", true, autoClickerId_, writer);
      // The repeated field is printed through the generic list overload, not with a presence flag.
      PrintField<global::Sh.Settings.AutoClickerPrice>("prices", prices_, writer);
      PrintField("purchaseHeaderLid", true, purchaseHeaderLid_, writer);
      PrintField("purchaseDescriptionLid", true, purchaseDescriptionLid_, writer);
    }
  }
  
  #endregion
  
}
