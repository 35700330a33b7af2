/*
 * Defines immutable protobuf-lite messages for shop settings: a group id with lists of
 * restrictions and goods categories, a goods category with a name and a kind that can also carry
 * extension fields, and two extension payloads, one a flat list of shop good ids and one a list of
 * slots that each hold ids and an optional count. Each message is built either from values through
 * its public constructor or by a stream constructor that loops over wire tags and sends unknown
 * ones to ParseUnknownField. WriteTo and SerializedSize both rely on CalcSerializedSize, and
 * Equals compares field by field, with lists compared in order. Each static constructor builds the
 * shared DefaultInstance, which is passed as the template when nested messages are read, and reads
 * Proto.Shop.Descriptor so that class's static setup runs first.
 */
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GroupsByRestriction : pb::GeneratedMessageLite<GroupsByRestriction> {
    /// <summary>
    /// Starts both lists as shared empty collections so their Count can be read without a null
    /// check; groupId_ stays 0.
    /// </summary>
    private GroupsByRestriction() {
      restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      categories_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.GoodsCategory>();
    }
    
    public GroupsByRestriction(int _groupId,
      scg::IList<global::Sh.Settings.Restriction> _restrictions,
      scg::IList<global::Sh.Settings.GoodsCategory> _categories) {
      groupId_ = _groupId;
      // A non-null list is wrapped by ReadOnlyCollection rather than copied, so later changes to
      // the caller's list show through this message; null becomes the shared cached empty
      // collection.
      restrictions_ = _restrictions == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>() : new sco::ReadOnlyCollection<global::Sh.Settings.Restriction>(_restrictions);
      categories_ = _categories == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.GoodsCategory>() : new sco::ReadOnlyCollection<global::Sh.Settings.GoodsCategory>(_categories);
    }
    
    /// <summary>
    /// A wire tag is the field number times 8 plus the wire type, so each case label below
    /// identifies both the field and its encoding.
    /// </summary>
    public GroupsByRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Field number 0 is not valid in protobuf, so a zero tag means the input is malformed.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message inside an enclosing group, so parsing returns
            // here and leaves the rest of the stream to the caller.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags this message does not know go to ParseUnknownField instead of failing the
            // parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // 8 = 1×8+0: field 1 as a varint.
          case 8: {
            input.ReadInt32(out groupId_);
            break;
          }
          // 18 = 2×8+2: field 2 as length-delimited Restriction messages, each read with
          // Restriction.DefaultInstance as the template.
          case 18: {
            restrictions_ = input.ReadMessageArray<global::Sh.Settings.Restriction>(tag,  global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
            break;
          }
          // 26 = 3×8+2: field 3 as length-delimited GoodsCategory messages.
          case 26: {
            categories_ = input.ReadMessageArray<global::Sh.Settings.GoodsCategory>(tag,  global::Sh.Settings.GoodsCategory.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // If field 2 never appeared, this falls back to the empty collection so
      // RestrictionsNullOrEmpty and CalcSerializedSize see Count 0 instead of null.
      if (restrictions_ == null) {
        restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      }
      if (categories_ == null) {
        categories_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.GoodsCategory>();
      }
      input.CheckLastTagZero();
    }
    
    static GroupsByRestriction() {
      // The default instance has groupId 0 and two empty lists.
      defaultInstance = new GroupsByRestriction(0, null, null);
      // The comparison result is discarded; reading the static field forces Proto.Shop's type
      // initializer to run.
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }


    /// <summary>
    /// Lets an existing instance, usually DefaultInstance, act as a factory that builds a fresh
    /// message from the stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GroupsByRestriction(input, extensionRegistry);
    }

    private static readonly GroupsByRestriction defaultInstance;
    public static GroupsByRestriction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GroupsByRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int groupId_;
    public int GroupId {
      get { return groupId_; }
    }

    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Restriction> restrictions_;
    /// <summary>
    /// Only tests Count, so it depends on every constructor leaving restrictions_ non-null.
    /// </summary>
    public bool RestrictionsNullOrEmpty {
      get { return restrictions_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Restriction> RestrictionsList {
      get { return restrictions_; }
    }

    private readonly sco::ReadOnlyCollection<global::Sh.Settings.GoodsCategory> categories_;
    public bool CategoriesNullOrEmpty {
      get { return categories_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.GoodsCategory> CategoriesList {
      get { return categories_; }
    }

    
    /// <summary>
    /// Writes fields in number order. The group id is always written, even when it is 0, and each
    /// list is written only when it has at least one element.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // For example, groupId 5 comes out as a one-byte tag 8 followed by a one-byte varint 5.
      output.WriteInt32(1, groupId_);
      if (restrictions_ != null && restrictions_.Count > 0) {
        output.WriteMessageArray(2, restrictions_);
      }
      if (categories_ != null && categories_.Count > 0) {
        output.WriteMessageArray(3, categories_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each element adds its tag, its length prefix and its body. For example, groupId 5 with both
    /// lists empty gives 1 tag byte plus 1 value byte, so 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, GroupId);
      if (restrictions_ != null) {
        foreach (global::Sh.Settings.Restriction element in restrictions_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (categories_ != null) {
        foreach (global::Sh.Settings.GoodsCategory element in categories_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }

    #region Equals and hash code
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      GroupsByRestriction other = obj as GroupsByRestriction;
      if (other == null) return false;
      if (groupId_ != other.groupId_) return false;
      // Identical references, such as two shared empty collections, count as equal at once;
      // otherwise the counts must match and the elements must be equal pairwise in order.
      if (restrictions_ != other.restrictions_) {
        if (restrictions_.Count != other.restrictions_.Count) return false;
        for (int ix = 0; ix < restrictions_.Count; ix++) {
          if (!restrictions_[ix].Equals(other.restrictions_[ix])) return false;
        }
      }
      if (categories_ != other.categories_) {
        if (categories_.Count != other.categories_.Count) return false;
        for (int ix = 0; ix < categories_.Count; ix++) {
          if (!categories_[ix].Equals(other.categories_[ix])) return false;
        }
      }
      return true;
    }

    #endregion

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Passing true as presence means groupId is printed even when it is 0.
      PrintField("groupId", true, groupId_, writer);
      PrintField("restrictions", restrictions_, writer);
      PrintField("categories", categories_, writer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GoodsCategory : pb::ExtendableMessageLite<GoodsCategory> {
    private GoodsCategory() { }
    
    /// <summary>
    /// The name is not checked, and the default instance itself passes null.
    /// </summary>
    public GoodsCategory(string _categoryName,
      global::Sh.Settings.GoodsCategory.Types.Type _type) {
      categoryName_ = _categoryName;
      type_ = _type;
    }
    
    public GoodsCategory(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // 18 = 2×8+2: field 2 as a length-delimited string. This message has no field 1.
          case 18: {
            input.ReadString(out categoryName_);
            break;
          }
          // 24 = 3×8+0: field 3 as a varint enum, read by ref into type_, which starts at SIMPLE
          // from its initializer.
          case 24: {
            input.ReadEnum(ref type_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static GoodsCategory() {
      // The default instance has a null name and the SIMPLE kind.
      defaultInstance = new GoodsCategory(null, global::Sh.Settings.GoodsCategory.Types.Type.SIMPLE);
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }


    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GoodsCategory(input, extensionRegistry);
    }

    private static readonly GoodsCategory defaultInstance;
    public static GoodsCategory DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GoodsCategory DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly string categoryName_;
    public string CategoryName {
      get { return categoryName_; }
    }

    /// <summary>
    /// The initializer matters because Type has no member equal to 0, so default(Type) would not be
    /// a named value; the private and stream constructors therefore start from SIMPLE.
    /// </summary>
    private readonly global::Sh.Settings.GoodsCategory.Types.Type type_ = global::Sh.Settings.GoodsCategory.Types.Type.SIMPLE;
    public global::Sh.Settings.GoodsCategory.Types.Type Type {
      get { return type_; }
    }


    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The extension writer is set up before the regular fields are written, and it runs after
      // them, so fields 2 and 3 always come before any extension in the output.
      pb::ExtendableMessageLite<GoodsCategory>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      // Name and kind are written unconditionally.
      output.WriteString(2, categoryName_);
      output.WriteEnum(3, (int) type_, type_);
      extensionWriter.WriteUntil(536870912, output);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      // Size is the string field plus the enum field plus the extensions. For example, name "ab"
      // with SIMPLE gives 1 tag + 1 length + 2 bytes = 4, and 1 tag + 1 value = 2, so 6 before
      // extensions.
      size += pb::CodedOutputStream.ComputeStringSize(2, CategoryName);
      size += pb::CodedOutputStream.ComputeEnumSize(3, (int) Type);
      size += ExtensionsSerializedSize;
      return size;
    }

    #region Equals and hash code
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      GoodsCategory other = obj as GoodsCategory;
      if (other == null) return false;
      // C# string != compares content, and null equals only null.
      if (categoryName_ != other.categoryName_) return false;
      if (type_ != other.type_) return false;
      // Once the name and kind match, the result comes from base.Equals.
      return base.Equals(other);
    }
    #endregion


    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("categoryName", true, categoryName_, writer);
      PrintField("type", true, type_, writer);
      // The base output follows the two own fields.
      base.PrintTo(writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Values start at 1, so no member is 0.
      /// </summary>
      public enum Type {
        SIMPLE = 1,
        ROTATED_WITH_SAME_TIME = 2,
      }
      
    }
    #endregion
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SimpleCategories : pb::GeneratedMessageLite<SimpleCategories> {


    public SimpleCategories(scg::IList<int> _shopGoodIds) {
      shopGoodIds_ = _shopGoodIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_shopGoodIds);
    }
    
    public SimpleCategories(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // 8 is field 1 as a single varint and 10 is field 1 as a length-delimited packed run;
          // ReadInt32Array gets the tag so it can tell the two apart.
          case 8:
          case 10: {
            shopGoodIds_ = input.ReadInt32Array(tag);
            break;
          }
        }
      }
      
      if (shopGoodIds_ == null) {
        shopGoodIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }
    
    static SimpleCategories() {
      defaultInstance = new SimpleCategories(null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }


    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SimpleCategories(input, extensionRegistry);
    }

    private static readonly SimpleCategories defaultInstance;
    public static SimpleCategories DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SimpleCategories DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int ExtFieldNumber = 100;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.GoodsCategory, global::Sh.Settings.SimpleCategories> Ext;

    private readonly sco::ReadOnlyCollection<int> shopGoodIds_;
    public bool ShopGoodIdsNullOrEmpty {
      get { return shopGoodIds_.Count == 0; }
    }
    public sco::ReadOnlyCollection<int> ShopGoodIdsList {
      get { return shopGoodIds_; }
    }


    /// <summary>
    /// An empty list writes nothing at all, so an empty payload serializes to zero bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (shopGoodIds_ != null && shopGoodIds_.Count > 0) {
        output.WriteInt32Array(1, shopGoodIds_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each id costs its varint plus one tag byte. For example, [1, 300] gives 1 + 2 = 3 data bytes
    /// plus 2 tag bytes, so 5; a negative id takes 10 data bytes as an int32 varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        foreach (int element in ShopGoodIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * ShopGoodIdsList.Count;
      }
      return size;
    }

    #region Equals and hash code
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      SimpleCategories other = obj as SimpleCategories;
      if (other == null) return false;
      // Ids are compared by value in order, after the same shortcut for identical collections.
      if (shopGoodIds_ != other.shopGoodIds_) {
        if (shopGoodIds_.Count != other.shopGoodIds_.Count) return false;
        for (int ix = 0; ix < shopGoodIds_.Count; ix++) {
          if (shopGoodIds_[ix] != other.shopGoodIds_[ix]) return false;
        }
      }
      return true;
    }
    #endregion


    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("shopGoodIds", shopGoodIds_, writer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RotatedWithCommonTimeCategory : pb::GeneratedMessageLite<RotatedWithCommonTimeCategory> {


    public RotatedWithCommonTimeCategory(scg::IList<global::Sh.Settings.RotatedWithCommonTimeCategory.Types.Slot> _slots) {
      slots_ = _slots == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RotatedWithCommonTimeCategory.Types.Slot>() : new sco::ReadOnlyCollection<global::Sh.Settings.RotatedWithCommonTimeCategory.Types.Slot>(_slots);
    }
    
    public RotatedWithCommonTimeCategory(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // 10 = 1×8+2: field 1 as length-delimited Slot messages, each read with
          // Slot.DefaultInstance as the template.
          case 10: {
            slots_ = input.ReadMessageArray<global::Sh.Settings.RotatedWithCommonTimeCategory.Types.Slot>(tag,  global::Sh.Settings.RotatedWithCommonTimeCategory.Types.Slot.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      if (slots_ == null) {
        slots_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RotatedWithCommonTimeCategory.Types.Slot>();
      }
      input.CheckLastTagZero();
    }
    
    static RotatedWithCommonTimeCategory() {
      defaultInstance = new RotatedWithCommonTimeCategory(null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }


    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RotatedWithCommonTimeCategory(input, extensionRegistry);
    }

    private static readonly RotatedWithCommonTimeCategory defaultInstance;
    public static RotatedWithCommonTimeCategory DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RotatedWithCommonTimeCategory DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int ExtFieldNumber = 101;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.GoodsCategory, global::Sh.Settings.RotatedWithCommonTimeCategory> Ext;

    private readonly sco::ReadOnlyCollection<global::Sh.Settings.RotatedWithCommonTimeCategory.Types.Slot> slots_;
    public bool SlotsNullOrEmpty {
      get { return slots_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.RotatedWithCommonTimeCategory.Types.Slot> SlotsList {
      get { return slots_; }
    }


    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (slots_ != null && slots_.Count > 0) {
        output.WriteMessageArray(1, slots_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each slot adds its tag byte, its length prefix and its body; with no slots the size is 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (slots_ != null) {
        foreach (global::Sh.Settings.RotatedWithCommonTimeCategory.Types.Slot element in slots_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }

    #region Equals and hash code
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      RotatedWithCommonTimeCategory other = obj as RotatedWithCommonTimeCategory;
      if (other == null) return false;
      if (slots_ != other.slots_) {
        if (slots_.Count != other.slots_.Count) return false;
        for (int ix = 0; ix < slots_.Count; ix++) {
          if (!slots_[ix].Equals(other.slots_[ix])) return false;
        }
      }
      return true;
    }
    #endregion


    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("slots", slots_, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Slot : pb::GeneratedMessageLite<Slot> {
        public Slot(scg::IList<int> _shopGoodIds,
          int? _count) {
          shopGoodIds_ = _shopGoodIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_shopGoodIds);
          // Only a non-null count sets the presence flag, so the ?? 0 fallback is never taken
          // here.
          if (_count != null) {
            count_ = _count ?? 0;
            hasCount = true;
          }
        }
        
        public Slot(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              // 16 is field 2 as a single varint and 18 is field 2 packed; both feed
              // ReadInt32Array.
              case 16:
              case 18: {
                shopGoodIds_ = input.ReadInt32Array(tag);
                break;
              }
              case 24: {
                // Presence comes from ReadInt32's return value.
                hasCount = input.ReadInt32(out count_);
                break;
              }
            }
          }
          
          if (shopGoodIds_ == null) {
            shopGoodIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
          }
          input.CheckLastTagZero();
        }
        
        static Slot() {
          // Passing 0 rather than null gives the default instance HasCount true with Count 0, so
          // writing it emits field 3 as the two bytes 24 and 0.
          defaultInstance = new Slot(null, 0);
          object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
        }


        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new Slot(input, extensionRegistry);
        }

        private static readonly Slot defaultInstance;
        public static Slot DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override Slot DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        private readonly sco::ReadOnlyCollection<int> shopGoodIds_;
        public bool ShopGoodIdsNullOrEmpty {
          get { return shopGoodIds_.Count == 0; }
        }
        public sco::ReadOnlyCollection<int> ShopGoodIdsList {
          get { return shopGoodIds_; }
        }

        private readonly bool hasCount;
        private readonly int count_;
        public bool HasCount {
          get { return hasCount; }
        }
        public int Count {
          get { return count_; }
        }


        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          if (shopGoodIds_ != null && shopGoodIds_.Count > 0) {
            output.WriteInt32Array(2, shopGoodIds_);
          }
          if (hasCount) {
            output.WriteInt32(3, Count);
          }
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          {
            int dataSize = 0;
            foreach (int element in ShopGoodIdsList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            // Field 2's tag, 16, fits in one byte, hence one extra byte per id.
            size += 1 * ShopGoodIdsList.Count;
          }
          if (hasCount) {
            // Count costs 1 tag byte plus its varint; for example, a count of 3 adds 2 bytes.
            size += pb::CodedOutputStream.ComputeInt32Size(3, Count);
          }
          return size;
        }

        #region Equals and hash code
        public override int GetHashCode() {
          return 0;
        }
        public override bool Equals(object obj) {
          Slot other = obj as Slot;
          if (other == null) return false;
          if (shopGoodIds_ != other.shopGoodIds_) {
            if (shopGoodIds_.Count != other.shopGoodIds_.Count) return false;
            for (int ix = 0; ix < shopGoodIds_.Count; ix++) {
              if (shopGoodIds_[ix] != other.shopGoodIds_[ix]) return false;
            }
          }
          // The presence flags must match, and the values are compared only when both are present,
          // so two absent counts are equal whatever count_ holds.
          if (hasCount != other.hasCount || (hasCount && !count_.Equals(other.count_))) return false;
          return true;
        }
        #endregion


        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("shopGoodIds", shopGoodIds_, writer);
          // Printing of count follows hasCount rather than its value.
          PrintField("count", hasCount, count_, writer);
        }
      }
      
    }
    #endregion
  }

}
