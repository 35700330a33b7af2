/*
 * Defines immutable protocol-buffer lite messages that form a tree. The root holds a list of named
 * categories of ShopGood and a list of ReplaceableGoods entries. Each ReplaceableGoods entry holds
 * three ints and named categories of equipment goods, each with an id, a price and restrictions.
 * Each message is built either from values or by parsing a coded input stream in its stream
 * constructor; after that its readonly fields never change. WriteTo emits fields under the same
 * numbers the parser's tag cases decode, and SerializedSize recomputes the byte count on every
 * read. Each type keeps a static default instance, which nested parsing passes to ReadMessage or
 * ReadMessageArray.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;


namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// Root message with no scalar fields, only repeated fields 1 and 4. When both lists are empty,
  /// CalcSerializedSize returns 0 and WriteTo writes nothing.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneyShop : GeneratedMessageLite<TourneyShop> {
    private TourneyShop() { }
    /// <summary>
    /// ReadOnlyCollection wraps the caller's list rather than copying it, so later changes to that
    /// list show through this message. A null argument is replaced by the collection from
    /// ReadOnlyCollectionsCache.Get, so the fields are not left null.
    /// </summary>
    public TourneyShop(
        IList<global::Sh.Settings.TourneyShop.Types.TourneyShopGoodCategory> _categories,
        IList<global::Sh.Settings.TourneyShop.Types.ReplaceableGoods> _replaceableGoods) {
      categories_ = _categories == null ? ReadOnlyCollectionsCache.Get<global::Sh.Settings.TourneyShop.Types.TourneyShopGoodCategory>() : new ReadOnlyCollection<global::Sh.Settings.TourneyShop.Types.TourneyShopGoodCategory>(_categories);
      replaceableGoods_ = _replaceableGoods == null ? ReadOnlyCollectionsCache.Get<global::Sh.Settings.TourneyShop.Types.ReplaceableGoods>() : new ReadOnlyCollection<global::Sh.Settings.TourneyShop.Types.ReplaceableGoods>(_replaceableGoods);
    }
    /// <summary>
    /// Reads tags until ReadTag returns false. Each tag packs (field number &lt;&lt; 3) | wire
    /// type, so 10 is field 1 and 34 is field 4, both length-delimited (wire type 2).
    /// </summary>
    public TourneyShop(
        ICodedInputStream input,
        ExtensionRegistry extensionRegistry) {
      uint rawTag;
      while (input.ReadTag(out rawTag)) {
        switch (rawTag) {
          case 0: {
            // Tag 0 cannot encode any field number, so the input is rejected with an exception
            // instead of being skipped.
            throw InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag finishes this message at once, returning before the
            // null-to-collection substitution after the loop runs.
            if (WireFormat.IsEndGroupTag(rawTag)) {
              input.CheckLastTagZero();
              return;
            }
            // Field numbers with no case of their own go to ParseUnknownField instead of failing
            // here.
            ParseUnknownField(input, extensionRegistry, rawTag);
            break;
          }
          case 10: {
              // Assignment means that each time tag 10 appears, the field is replaced by the
              // collection ReadMessageArray returns. The element type's DefaultInstance is passed
              // along for building the elements.
              categories_ = input.ReadMessageArray<global::Sh.Settings.TourneyShop.Types.TourneyShopGoodCategory>(rawTag, global::Sh.Settings.TourneyShop.Types.TourneyShopGoodCategory.DefaultInstance, extensionRegistry);
              break;
          }
          case 34: {
              replaceableGoods_ = input.ReadMessageArray<global::Sh.Settings.TourneyShop.Types.ReplaceableGoods>(rawTag, global::Sh.Settings.TourneyShop.Types.ReplaceableGoods.DefaultInstance, extensionRegistry);
              break;
          }
        }
      }

      // When the loop never met the field's tag, it is still null here. Substituting the cached
      // collection lets CategoriesNullOrEmpty read Count without a null check.
      if (categories_ == null) {
        categories_ = ReadOnlyCollectionsCache.Get<global::Sh.Settings.TourneyShop.Types.TourneyShopGoodCategory>();
      }
      if (replaceableGoods_ == null) {
        replaceableGoods_ = ReadOnlyCollectionsCache.Get<global::Sh.Settings.TourneyShop.Types.ReplaceableGoods>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Builds the default instance from nulls, so both lists come from
    /// ReadOnlyCollectionsCache.Get. The ReferenceEquals result is discarded; evaluating
    /// TourneySettings.Descriptor runs that class's static initialization if it has not yet run.
    /// </summary>
    static TourneyShop() {
      defaultInstance = new TourneyShop(null, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.TourneySettings.Descriptor, null);
    }

    /// <summary>
    /// Ignores the instance it is called on and parses a fresh message, so any instance, typically
    /// DefaultInstance, can act as the factory.
    /// </summary>
    public override global::Google.ProtocolBuffers.IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
      return new TourneyShop(input, extensionRegistry);
    }

    private readonly static TourneyShop defaultInstance;
    private readonly ReadOnlyCollection<global::Sh.Settings.TourneyShop.Types.TourneyShopGoodCategory> categories_;
    public static TourneyShop DefaultInstance {
      get { return defaultInstance; }
    }

    public override TourneyShop DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Tests only Count, relying on the constructors having replaced a null list.
    /// </summary>
    public bool CategoriesNullOrEmpty {
      get { return categories_.Count == 0; }
    }
    public ReadOnlyCollection<global::Sh.Settings.TourneyShop.Types.TourneyShopGoodCategory> CategoriesList {
      get { return categories_; }
    }
    
    private readonly ReadOnlyCollection<global::Sh.Settings.TourneyShop.Types.ReplaceableGoods> replaceableGoods_;
    
    public bool ReplaceableGoodsNullOrEmpty {
      get { return replaceableGoods_.Count == 0; }
    }
    public ReadOnlyCollection<global::Sh.Settings.TourneyShop.Types.ReplaceableGoods> ReplaceableGoodsList {
      get { return replaceableGoods_; }
    }

    /// <summary>
    /// The size computed first is discarded. Lists are written only when they have elements, so an
    /// empty list and an absent one give the same bytes. Field 1 is written before field 4, in
    /// number order.
    /// </summary>
    public override void WriteTo(ICodedOutputStream output) {
      CalcSerializedSize();
      if (categories_ != null && categories_.Count > 0) {
        output.WriteMessageArray(1, categories_);
      }
      if (replaceableGoods_ != null && replaceableGoods_.Count > 0) {
        output.WriteMessageArray(4, replaceableGoods_);
      }
    }
    /// <summary>
    /// Not cached: each read walks both lists and asks every element for its own size.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Each element adds tag, length prefix and body. For example, a category with a 20-byte body
    /// under field 1 adds 1 tag byte, 1 length byte and 20 bytes, which is 22.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (categories_ != null) {
        foreach (global::Sh.Settings.TourneyShop.Types.TourneyShopGoodCategory element in categories_) {
          size += CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (replaceableGoods_ != null) {
        foreach (global::Sh.Settings.TourneyShop.Types.ReplaceableGoods element in replaceableGoods_) {
          size += CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      return size;
    }
    /// <summary>
    /// Every instance hashes to 0, which always agrees with Equals whatever the field values.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// When both fields reference the same collection object, the element loop is skipped.
    /// Otherwise the counts and then the elements must match position by position, so lists [a, b]
    /// and [b, a] compare unequal.
    /// </summary>
    public override bool Equals(object obj) {
      TourneyShop other = obj as TourneyShop;
      if (other == null)
        return false;
      if (categories_ != other.categories_) {
        if (categories_.Count != other.categories_.Count)
          return false;
        for (int ix = 0; ix < categories_.Count; ix++) {
          if (!categories_[ix].Equals(other.categories_[ix]))
            return false;
        }
      }
      if (replaceableGoods_ != other.replaceableGoods_) {
        if (replaceableGoods_.Count != other.replaceableGoods_.Count)
          return false;
        for (int ix = 0; ix < replaceableGoods_.Count; ix++) {
          if (!replaceableGoods_[ix].Equals(other.replaceableGoods_[ix]))
            return false;
        }
      }
      return true;
    }

    public override void PrintTo(StringBuilder writer) {
      PrintField("categories", categories_, writer);
      PrintField("replaceableGoods", replaceableGoods_, writer);
    }
    #region Nested types
    /// <summary>
    /// Holds the nested messages. The root refers to TourneyShopGoodCategory and ReplaceableGoods;
    /// ReplaceableGoods refers to ReplaceableGoodsCategory, which refers to
    /// GeneratedEquipmentGoodData.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types { 
    /// <summary>
    /// Leaf of the ReplaceableGoods branch: an int id (field 1), a Resources price (field 2) and
    /// repeated Restriction entries (field 4).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class GeneratedEquipmentGoodData : GeneratedMessageLite<GeneratedEquipmentGoodData> {
      private GeneratedEquipmentGoodData() { visibilityRestrictions_ = ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>(); }
      /// <summary>
      /// _price may be null. It then takes no part in WriteTo or CalcSerializedSize, and Equals
      /// treats two null prices as equal.
      /// </summary>
      public GeneratedEquipmentGoodData(
          int _id,
          global::Sh.Settings.Resources _price,
          IList<global::Sh.Settings.Restriction> _visibilityRestrictions) {
        id_ = _id;
        price_ = _price;
        visibilityRestrictions_ = _visibilityRestrictions == null ? ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>() : new ReadOnlyCollection<global::Sh.Settings.Restriction>(_visibilityRestrictions);
      }
      /// <summary>
      /// Tag 8 is field 1 as a varint; 18 and 34 are fields 2 and 4, length-delimited. A second
      /// price tag replaces the first price, because the field is assigned, not merged.
      /// </summary>
      public GeneratedEquipmentGoodData(
          ICodedInputStream input,
          ExtensionRegistry extensionRegistry) {
        uint rawTag;
        while (input.ReadTag(out rawTag)) {
          switch (rawTag) {
            case 0: {
              throw InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (WireFormat.IsEndGroupTag(rawTag)) {
                input.CheckLastTagZero();
                return;
              }
              ParseUnknownField(input, extensionRegistry, rawTag);
              break;
            }
            case 8: {
                // The out argument writes straight into the readonly field, which C# allows only
                // inside a constructor.
                input.ReadInt32(out id_);
                break;
            }
            case 18: {
                price_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
                break;
            }
            case 34: {
              visibilityRestrictions_ = input.ReadMessageArray<global::Sh.Settings.Restriction>(rawTag, global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Only the list gets a fallback; a price absent from the input stays null.
        if (visibilityRestrictions_ == null) {
          visibilityRestrictions_ = ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
        }
        input.CheckLastTagZero();
      }
      
      static GeneratedEquipmentGoodData() {
        // Default: id 0, no price, and restrictions from ReadOnlyCollectionsCache.Get.
        defaultInstance = new GeneratedEquipmentGoodData(0, null, null);
        object.ReferenceEquals(global::Sh.Settings.Proto.TourneySettings.Descriptor, null);
      }

      public override global::Google.ProtocolBuffers.IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
        return new GeneratedEquipmentGoodData(input, extensionRegistry);
      }

      private readonly static GeneratedEquipmentGoodData defaultInstance;
      
      private readonly int id_;
      public static GeneratedEquipmentGoodData DefaultInstance {
        get { return defaultInstance; }
      }

      public override GeneratedEquipmentGoodData DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      public int Id {
        get { return id_; }
      }
      
      private readonly global::Sh.Settings.Resources price_;
      
      public global::Sh.Settings.Resources Price {
        get { return price_; }
      }
      
      private readonly ReadOnlyCollection<global::Sh.Settings.Restriction> visibilityRestrictions_;
      
      public bool VisibilityRestrictionsNullOrEmpty {
        get { return visibilityRestrictions_.Count == 0; }
      }
      public ReadOnlyCollection<global::Sh.Settings.Restriction> VisibilityRestrictionsList {
        get { return visibilityRestrictions_; }
      }
      

      /// <summary>
      /// id is written even when 0, so every instance takes at least two bytes. The price is
      /// written only when set, and the restrictions only when there are any.
      /// </summary>
      public override void WriteTo(ICodedOutputStream output) {
        CalcSerializedSize();
        output.WriteInt32(1, id_);
 
        if (price_ != null) {
          output.WriteMessage(2, price_);
        }
        if (visibilityRestrictions_ != null && visibilityRestrictions_.Count > 0) {
          output.WriteMessageArray(4, visibilityRestrictions_);
        }
      }
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      /// <summary>
      /// For example, with id 5, no price and no restrictions, the size is 2: one byte for tag 8
      /// and one for the varint 5.
      /// </summary>
      private int CalcSerializedSize() {
        int size = 0;
        {
          size += CodedOutputStream.ComputeInt32Size(1, id_);
        }
        
        if (price_ != null) {
          size += CodedOutputStream.ComputeMessageSize(2, price_);
        }
        if (visibilityRestrictions_ != null) {
          foreach (global::Sh.Settings.Restriction element in visibilityRestrictions_) {
            size += CodedOutputStream.ComputeMessageSize(4, element);
          }
        }
        return size;
      }
      public override int GetHashCode() {
        return 0;
      }
      /// <summary>
      /// Returns at the first mismatch. Price: two nulls are equal, a null here against a set price
      /// differs, and a set price defers to Resources.Equals, which receives the other price even
      /// when it is null.
      /// </summary>
      public override bool Equals(object obj) {
        GeneratedEquipmentGoodData other = obj as GeneratedEquipmentGoodData;
        if (other == null)
          return false;
        if (id_ != other.id_) return false;
        if (price_ == null && other.price_ != null || price_ != null && !price_.Equals(other.price_)) return false;
        if (visibilityRestrictions_ != other.visibilityRestrictions_) {
          if (visibilityRestrictions_.Count != other.visibilityRestrictions_.Count)
            return false;
          for (int ix = 0; ix < visibilityRestrictions_.Count; ix++) {
            if (!visibilityRestrictions_[ix].Equals(other.visibilityRestrictions_[ix]))
              return false;
          }
        }
        return true;
      }
      
      public override void PrintTo(StringBuilder writer) {
        PrintField("id", true, id_, writer); 
        PrintField("price", true, price_, writer);
        PrintField("visibilityRestrictions", visibilityRestrictions_, writer);
      }
    }

    /// <summary>
    /// A named group of equipment goods: a string name under field 1 and repeated
    /// GeneratedEquipmentGoodData under field 2.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ReplaceableGoodsCategory : GeneratedMessageLite<ReplaceableGoodsCategory> {
      private ReplaceableGoodsCategory() { shopGoods_ = ReadOnlyCollectionsCache.Get<global::Sh.Settings.TourneyShop.Types.GeneratedEquipmentGoodData>(); }
      public ReplaceableGoodsCategory(
          string _categoryName,
          IList<global::Sh.Settings.TourneyShop.Types.GeneratedEquipmentGoodData> _shopGoods) {
        categoryName_ = _categoryName;
        shopGoods_ = _shopGoods == null ? ReadOnlyCollectionsCache.Get<global::Sh.Settings.TourneyShop.Types.GeneratedEquipmentGoodData>() : new ReadOnlyCollection<global::Sh.Settings.TourneyShop.Types.GeneratedEquipmentGoodData>(_shopGoods);
      }
      /// <summary>
      /// Tag 10 is field 1 (the string) and 18 is field 2 (the goods list), both length-delimited.
      /// </summary>
      public ReplaceableGoodsCategory(
          ICodedInputStream input,
          ExtensionRegistry extensionRegistry) {
        uint rawTag;
        while (input.ReadTag(out rawTag)) {
          switch (rawTag) {
            case 0: {
              throw InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (WireFormat.IsEndGroupTag(rawTag)) {
                input.CheckLastTagZero();
                return;
              }
              ParseUnknownField(input, extensionRegistry, rawTag);
              break;
            }
            case 10: {
                // A name absent from the input stays null; unlike the list, it gets no substitute
                // after the loop.
                input.ReadString(out categoryName_);
                break;
            }
            case 18: {
              shopGoods_ = input.ReadMessageArray<global::Sh.Settings.TourneyShop.Types.GeneratedEquipmentGoodData>(rawTag, global::Sh.Settings.TourneyShop.Types.GeneratedEquipmentGoodData.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        if (shopGoods_ == null) {
          shopGoods_ = ReadOnlyCollectionsCache.Get<global::Sh.Settings.TourneyShop.Types.GeneratedEquipmentGoodData>();
        }
        input.CheckLastTagZero();
      }
      
      static ReplaceableGoodsCategory() {
        // Default: null name and goods from ReadOnlyCollectionsCache.Get.
        defaultInstance = new ReplaceableGoodsCategory(null, null);
        object.ReferenceEquals(global::Sh.Settings.Proto.TourneySettings.Descriptor, null);
      }

      public override global::Google.ProtocolBuffers.IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
        return new ReplaceableGoodsCategory(input, extensionRegistry);
      }

      private readonly static ReplaceableGoodsCategory defaultInstance;
      
      private readonly string categoryName_;
      public static ReplaceableGoodsCategory DefaultInstance {
        get { return defaultInstance; }
      }

      public override ReplaceableGoodsCategory DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      public string CategoryName {
        get { return categoryName_; }
      }
      
      private readonly ReadOnlyCollection<global::Sh.Settings.TourneyShop.Types.GeneratedEquipmentGoodData> shopGoods_;
      
      public bool ShopGoodsNullOrEmpty {
        get { return shopGoods_.Count == 0; }
      }
      public ReadOnlyCollection<global::Sh.Settings.TourneyShop.Types.GeneratedEquipmentGoodData> ShopGoodsList {
        get { return shopGoods_; }
      }
      

      /// <summary>
      /// The name is written without a check, whereas the list is skipped when it has no elements.
      /// </summary>
      public override void WriteTo(ICodedOutputStream output) {
        CalcSerializedSize();
        output.WriteString(1, categoryName_);
        if (shopGoods_ != null && shopGoods_.Count > 0) {
          output.WriteMessageArray(2, shopGoods_);
        }
      }
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      /// <summary>
      /// For example, with the name "ab" and no goods, the size is 4: one tag byte, one length byte
      /// and two bytes of text.
      /// </summary>
      private int CalcSerializedSize() {
        int size = 0;
        {
          size += CodedOutputStream.ComputeStringSize(1, categoryName_);
        }
        
        if (shopGoods_ != null) {
          foreach (global::Sh.Settings.TourneyShop.Types.GeneratedEquipmentGoodData element in shopGoods_) {
            size += CodedOutputStream.ComputeMessageSize(2, element);
          }
        }
        return size;
      }
      public override int GetHashCode() {
        return 0;
      }
      public override bool Equals(object obj) {
        ReplaceableGoodsCategory other = obj as ReplaceableGoodsCategory;
        if (other == null)
          return false;
        // String != compares text, so distinct string objects with the same contents match; null
        // matches only null.
        if (categoryName_ != other.categoryName_) return false;
        if (shopGoods_ != other.shopGoods_) {
          if (shopGoods_.Count != other.shopGoods_.Count)
            return false;
          for (int ix = 0; ix < shopGoods_.Count; ix++) {
            if (!shopGoods_[ix].Equals(other.shopGoods_[ix]))
              return false;
          }
        }
        return true;
      }
      
      public override void PrintTo(StringBuilder writer) {
        PrintField("categoryName", true, categoryName_, writer); 
        PrintField("shopGoods", shopGoods_, writer);
      }
    }

    /// <summary>
    /// Three ints under fields 1, 4 and 5 around a repeated ReplaceableGoodsCategory list under
    /// field 3.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ReplaceableGoods : GeneratedMessageLite<ReplaceableGoods> {
      private ReplaceableGoods() { categories_ = ReadOnlyCollectionsCache.Get<global::Sh.Settings.TourneyShop.Types.ReplaceableGoodsCategory>(); }
      /// <summary>
      /// The parameter order differs from the wire order: the list comes last here but is field 3
      /// when serialized.
      /// </summary>
      public ReplaceableGoods(
          int _throneRoomGrade,
          int _refreshGoodsPrice,
          int _refreshLockSeconds,
          IList<global::Sh.Settings.TourneyShop.Types.ReplaceableGoodsCategory> _categories) {
        throneRoomGrade_ = _throneRoomGrade;
        categories_ = _categories == null ? ReadOnlyCollectionsCache.Get<global::Sh.Settings.TourneyShop.Types.ReplaceableGoodsCategory>() : new ReadOnlyCollection<global::Sh.Settings.TourneyShop.Types.ReplaceableGoodsCategory>(_categories);
        refreshGoodsPrice_ = _refreshGoodsPrice;
        refreshLockSeconds_ = _refreshLockSeconds;
      }
      /// <summary>
      /// Tags 8, 32 and 40 are fields 1, 4 and 5 as varints; 26 is field 3, length-delimited.
      /// </summary>
      public ReplaceableGoods(
          ICodedInputStream input,
          ExtensionRegistry extensionRegistry) {
        uint rawTag;
        while (input.ReadTag(out rawTag)) {
          switch (rawTag) {
            case 0: {
              throw InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (WireFormat.IsEndGroupTag(rawTag)) {
                input.CheckLastTagZero();
                return;
              }
              ParseUnknownField(input, extensionRegistry, rawTag);
              break;
            }
            case 8: {
                input.ReadInt32(out throneRoomGrade_);
                break;
            }
            case 26: {
              // A later occurrence of tag 26 replaces the categories read so far rather than
              // adding to them.
              categories_ = input.ReadMessageArray<global::Sh.Settings.TourneyShop.Types.ReplaceableGoodsCategory>(rawTag, global::Sh.Settings.TourneyShop.Types.ReplaceableGoodsCategory.DefaultInstance, extensionRegistry);
              break;
            }
            case 32: {
                input.ReadInt32(out refreshGoodsPrice_);
                break;
            }
            case 40: {
                input.ReadInt32(out refreshLockSeconds_);
                break;
            }
          }
        }

        if (categories_ == null) {
          categories_ = ReadOnlyCollectionsCache.Get<global::Sh.Settings.TourneyShop.Types.ReplaceableGoodsCategory>();
        }
        input.CheckLastTagZero();
      }
      
      static ReplaceableGoods() {
        // Default: all three ints 0 and categories from ReadOnlyCollectionsCache.Get.
        defaultInstance = new ReplaceableGoods(0, 0, 0, null);
        object.ReferenceEquals(global::Sh.Settings.Proto.TourneySettings.Descriptor, null);
      }

      public override global::Google.ProtocolBuffers.IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
        return new ReplaceableGoods(input, extensionRegistry);
      }

      private readonly static ReplaceableGoods defaultInstance;
      
      private readonly int throneRoomGrade_;
      public static ReplaceableGoods DefaultInstance {
        get { return defaultInstance; }
      }

      public override ReplaceableGoods DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      public int ThroneRoomGrade {
        get { return throneRoomGrade_; }
      }
      
      private readonly ReadOnlyCollection<global::Sh.Settings.TourneyShop.Types.ReplaceableGoodsCategory> categories_;
      
      public bool CategoriesNullOrEmpty {
        get { return categories_.Count == 0; }
      }
      public ReadOnlyCollection<global::Sh.Settings.TourneyShop.Types.ReplaceableGoodsCategory> CategoriesList {
        get { return categories_; }
      }
      
      
      private readonly int refreshGoodsPrice_;
      public int RefreshGoodsPrice {
        get { return refreshGoodsPrice_; }
      }
      
      private readonly int refreshLockSeconds_;
      public int RefreshLockSeconds {
        get { return refreshLockSeconds_; }
      }
      

      /// <summary>
      /// Fields go out in order 1, 3, 4, 5, matching CalcSerializedSize. The three ints are written
      /// even when zero; categories are written only when present.
      /// </summary>
      public override void WriteTo(ICodedOutputStream output) {
        CalcSerializedSize();
        output.WriteInt32(1, throneRoomGrade_);
        if (categories_ != null && categories_.Count > 0) {
          output.WriteMessageArray(3, categories_);
        }
        output.WriteInt32(4, refreshGoodsPrice_);
        output.WriteInt32(5, refreshLockSeconds_);
      }
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      /// <summary>
      /// For example, grade 3, no categories, refresh price 50 and lock seconds 600 give 2 + 2 + 3
      /// = 7 bytes, because 600 exceeds 127 and needs two varint bytes.
      /// </summary>
      private int CalcSerializedSize() {
        int size = 0;
        {
          size += CodedOutputStream.ComputeInt32Size(1, throneRoomGrade_);
        }
        
        if (categories_ != null) {
          foreach (global::Sh.Settings.TourneyShop.Types.ReplaceableGoodsCategory element in categories_) {
            size += CodedOutputStream.ComputeMessageSize(3, element);
          }
        }
        size += CodedOutputStream.ComputeInt32Size(4, refreshGoodsPrice_);
        size += CodedOutputStream.ComputeInt32Size(5, refreshLockSeconds_);
        return size;
      }
      public override int GetHashCode() {
        return 0;
      }
      /// <summary>
      /// Checks fields in the same order as WriteTo and returns at the first mismatch; categories
      /// are compared element by element in order.
      /// </summary>
      public override bool Equals(object obj) {
        ReplaceableGoods other = obj as ReplaceableGoods;
        if (other == null)
          return false;
        if (throneRoomGrade_ != other.throneRoomGrade_) return false;
        if (categories_ != other.categories_) {
          if (categories_.Count != other.categories_.Count)
            return false;
          for (int ix = 0; ix < categories_.Count; ix++) {
            if (!categories_[ix].Equals(other.categories_[ix]))
              return false;
          }
        }
        if (refreshGoodsPrice_ != other.refreshGoodsPrice_) return false;
        if (refreshLockSeconds_ != other.refreshLockSeconds_) return false;
        return true;
      }
      
      public override void PrintTo(StringBuilder writer) {
        PrintField("throneRoomGrade", true, throneRoomGrade_, writer); 
        PrintField("categories", categories_, writer);
        PrintField("refreshGoodsPrice", true, refreshGoodsPrice_, writer); 
        PrintField("refreshLockSeconds", true, refreshLockSeconds_, writer);
      }
    }

    /// <summary>
    /// A named group of ShopGood entries on the root's field-1 branch: the name under field 1 and
    /// the goods under field 2, the same layout as ReplaceableGoodsCategory with a different
    /// element type.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class TourneyShopGoodCategory : GeneratedMessageLite<TourneyShopGoodCategory> {
      private TourneyShopGoodCategory() { goods_ = ReadOnlyCollectionsCache.Get<global::Sh.Settings.ShopGood>(); }
      public TourneyShopGoodCategory(
          string _categoryName,
          IList<global::Sh.Settings.ShopGood> _goods) {
        categoryName_ = _categoryName;
        goods_ = _goods == null ? ReadOnlyCollectionsCache.Get<global::Sh.Settings.ShopGood>() : new ReadOnlyCollection<global::Sh.Settings.ShopGood>(_goods);
      }
      /// <summary>
      /// Tag 10 is the name and 18 the goods list, both length-delimited; unknown tags go to
      /// ParseUnknownField.
      /// </summary>
      public TourneyShopGoodCategory(
          ICodedInputStream input,
          ExtensionRegistry extensionRegistry) {
        uint rawTag;
        while (input.ReadTag(out rawTag)) {
          switch (rawTag) {
            case 0: {
              throw InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (WireFormat.IsEndGroupTag(rawTag)) {
                input.CheckLastTagZero();
                return;
              }
              ParseUnknownField(input, extensionRegistry, rawTag);
              break;
            }
            case 10: {
                input.ReadString(out categoryName_);
                break;
            }
            case 18: {
              // Each occurrence of tag 18 replaces goods_ with the returned collection.
              goods_ = input.ReadMessageArray<global::Sh.Settings.ShopGood>(rawTag, global::Sh.Settings.ShopGood.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Only goods_ is given a substitute; an absent categoryName_ stays null.
        if (goods_ == null) {
          goods_ = ReadOnlyCollectionsCache.Get<global::Sh.Settings.ShopGood>();
        }
        input.CheckLastTagZero();
      }
      
      static TourneyShopGoodCategory() {
        // Default: null name and goods from ReadOnlyCollectionsCache.Get.
        defaultInstance = new TourneyShopGoodCategory(null, null);
        object.ReferenceEquals(global::Sh.Settings.Proto.TourneySettings.Descriptor, null);
      }

      public override global::Google.ProtocolBuffers.IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
        return new TourneyShopGoodCategory(input, extensionRegistry);
      }

      private readonly static TourneyShopGoodCategory defaultInstance;
      
      private readonly string categoryName_;
      public static TourneyShopGoodCategory DefaultInstance {
        get { return defaultInstance; }
      }

      public override TourneyShopGoodCategory DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      public string CategoryName {
        get { return categoryName_; }
      }
      
      private readonly ReadOnlyCollection<global::Sh.Settings.ShopGood> goods_;
      
      public bool GoodsNullOrEmpty {
        get { return goods_.Count == 0; }
      }
      public ReadOnlyCollection<global::Sh.Settings.ShopGood> GoodsList {
        get { return goods_; }
      }
      

      /// <summary>
      /// The name is always written, and the goods only when the list has elements.
      /// </summary>
      public override void WriteTo(ICodedOutputStream output) {
        CalcSerializedSize();
        output.WriteString(1, categoryName_);
        if (goods_ != null && goods_.Count > 0) {
          output.WriteMessageArray(2, goods_);
        }
      }
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      /// <summary>
      /// Adds the tagged name size to each good's tagged message size, counting every element in
      /// goods_.
      /// </summary>
      private int CalcSerializedSize() {
        int size = 0;
        {
          size += CodedOutputStream.ComputeStringSize(1, categoryName_);
        }
        
        if (goods_ != null) {
          foreach (global::Sh.Settings.ShopGood element in goods_) {
            size += CodedOutputStream.ComputeMessageSize(2, element);
          }
        }
        return size;
      }
      public override int GetHashCode() {
        return 0;
      }
      /// <summary>
      /// The name is compared by text, then the goods by count and position; any difference returns
      /// false at once.
      /// </summary>
      public override bool Equals(object obj) {
        TourneyShopGoodCategory other = obj as TourneyShopGoodCategory;
        if (other == null)
          return false;
        if (categoryName_ != other.categoryName_) return false;
        if (goods_ != other.goods_) {
          if (goods_.Count != other.goods_.Count)
            return false;
          for (int ix = 0; ix < goods_.Count; ix++) {
            if (!goods_[ix].Equals(other.goods_[ix]))
              return false;
          }
        }
        return true;
      }
      
      public override void PrintTo(StringBuilder writer) {
        PrintField("categoryName", true, categoryName_, writer); 
        PrintField("goods", goods_, writer);
      }
    }
    }
    #endregion
    
  }
  #endregion
}
