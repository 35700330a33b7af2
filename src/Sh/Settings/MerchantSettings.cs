/*
 * Protocol buffer lite message classes for merchant settings. MerchantSettings holds Merchant
 * messages. Category pairs a name with lists of simple, rotated and random goods;
 * RandomMerchantGood holds WeightedGood entries, and each WeightedGood wraps one
 * SimpleMerchantGood, the type that carries a single good id. Every class exposes only getters and
 * has a value constructor, a stream-parsing constructor, a DefaultInstance built in its static
 * constructor, and WriteTo/CalcSerializedSize pairs that use the field numbers the parser reads.
 * When parsing ends normally, absent list fields become empty read-only collections, so callers
 * can read Count without null checks.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MerchantSettings : pb::GeneratedMessageLite<MerchantSettings> {
    /// <summary>
    /// Built once by the static constructor with an empty merchant list; served by both
    /// DefaultInstance and DefaultInstanceForType.
    /// </summary>
    private static readonly MerchantSettings defaultInstance;

    /// <summary>
    /// A ReadOnlyCollection wraps the list it is given rather than copying it, so changes to a
    /// caller's original list show through here.
    /// </summary>
    private pbc::ReadOnlyCollection<global::Sh.Settings.Merchant> merchants_;

    #region Constructors

    /// <summary>
    /// A null list becomes the empty collection from ReadOnlyCollectionsCache.Get; any other list
    /// is wrapped as is.
    /// </summary>
    public MerchantSettings(scg::IList<global::Sh.Settings.Merchant> _merchants) {
      merchants_ = _merchants == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Merchant>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Merchant>(_merchants);
    }
    /// <summary>
    /// Reads tags until ReadTag reports no more input. Tag 0 throws an invalid-tag exception, and
    /// an end-group tag returns at once. Tag 18 is field 2 with wire type 2 (2 &lt;&lt; 3 | 2) and
    /// fills the merchant list; every other tag goes to ParseUnknownField, so unknown fields are
    /// passed over instead of failing the parse.
    /// </summary>
    public MerchantSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 18: {
            // This is an assignment, not an append: if field 2 appears again after other tags, the
            // later read replaces the earlier list.
            merchants_ = input.ReadMessageArray<global::Sh.Settings.Merchant>(tag, global::Sh.Settings.Merchant.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      // Input without field 2 leaves merchants_ null. Swapping in an empty collection lets
      // MerchantsNullOrEmpty, Equals and CalcSerializedSize read it like any other list.
      if (merchants_ == null) { merchants_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Merchant>(); }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Builds the default through the public constructor, so its list is the empty collection. The
    /// ReferenceEquals result is discarded: reading Proto.Merchant.Descriptor only makes the
    /// runtime initialize that type when this one is initialized.
    /// </summary>
    static MerchantSettings() {
      defaultInstance = new MerchantSettings(null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Merchant.Descriptor, null);
    }

    #endregion

    /// <summary>
    /// Returns a fresh instance parsed by the stream constructor, so any existing instance,
    /// DefaultInstance included, can produce newly parsed messages of this type.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new MerchantSettings(input, extensionRegistry);
    }

    public static MerchantSettings DefaultInstance {
      get { return defaultInstance; }
    }

    public override MerchantSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Fields
    
    /// <summary>
    /// Despite the name, this tests only Count and relies on the constructors having replaced a
    /// missing list with an empty one.
    /// </summary>
    public bool MerchantsNullOrEmpty {
      get { return merchants_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.Merchant> MerchantsList {
      get { return merchants_; }
    }
    #endregion
    #region Methods

    /// <summary>
    /// Field 2 is written only when at least one merchant exists, so an empty settings message
    /// serializes to zero bytes, which matches the 0 that CalcSerializedSize returns for it.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      if ((merchants_ != null) && (merchants_.Count > 0)) {
        output.WriteMessageArray<global::Sh.Settings.Merchant>(2, merchants_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Each element costs its tag, a length prefix and its body. For example, a merchant whose body
    /// is 3 bytes adds 1 (tag 18) + 1 (length) + 3 = 5 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int result = 0;
      if (merchants_ != null) {
        foreach (global::Sh.Settings.Merchant element in merchants_) {
          result += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return result;
    }

    /// <summary>
    /// A constant hash stays consistent with Equals, since equal messages always share the value 0.
    /// </summary>
    public override int GetHashCode() { return 0; }   
    /// <summary>
    /// Lists holding the same reference skip the loop. Otherwise the counts must match and elements
    /// are compared pairwise in order with their own Equals, so the same merchants in a different
    /// order are unequal.
    /// </summary>
    public override bool Equals(object obj) {
      MerchantSettings other = obj as MerchantSettings;
      if (other == null) return false;
      if (merchants_ != other.merchants_) {
        if (merchants_.Count != other.merchants_.Count) return false;
        for (int i = 0; i < merchants_.Count; i++) {
          if (!merchants_[i].Equals(other.merchants_[i])) return false;
        }
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("merchants", merchants_, writer);
    }
    #endregion
  }
}
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Category : pb::GeneratedMessageLite<Category> {
    private static readonly Category defaultInstance;

    /// <summary>
    /// Left null when field 1 is absent or a null name is passed in; unlike the three lists, it
    /// gets no empty default.
    /// </summary>
    private string categoryName_;
    private pbc::ReadOnlyCollection<global::Sh.Settings.SimpleMerchantGood> simpleGoods_;
    private pbc::ReadOnlyCollection<global::Sh.Settings.RotatedMerchantGood> rotatedGoods_;
    private pbc::ReadOnlyCollection<global::Sh.Settings.RandomMerchantGood> randomGoods_;

    #region Constructors
    /// <summary>
    /// Starts all three lists empty and leaves categoryName_ null.
    /// </summary>
    private Category() {
      simpleGoods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SimpleMerchantGood>();
      rotatedGoods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RotatedMerchantGood>();
      randomGoods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RandomMerchantGood>();
    }
    /// <summary>
    /// Each null list argument becomes an empty collection and each non-null list is wrapped
    /// without copying; a null name is stored as null.
    /// </summary>
    public Category(string _categoryName, scg::IList<global::Sh.Settings.SimpleMerchantGood> _simpleGoods, scg::IList<global::Sh.Settings.RotatedMerchantGood> _rotatedGoods, scg::IList<global::Sh.Settings.RandomMerchantGood> _randomGoods) {
      categoryName_ = _categoryName;
      simpleGoods_ = _simpleGoods == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SimpleMerchantGood>() : new pbc::ReadOnlyCollection<global::Sh.Settings.SimpleMerchantGood>(_simpleGoods);
      rotatedGoods_ = _rotatedGoods == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RotatedMerchantGood>() : new pbc::ReadOnlyCollection<global::Sh.Settings.RotatedMerchantGood>(_rotatedGoods);
      randomGoods_ = _randomGoods == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RandomMerchantGood>() : new pbc::ReadOnlyCollection<global::Sh.Settings.RandomMerchantGood>(_randomGoods);
    }
    /// <summary>
    /// Tags are field number &lt;&lt; 3 | wire type 2: tag 10 is the name (field 1), 18 the simple
    /// goods (field 2), 26 the rotated goods (field 3) and 34 the random goods (field 4). They may
    /// arrive in any order, and every other nonzero tag except end-group goes to ParseUnknownField.
    /// </summary>
    public Category(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // If field 1 appears more than once, each read overwrites the name, so the last one is
            // kept.
            input.ReadString(out categoryName_);
            break;
          }
          case 18: {
            // Like every list case here, this assigns rather than appends, so a later run of the
            // same tag replaces the earlier goods.
            simpleGoods_ = input.ReadMessageArray<global::Sh.Settings.SimpleMerchantGood>(tag, global::Sh.Settings.SimpleMerchantGood.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            rotatedGoods_ = input.ReadMessageArray<global::Sh.Settings.RotatedMerchantGood>(tag, global::Sh.Settings.RotatedMerchantGood.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            randomGoods_ = input.ReadMessageArray<global::Sh.Settings.RandomMerchantGood>(tag, global::Sh.Settings.RandomMerchantGood.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      // Lists never seen in the input are given empty collections so the *NullOrEmpty properties
      // and Equals can read Count; the name gets no such default.
      if (simpleGoods_ == null) { simpleGoods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SimpleMerchantGood>(); }
      if (rotatedGoods_ == null) { rotatedGoods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RotatedMerchantGood>(); }
      if (randomGoods_ == null) { randomGoods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RandomMerchantGood>(); }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Same pattern as MerchantSettings: the default has a null name and three empty lists, and the
    /// descriptor read makes Proto.Merchant initialize too.
    /// </summary>
    static Category() {
      defaultInstance = new Category(null, null, null, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Merchant.Descriptor, null);
    }

    #endregion

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Category(input, extensionRegistry);
    }

    public static Category DefaultInstance {
      get { return defaultInstance; }
    }

    public override Category DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Fields
    public string CategoryName {
      get { return categoryName_; }
    }

    public bool SimpleGoodsNullOrEmpty {
      get { return simpleGoods_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.SimpleMerchantGood> SimpleGoodsList {
      get { return simpleGoods_; }
    }

    public bool RotatedGoodsNullOrEmpty {
      get { return rotatedGoods_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.RotatedMerchantGood> RotatedGoodsList {
      get { return rotatedGoods_; }
    }

    public bool RandomGoodsNullOrEmpty {
      get { return randomGoods_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.RandomMerchantGood> RandomGoodsList {
      get { return randomGoods_; }
    }
    #endregion
    #region Methods

    /// <summary>
    /// The name is always written as field 1; each list is written only when non-empty, in field
    /// order 2, 3, 4. CalcSerializedSize counts the same fields, and an empty list adds nothing
    /// there.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteString(1, categoryName_);
      if ((simpleGoods_ != null) && (simpleGoods_.Count > 0)) {
        output.WriteMessageArray<global::Sh.Settings.SimpleMerchantGood>(2, simpleGoods_);
      }
      if ((rotatedGoods_ != null) && (rotatedGoods_.Count > 0)) {
        output.WriteMessageArray<global::Sh.Settings.RotatedMerchantGood>(3, rotatedGoods_);
      }
      if ((randomGoods_ != null) && (randomGoods_.Count > 0)) {
        output.WriteMessageArray<global::Sh.Settings.RandomMerchantGood>(4, randomGoods_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Example: the name "ab" plus one SimpleMerchantGood with goodId 7. The name costs 1 tag + 1
    /// length + 2 = 4 bytes. The good's body is 2 bytes, wrapped as 1 tag + 1 length + 2 = 4. The
    /// total is 8.
    /// </summary>
    private int CalcSerializedSize() {
      int result = 0;
      result += pb::CodedOutputStream.ComputeStringSize(1, categoryName_);
      if (simpleGoods_ != null) {
        foreach (global::Sh.Settings.SimpleMerchantGood element in simpleGoods_) {
          result += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (rotatedGoods_ != null) {
        foreach (global::Sh.Settings.RotatedMerchantGood element in rotatedGoods_) {
          result += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      if (randomGoods_ != null) {
        foreach (global::Sh.Settings.RandomMerchantGood element in randomGoods_) {
          result += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      return result;
    }

    public override int GetHashCode() { return 0; }   
    public override bool Equals(object obj) {
      Category other = obj as Category;
      if (other == null) return false;
      // String != compares by value and accepts null on either side, so two unnamed categories
      // pass this check.
      if (categoryName_ != other.categoryName_) return false;
      // Each of the three lists follows the same rule: the same reference, or the same length with
      // elements equal pairwise in order.
      if (simpleGoods_ != other.simpleGoods_) {
        if (simpleGoods_.Count != other.simpleGoods_.Count) return false;
        for (int i = 0; i < simpleGoods_.Count; i++) {
          if (!simpleGoods_[i].Equals(other.simpleGoods_[i])) return false;
        }
      }
      if (rotatedGoods_ != other.rotatedGoods_) {
        if (rotatedGoods_.Count != other.rotatedGoods_.Count) return false;
        for (int i = 0; i < rotatedGoods_.Count; i++) {
          if (!rotatedGoods_[i].Equals(other.rotatedGoods_[i])) return false;
        }
      }
      if (randomGoods_ != other.randomGoods_) {
        if (randomGoods_.Count != other.randomGoods_.Count) return false;
        for (int i = 0; i < randomGoods_.Count; i++) {
          if (!randomGoods_[i].Equals(other.randomGoods_[i])) return false;
        }
      }
      return true;
    }
    /// <summary>
    /// Prints the name and then the three lists, in field order.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("categoryName", true, categoryName_, writer);
      PrintField("simpleGoods", simpleGoods_, writer);
      PrintField("rotatedGoods", rotatedGoods_, writer);
      PrintField("randomGoods", randomGoods_, writer);
    }
    #endregion
  }
}
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SimpleMerchantGood : pb::GeneratedMessageLite<SimpleMerchantGood> {
    private static readonly SimpleMerchantGood defaultInstance;

    /// <summary>
    /// The good's id: 0 in the default instance and in any parsed message that lacks field 1.
    /// </summary>
    private int goodId_;

    #region Constructors
    private SimpleMerchantGood() {
    }
    public SimpleMerchantGood(int _goodId) {
      goodId_ = _goodId;
    }
    /// <summary>
    /// Only tag 8 (field 1, varint) is read. No defaulting step follows the loop because an int
    /// field that is never read just stays 0.
    /// </summary>
    public SimpleMerchantGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Read as a signed 32-bit varint; a repeated field 1 overwrites the earlier value.
            input.ReadInt32(out goodId_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }
    static SimpleMerchantGood() {
      defaultInstance = new SimpleMerchantGood(0);
      object.ReferenceEquals(global::Sh.Settings.Proto.Merchant.Descriptor, null);
    }

    #endregion

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SimpleMerchantGood(input, extensionRegistry);
    }

    public static SimpleMerchantGood DefaultInstance {
      get { return defaultInstance; }
    }

    public override SimpleMerchantGood DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Fields
    public int GoodId {
      get { return goodId_; }
    }
    #endregion
    #region Methods

    /// <summary>
    /// Field 1 is written even when goodId_ is 0, and CalcSerializedSize counts it as well, so even
    /// the default instance measures 2 bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteInt32(1, goodId_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// The size is a tag byte plus the varint. goodId 5 gives 1 + 1 = 2 and goodId 300 gives 1 + 2
    /// = 3. A negative id such as -1 is sign-extended to a 10-byte varint, giving 11.
    /// </summary>
    private int CalcSerializedSize() {
      int result = 0;
      result += pb::CodedOutputStream.ComputeInt32Size(1, goodId_);
      return result;
    }

    public override int GetHashCode() { return 0; }   
    /// <summary>
    /// Two goods are equal exactly when their ids match.
    /// </summary>
    public override bool Equals(object obj) {
      SimpleMerchantGood other = obj as SimpleMerchantGood;
      if (other == null) return false;
      if (goodId_ != other.goodId_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("goodId", true, goodId_, writer);
    }
    #endregion
  }
}
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RotatedMerchantGood : pb::GeneratedMessageLite<RotatedMerchantGood> {
    private static readonly RotatedMerchantGood defaultInstance;

    /// <summary>
    /// A repeated list of good ids that keeps their order and allows duplicates.
    /// </summary>
    private pbc::ReadOnlyCollection<int> goodIds_;

    #region Constructors

    /// <summary>
    /// A null list becomes the cached empty collection; any other list is wrapped without copying.
    /// </summary>
    public RotatedMerchantGood(scg::IList<int> _goodIds) {
      goodIds_ = _goodIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new pbc::ReadOnlyCollection<int>(_goodIds);
    }
    /// <summary>
    /// Field 1 is accepted both as tag 8 (varint) and as tag 10 (a packed, length-delimited run),
    /// so ids parse from either encoding.
    /// </summary>
    public RotatedMerchantGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8:
          case 10: {
            // Assigning rather than appending means a later run of field 1 replaces the ids read
            // earlier.
            goodIds_ = input.ReadInt32Array(tag);
            break;
          }
        }
      }

      // Without field 1 the list would stay null; an empty collection keeps GoodIdsNullOrEmpty and
      // CalcSerializedSize working.
      if (goodIds_ == null) { goodIds_ = pb::ReadOnlyCollectionsCache.Get<int>(); }
      input.CheckLastTagZero();
    }
    static RotatedMerchantGood() {
      defaultInstance = new RotatedMerchantGood(null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Merchant.Descriptor, null);
    }

    #endregion

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RotatedMerchantGood(input, extensionRegistry);
    }

    public static RotatedMerchantGood DefaultInstance {
      get { return defaultInstance; }
    }

    public override RotatedMerchantGood DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Fields
    public bool GoodIdsNullOrEmpty {
      get { return goodIds_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<int> GoodIdsList {
      get { return goodIds_; }
    }
    #endregion
    #region Methods

    /// <summary>
    /// Field 1 is written through WriteInt32Array, and only when at least one id exists.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      if ((goodIds_ != null) && (goodIds_.Count > 0)) {
        output.WriteInt32Array(1, goodIds_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Each id is sized as an individually tagged value: its varint plus one tag byte for field 1.
    /// For example, ids {5, 300} give a dataSize of 1 + 2 = 3, plus Count 2, for 5 bytes in total;
    /// an empty list gives 0.
    /// </summary>
    private int CalcSerializedSize() {
      int result = 0;
      {
        int dataSize = 0;
        // There is no null check here; this relies on every constructor having assigned goodIds_.
        foreach (int element in GoodIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        result += dataSize;
        result += goodIds_.Count;
      }
      return result;
    }

    public override int GetHashCode() { return 0; }   
    public override bool Equals(object obj) {
      RotatedMerchantGood other = obj as RotatedMerchantGood;
      if (other == null) return false;
      // Ids are compared as plain ints, position by position, after the counts match.
      if (goodIds_ != other.goodIds_) {
        if (goodIds_.Count != other.goodIds_.Count) return false;
        for (int i = 0; i < goodIds_.Count; i++) {
          if (goodIds_[i] != other.goodIds_[i]) return false;
        }
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("goodIds", goodIds_, writer);
    }
    #endregion
  }
}
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RandomMerchantGood : pb::GeneratedMessageLite<RandomMerchantGood> {
    private static readonly RandomMerchantGood defaultInstance;

    /// <summary>
    /// The weighted candidates, parsed from and written to field 2 only.
    /// </summary>
    private pbc::ReadOnlyCollection<global::Sh.Settings.WeightedGood> goods_;

    #region Constructors

    /// <summary>
    /// A null list becomes the cached empty collection; any other list is wrapped without copying.
    /// </summary>
    public RandomMerchantGood(scg::IList<global::Sh.Settings.WeightedGood> _goods) {
      goods_ = _goods == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.WeightedGood>() : new pbc::ReadOnlyCollection<global::Sh.Settings.WeightedGood>(_goods);
    }
    /// <summary>
    /// Only tag 18 (field 2, length-delimited) carries goods. Tag 0 throws, an end-group tag
    /// returns, and everything else goes to ParseUnknownField.
    /// </summary>
    public RandomMerchantGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 18: {
            goods_ = input.ReadMessageArray<global::Sh.Settings.WeightedGood>(tag, global::Sh.Settings.WeightedGood.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      // Input with no field 2 leaves goods_ empty rather than null, so GoodsNullOrEmpty reports
      // true.
      if (goods_ == null) { goods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.WeightedGood>(); }
      input.CheckLastTagZero();
    }
    static RandomMerchantGood() {
      defaultInstance = new RandomMerchantGood(null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Merchant.Descriptor, null);
    }

    #endregion

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RandomMerchantGood(input, extensionRegistry);
    }

    public static RandomMerchantGood DefaultInstance {
      get { return defaultInstance; }
    }

    public override RandomMerchantGood DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Fields
    public bool GoodsNullOrEmpty {
      get { return goods_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.WeightedGood> GoodsList {
      get { return goods_; }
    }
    #endregion
    #region Methods

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      if ((goods_ != null) && (goods_.Count > 0)) {
        output.WriteMessageArray<global::Sh.Settings.WeightedGood>(2, goods_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Example: one WeightedGood wrapping goodId 5 has a 4-byte body (see WeightedGood's size), so
    /// it adds 1 (tag 18) + 1 (length) + 4 = 6 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int result = 0;
      if (goods_ != null) {
        foreach (global::Sh.Settings.WeightedGood element in goods_) {
          result += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return result;
    }

    public override int GetHashCode() { return 0; }   
    /// <summary>
    /// Equal when the lists share a reference, or when they have the same length and their
    /// WeightedGood elements are pairwise equal in order.
    /// </summary>
    public override bool Equals(object obj) {
      RandomMerchantGood other = obj as RandomMerchantGood;
      if (other == null) return false;
      if (goods_ != other.goods_) {
        if (goods_.Count != other.goods_.Count) return false;
        for (int i = 0; i < goods_.Count; i++) {
          if (!goods_[i].Equals(other.goods_[i])) return false;
        }
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("goods", goods_, writer);
    }
    #endregion
  }
}
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class WeightedGood : pb::GeneratedMessageLite<WeightedGood> {
    private static readonly WeightedGood defaultInstance;

    /// <summary>
    /// The wrapped good. Unlike the list fields it stays null when absent, including in the default
    /// instance.
    /// </summary>
    private global::Sh.Settings.SimpleMerchantGood good_;

    #region Constructors
    private WeightedGood() {
    }
    public WeightedGood(global::Sh.Settings.SimpleMerchantGood _good) {
      good_ = _good;
    }
    /// <summary>
    /// Tag 10 (field 1, length-delimited) parses one SimpleMerchantGood; if that tag is missing,
    /// good_ stays null and Good returns null.
    /// </summary>
    public WeightedGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // A repeated field 1 replaces the good parsed before it.
            good_ = input.ReadMessage<global::Sh.Settings.SimpleMerchantGood>(global::Sh.Settings.SimpleMerchantGood.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }
    static WeightedGood() {
      // The default instance carries no good, so its Good property returns null.
      defaultInstance = new WeightedGood((global::Sh.Settings.SimpleMerchantGood)null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Merchant.Descriptor, null);
    }

    #endregion

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new WeightedGood(input, extensionRegistry);
    }

    public static WeightedGood DefaultInstance {
      get { return defaultInstance; }
    }

    public override WeightedGood DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Fields
    public global::Sh.Settings.SimpleMerchantGood Good {
      get { return good_; }
    }
    #endregion
    #region Methods

    /// <summary>
    /// Field 1 is written only when a good is set, which matches CalcSerializedSize returning 0 for
    /// an instance without one.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      if (good_ != null) {
        output.WriteMessage(1, good_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Example: a good with goodId 5 has a 2-byte body, so this returns 1 (tag 10) + 1 (length) + 2
    /// = 4; with no good it returns 0.
    /// </summary>
    private int CalcSerializedSize() {
      int result = 0;
      if (good_ != null) {
        result += pb::CodedOutputStream.ComputeMessageSize(1, good_);
      }
      return result;
    }

    public override int GetHashCode() { return 0; }   
    public override bool Equals(object obj) {
      WeightedGood other = obj as WeightedGood;
      if (other == null) return false;
      // The result is false when only this side lacks a good. It is also false when this side has
      // one that SimpleMerchantGood.Equals rejects, which includes a null good on the other side,
      // since that Equals returns false for null. Two instances without goods are equal.
      if(good_ == null && other.good_ != null || good_ != null && !good_.Equals(other.good_)) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("good", true, good_, writer);
    }
    #endregion
  }
}
