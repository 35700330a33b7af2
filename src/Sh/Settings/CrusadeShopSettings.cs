/*
 * Defines three immutable protocol-buffer-lite messages. A shop holds an integer throne in field 1
 * and a list of categories in field 2, and each category holds a name in field 1 and a list of
 * shop goods in field 2. A comeback-letter message wraps one news message in field 5. Each type
 * follows the same cycle: a value constructor or a stream constructor builds it, Create reaches
 * the stream constructor from DefaultInstance, CalcSerializedSize and WriteTo walk the same
 * fields, and Equals compares field by field. The shop parses its categories by passing
 * CrusadeShopCategory.DefaultInstance to ReadMessageArray.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
#region Designer generated code
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]  
  public sealed class CrusadeShop : GeneratedMessageLite<CrusadeShop> {
    static readonly CrusadeShop defaultInstance;

    int throne_;
    /// <summary>
    /// Starts as the cached empty collection, so the private constructor also leaves a non-null
    /// list.
    /// </summary>
    pbc::ReadOnlyCollection<global::Sh.Settings.CrusadeShop.Types.CrusadeShopCategory> categories_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CrusadeShop.Types.CrusadeShopCategory>();
    private CrusadeShop() { }
    
    /// <summary>
    /// throne_ is stored as given, including 0 or negative values. The caller's list is wrapped
    /// rather than copied, and a null list becomes the cached empty collection.
    /// </summary>
    public CrusadeShop(int _throne, IList<global::Sh.Settings.CrusadeShop.Types.CrusadeShopCategory> _categories) {    
    throne_ = _throne;    
    categories_ = (_categories == null) ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CrusadeShop.Types.CrusadeShopCategory>() : new pbc::ReadOnlyCollection<global::Sh.Settings.CrusadeShop.Types.CrusadeShopCategory>(_categories);
      }  
    /// <summary>
    /// Tag 8 is field 1 as a varint ((1 &lt;&lt; 3) | 0) and is read into throne_, while tag 18 is
    /// field 2, length-delimited. Tag 0 is rejected, an end-group tag returns at once, and
    /// unrecognised tags are skipped. If tag 8 never appears, throne_ keeps its default of 0.
    /// </summary>
    public CrusadeShop(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {uint tag;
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
            }          case 8: {
              input.ReadInt32(out throne_);
              break;
            }          case 18: {
              categories_ = input.ReadMessageArray(tag, global::Sh.Settings.CrusadeShop.Types.CrusadeShopCategory.DefaultInstance, extensionRegistry);
              break;
            }        }
      }

      // Keeps categories_ non-null so CategoriesNullOrEmpty and Equals can read Count directly.
      if (categories_ == null) {
        categories_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CrusadeShop.Types.CrusadeShopCategory>();
      }
      input.CheckLastTagZero();
    }
    
    static CrusadeShop() {
      // The default shop has throne 0 and no categories.
      defaultInstance = new CrusadeShop(0, null);
      object.ReferenceEquals(global::Sh.Settings.Crusade.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CrusadeShop(input, extensionRegistry);
    }

    public static CrusadeShop DefaultInstance {
      get { return defaultInstance; }
    }    
    public override CrusadeShop DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Throne {
      get { return throne_; }
    }    
    /// <summary>
    /// Tests Count alone, because every constructor leaves categories_ non-null.
    /// </summary>
    public bool CategoriesNullOrEmpty {
       get { return categories_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.CrusadeShop.Types.CrusadeShopCategory> CategoriesList {
      get { return categories_; }
    }
    /// <summary>
    /// throne_ is written even when it is 0, while the category list is left out when empty;
    /// CalcSerializedSize counts both the same way.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, throne_);
      if (categories_ != null && categories_.Count > 0) {
        output.WriteMessageArray(2, categories_);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// The throne always adds a tag byte plus its varint. Throne 0 costs 2 bytes, and throne 300
    /// costs 3 because 300 needs two varint bytes. A negative throne is encoded as a ten-byte
    /// varint, so it costs 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;      size += pb::CodedOutputStream.ComputeInt32Size(1, throne_);
      if (categories_ != null) {
        foreach (global::Sh.Settings.CrusadeShop.Types.CrusadeShopCategory element in categories_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }    
    /// <summary>
    /// A constant result, which stays consistent with Equals for every pair of instances.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Differing throne values fail first. Categories then compare in order by element Equals,
    /// after a same-reference shortcut and a count check.
    /// </summary>
    public override bool Equals(object obj) {
      global::Sh.Settings.CrusadeShop other = obj as global::Sh.Settings.CrusadeShop;
      if (other == null) {
        return false;
      }
      if (throne_ != other.throne_) return false;      if(categories_ != other.categories_) {
        if(categories_.Count != other.categories_.Count) {
          return false;
        }
        for(int ix=0; ix < categories_.Count; ix++) {
          if(!categories_[ix].Equals(other.categories_[ix])) {
            return false;
          }
        }
      }      return true;
    }    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("throne", true, throne_, writer);
      PrintField("categories", categories_, writer);
    }    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]    
    public static class Types {    
      /// <summary>
      /// A category inside a shop: a name plus an ordered list of goods, built by the shop's parser
      /// from this type's DefaultInstance.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]    
      public sealed class CrusadeShopCategory : GeneratedMessageLite<CrusadeShopCategory> {
        static readonly CrusadeShopCategory defaultInstance;
        
        string categoryName_;
        pbc::ReadOnlyCollection<global::Sh.Settings.ShopGood> goods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ShopGood>();
        private CrusadeShopCategory() { }
        
        /// <summary>
        /// The name is stored as given, null included. The goods list is wrapped rather than
        /// copied, and a null list becomes the cached empty collection.
        /// </summary>
        public CrusadeShopCategory(string _categoryName, IList<global::Sh.Settings.ShopGood> _goods) {    
        categoryName_ = _categoryName;    
        goods_ = (_goods == null) ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ShopGood>() : new pbc::ReadOnlyCollection<global::Sh.Settings.ShopGood>(_goods);
          }  
        /// <summary>
        /// Tag 10 is field 1, length-delimited, and is read as the category name; tag 18 is field
        /// 2, the goods list. A stream with no tag 10 leaves the name null.
        /// </summary>
        public CrusadeShopCategory(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {uint tag;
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
                }              case 10: {
                  input.ReadString(out categoryName_);
                  break;
                }              case 18: {
                  goods_ = input.ReadMessageArray(tag, global::Sh.Settings.ShopGood.DefaultInstance, extensionRegistry);
                  break;
                }            }
          }

          // The goods list is forced non-null here, but the name gets no such fallback.
          if (goods_ == null) {
            goods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ShopGood>();
          }
          input.CheckLastTagZero();
        }
        
        static CrusadeShopCategory() {
          // The default category has a null name and no goods.
          defaultInstance = new CrusadeShopCategory(null, null);
          object.ReferenceEquals(global::Sh.Settings.Crusade.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new CrusadeShopCategory(input, extensionRegistry);
        }

        public static CrusadeShopCategory DefaultInstance {
          get { return defaultInstance; }
        }    
        public override CrusadeShopCategory DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public string CategoryName {
          get { return categoryName_; }
        }        
        public bool GoodsNullOrEmpty {
           get { return goods_.Count == 0; }
        }
        public pbc::ReadOnlyCollection<global::Sh.Settings.ShopGood> GoodsList {
          get { return goods_; }
        }
        /// <summary>
        /// The name is always written as field 1. Goods are left out when the list is empty, which
        /// matches CalcSerializedSize.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteString(1, categoryName_);
          if (goods_ != null && goods_.Count > 0) {
            output.WriteMessageArray(2, goods_);
          }
        }
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        private int CalcSerializedSize() {
          // The name adds its tag, a length prefix and its UTF-8 bytes, so a 7-byte name adds 1 +
          // 1 + 7 = 9. Each good then adds its full message size.
          int size = 0;          size += pb::CodedOutputStream.ComputeStringSize(1, categoryName_);
          if (goods_ != null) {
            foreach (global::Sh.Settings.ShopGood element in goods_) {
              size += pb::CodedOutputStream.ComputeMessageSize(2, element);
            }
          }
          return size;
        }        
        public override int GetHashCode() {
          return 0;
        }
        
        public override bool Equals(object obj) {
          global::Sh.Settings.CrusadeShop.Types.CrusadeShopCategory other = obj as global::Sh.Settings.CrusadeShop.Types.CrusadeShopCategory;
          if (other == null) {
            return false;
          }
          // String != compares text, so two categories whose names are different string objects
          // with the same content still match; goods then compare in order.
          if (categoryName_ != other.categoryName_) return false;          if(goods_ != other.goods_) {
            if(goods_.Count != other.goods_.Count) {
              return false;
            }
            for(int ix=0; ix < goods_.Count; ix++) {
              if(!goods_[ix].Equals(other.goods_[ix])) {
                return false;
              }
            }
          }          return true;
        }        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("categoryName", true, categoryName_, writer);
          PrintField("goods", goods_, writer);
        }        
      }      
    }
    #endregion
    
  }
  
  /// <summary>
  /// Holds one optional news message as field 5, and a null message means the field is absent on
  /// the wire.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]  
  public sealed class ComebackLetterSettings : GeneratedMessageLite<ComebackLetterSettings> {
    static readonly ComebackLetterSettings defaultInstance;

    global::Sh.Settings.NewsMessage newsMessage_;
    private ComebackLetterSettings() { }
    
    public ComebackLetterSettings(global::Sh.Settings.NewsMessage _newsMessage) {    
    newsMessage_ = _newsMessage;
      }  
    /// <summary>
    /// Tag 42 is field 5, length-delimited ((5 &lt;&lt; 3) | 2). Unlike the list-bearing types, no
    /// fallback runs after the loop, so a stream without tag 42 leaves the message null.
    /// </summary>
    public ComebackLetterSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {uint tag;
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
            }          case 42: {
              newsMessage_ = input.ReadMessage(global::Sh.Settings.NewsMessage.DefaultInstance, extensionRegistry);
              break;
            }        }
      }

      input.CheckLastTagZero();
    }
    
    static ComebackLetterSettings() {
      // The default has no news message.
      defaultInstance = new ComebackLetterSettings(null);
      object.ReferenceEquals(global::Sh.Settings.Crusade.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ComebackLetterSettings(input, extensionRegistry);
    }

    public static ComebackLetterSettings DefaultInstance {
      get { return defaultInstance; }
    }    
    public override ComebackLetterSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Returns null for the default instance, or after parsing a stream that had no field 5.
    /// </summary>
    public global::Sh.Settings.NewsMessage NewsMessage {
      get { return newsMessage_; }
    }    
    /// <summary>
    /// Field 5 is written only when a message is present, and CalcSerializedSize likewise adds
    /// nothing for null.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (newsMessage_ != null) {
        output.WriteMessage(5, newsMessage_);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;      if (newsMessage_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, newsMessage_);
      }      return size;
    }    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Two null messages are equal, and a null on only one side is unequal; otherwise the result
    /// comes from NewsMessage.Equals.
    /// </summary>
    public override bool Equals(object obj) {
      global::Sh.Settings.ComebackLetterSettings other = obj as global::Sh.Settings.ComebackLetterSettings;
      if (other == null) {
        return false;
      }
      if (newsMessage_ == null) {
        if (other.newsMessage_ != null) return false;
      } else if (!newsMessage_.Equals(other.newsMessage_)) return false;
      return true;
    }    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("newsMessage", true, newsMessage_, writer);
    }    
  }
  
  #endregion
  
}
#endregion Designer generated code
