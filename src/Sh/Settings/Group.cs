/*
 * Defines immutable protocol-buffer lite messages for a settings group. A Group holds an id, a
 * list of Category messages and an optional ChestBannerView. Each Category holds a name, lists of
 * SimpleGood, RotatedGood and RandomGood entries, and a list of int ids; a RandomGood wraps
 * WeightedGood entries, each of which wraps one SimpleGood. A message is built either from values
 * through its public constructor or by its stream constructor, which reads tags until input ends,
 * dispatches on each tag and hands unrecognised tags to ParseUnknownField. Nested messages are
 * parsed with their DefaultInstance as prototype, and WriteTo writes fields back in field-number
 * order, skipping empty lists and null messages.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

#region Messages
namespace Sh.Settings {
  /// <summary>
  /// Root message: field 1 is the int id, field 5 a repeated Category and field 7 an optional
  /// ChestBannerView. All fields are readonly, so an instance cannot change after construction.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Google.ProtocolBuffers.ProtoGen", "Google.ProtocolBuffers.ProtoGen.ProtoFileGenerator")]
  public sealed class Group : pb::GeneratedMessageLite<Group> {
    /// <summary>
    /// Built once by the static constructor with id 0, no categories and no banner, and returned by
    /// DefaultInstance and DefaultInstanceForType.
    /// </summary>
    private static readonly Group defaultInstance;

    /// <summary>
    /// The stream constructor fills these readonly fields through out parameters, which C# permits
    /// inside a constructor.
    /// </summary>
    private readonly int id_;
    /// <summary>
    /// Field 5. After the value constructor, or a parse that runs to the end of input, this is
    /// never null; an empty list is the collection from ReadOnlyCollectionsCache.
    /// </summary>
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Group.Types.Category> categories_;
    /// <summary>
    /// Field 7; null means absent, which HasChestBannerView reports.
    /// </summary>
    private readonly global::Sh.Settings.ChestBannerView chestBannerView_;

    private Group() {
      categories_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Group.Types.Category>();
    }

    /// <summary>
    /// Wraps the caller's list in a ReadOnlyCollection rather than copying it, so later changes the
    /// caller makes to that list show through CategoriesList. A null list becomes the cached empty
    /// collection.
    /// </summary>
    public Group(int _id, scg::IList<global::Sh.Settings.Group.Types.Category> _categories, global::Sh.Settings.ChestBannerView _chestBannerView) {
      id_ = _id;
      categories_ = null == _categories ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Group.Types.Category>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Group.Types.Category>(_categories);
      chestBannerView_ = _chestBannerView;
    }

    /// <summary>
    /// Reads fields until ReadTag returns false at end of input. A tag is the field number shifted
    /// left three bits plus the wire type: 8 is field 1 as a varint, 42 is field 5 length-delimited
    /// (5*8+2) and 58 is field 7 length-delimited (7*8+2).
    /// </summary>
    public Group(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Tag 0 is never valid on the wire, so reading it aborts the parse with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message early. Returning here skips the empty-list fill
            // below, so categories_ stays null if no field 5 was read.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any other tag is handed to the base class's ParseUnknownField instead of being
            // matched here.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 42: {
            // The value returned replaces categories_ outright rather than being appended to it.
            categories_ = input.ReadMessageArray<global::Sh.Settings.Group.Types.Category>(tag, global::Sh.Settings.Group.Types.Category.DefaultInstance, extensionRegistry);
            break;
          }
          case 58: {
            chestBannerView_ = input.ReadMessage<global::Sh.Settings.ChestBannerView>(global::Sh.Settings.ChestBannerView.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Reached only when input is exhausted; afterwards CategoriesList is non-null.
      if (null == categories_) {
        categories_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Group.Types.Category>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Creates the default instance, then reads FestivalShop.Descriptor only for its side effect:
    /// touching a static member runs that class's static initialization. The comparison result is
    /// discarded.
    /// </summary>
    static Group() {
      defaultInstance = new Group(0, null, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.FestivalShop.Descriptor, null);
    }

    /// <summary>
    /// Lets code holding any Group, such as DefaultInstance, build a new one from a stream without
    /// naming the constructor.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Group(input, extensionRegistry);
    }

    public static Group DefaultInstance {
      get { return defaultInstance; }
    }

    public override Group DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int Id {
      get { return id_; }
    }

    /// <summary>
    /// Checks null before Count, so it also returns true for a Group whose parse stopped at an
    /// end-group tag before any field 5.
    /// </summary>
    public bool CategoriesNullOrEmpty {
      get { return (null == categories_ || categories_.Count == 0); }
    }
    /// <summary>
    /// Returned directly. ReadOnlyCollection blocks changes through this reference, but it still
    /// reflects a list passed to the value constructor.
    /// </summary>
    public pbc::ReadOnlyCollection<global::Sh.Settings.Group.Types.Category> CategoriesList {
      get { return categories_; }
    }

    public bool HasChestBannerView {
      get { return chestBannerView_ != null; }
    }
    public global::Sh.Settings.ChestBannerView ChestBannerView {
      get { return chestBannerView_; }
    }

    /// <summary>
    /// Writes field 1 even when the id is 0, then field 5 only when the list has items, then field
    /// 7 only when set. This matches the fields counted by CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      if (null != categories_ && categories_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.Group.Types.Category>(5, categories_);
      }
      if (chestBannerView_ != null) {
        output.WriteMessage(7, chestBannerView_);
      }
    }

    /// <summary>
    /// Recomputed on every read; nothing is cached.
    /// </summary>
    public override int SerializedSize { 
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Sums tag-plus-value sizes: field 1 always, each category as a length-prefixed message, and
    /// the banner only when present. Example: id 5 with no categories and no banner gives
    /// ComputeInt32Size(1, 5) = 1 tag byte + 1 value byte = 2.
    /// </summary>
    private int CalcSerializedSize() {
      int serialized = 0;
      serialized += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      if (null != categories_) {
        foreach (global::Sh.Settings.Group.Types.Category element in categories_) {
          serialized += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
      }
      if (chestBannerView_ != null) {
        serialized += pb::CodedOutputStream.ComputeMessageSize(7, chestBannerView_);
      }
      return serialized;
    }

    /// <summary>
    /// Every Group hashes to 0. This stays consistent with the value-based Equals, because equal
    /// instances share a hash, but as dictionary or set keys all Groups fall into one bucket.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Compares by value: id, then categories element by element in order, then the banner. The
    /// reference check lets two lists that are the same object pass without a loop. A null list
    /// never equals a non-null one, even an empty one.
    /// </summary>
    public override bool Equals(object obj) {
      Group other = obj as Group;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (categories_ != other.categories_) {
        if (categories_ == null || other.categories_ == null) return false;
        if (categories_.Count != other.categories_.Count) return false;
        for (int ix = 0; ix < categories_.Count; ix++) {
          if (!categories_[ix].Equals(other.categories_[ix])) return false;
        }
      }
      // Two null banners count as equal and a null banner against a set one does not; otherwise
      // ChestBannerView.Equals decides.
      if (chestBannerView_ == null && other.chestBannerView_ != null || chestBannerView_ != null && !chestBannerView_.Equals(other.chestBannerView_)) return false;
      return true;
    }

    /// <summary>
    /// Appends a text form of the three fields. The boolean argument tells PrintField whether the
    /// field is present, so id is always passed as present and the banner only when non-null.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("categories", categories_, writer);
      PrintField("chestBannerView", chestBannerView_ != null, chestBannerView_, writer);
    }

    #region Nested types
    /// <summary>
    /// Static container for the message types nested under Group.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// One category of a group: a name, three lists of goods messages and a list of int ids.
      /// Empty lists are held as cached empty collections rather than null.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Category : pb::GeneratedMessageLite<Category> {
        private static readonly Category defaultInstance;

        /// <summary>
        /// Field 1; may be null, as in the default instance.
        /// </summary>
        private readonly string categoryName_;
        private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Group.Types.SimpleGood> simpleGoods_;
        private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Group.Types.RotatedGood> rotatedGoods_;
        private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Group.Types.RandomGood> randomGoods_;
        /// <summary>
        /// Field 5, repeated int32, accepted from the wire in either packed or unpacked form.
        /// </summary>
        private readonly pbc::ReadOnlyCollection<int> exclusiveGoods_;

        /// <summary>
        /// Each list argument is wrapped, not copied, and a null argument becomes the cached empty
        /// collection of its type.
        /// </summary>
        public Category(string _categoryName, scg::IList<global::Sh.Settings.Group.Types.SimpleGood> _simpleGoods, scg::IList<global::Sh.Settings.Group.Types.RotatedGood> _rotatedGoods, scg::IList<global::Sh.Settings.Group.Types.RandomGood> _randomGoods, scg::IList<int> _exclusiveGoods) {
          categoryName_ = _categoryName;
          simpleGoods_ = null == _simpleGoods ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Group.Types.SimpleGood>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Group.Types.SimpleGood>(_simpleGoods);
          rotatedGoods_ = null == _rotatedGoods ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Group.Types.RotatedGood>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Group.Types.RotatedGood>(_rotatedGoods);
          randomGoods_ = null == _randomGoods ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Group.Types.RandomGood>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Group.Types.RandomGood>(_randomGoods);
          exclusiveGoods_ = null == _exclusiveGoods ? pb::ReadOnlyCollectionsCache.Get<int>() : new pbc::ReadOnlyCollection<int>(_exclusiveGoods);
        }

        /// <summary>
        /// Tag values: 10 is field 1 as a string; 18, 26 and 34 are fields 2 to 4 as
        /// length-delimited messages; 40 is field 5 as a single varint (5*8+0) and 42 is field 5
        /// packed (5*8+2).
        /// </summary>
        public Category(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch(tag) {
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // As in Group, this early return skips the null-to-empty fill below.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 10: {
                input.ReadString(out categoryName_);
                break;
              }
              case 18: {
                simpleGoods_ = input.ReadMessageArray<global::Sh.Settings.Group.Types.SimpleGood>(tag, global::Sh.Settings.Group.Types.SimpleGood.DefaultInstance, extensionRegistry);
                break;
              }
              case 26: {
                rotatedGoods_ = input.ReadMessageArray<global::Sh.Settings.Group.Types.RotatedGood>(tag, global::Sh.Settings.Group.Types.RotatedGood.DefaultInstance, extensionRegistry);
                break;
              }
              case 34: {
                randomGoods_ = input.ReadMessageArray<global::Sh.Settings.Group.Types.RandomGood>(tag, global::Sh.Settings.Group.Types.RandomGood.DefaultInstance, extensionRegistry);
                break;
              }
              case 40:
              case 42: {
                // Both wire forms go to ReadInt32Array with the tag that was read, and its result
                // replaces any earlier value.
                exclusiveGoods_ = input.ReadInt32Array(tag);
                break;
              }
            }
          }
          
          // Runs only when input ended normally; afterwards none of the four lists is null.
          if (null == simpleGoods_) {
            simpleGoods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Group.Types.SimpleGood>();
          }
          if (null == rotatedGoods_) {
            rotatedGoods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Group.Types.RotatedGood>();
          }
          if (null == randomGoods_) {
            randomGoods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Group.Types.RandomGood>();
          }
          if (null == exclusiveGoods_) {
            exclusiveGoods_ = pb::ReadOnlyCollectionsCache.Get<int>();
          }
          input.CheckLastTagZero();
        }

        /// <summary>
        /// The default Category has a null name and four empty lists, and the Descriptor read
        /// forces the same static initialization as in Group.
        /// </summary>
        static Category() {
          defaultInstance = new Category(null, null, null, null, null);
          object.ReferenceEquals(global::Sh.Settings.Proto.FestivalShop.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new Category(input, extensionRegistry);
        }

        public static Category DefaultInstance {
          get { return defaultInstance; }
        }

        public override Category DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public string CategoryName {
          get { return categoryName_; }
        }

        public bool SimpleGoodsNullOrEmpty {
          get { return (null == simpleGoods_ || simpleGoods_.Count == 0); }
        }
        public pbc::ReadOnlyCollection<global::Sh.Settings.Group.Types.SimpleGood> SimpleGoodsList {
          get { return simpleGoods_; }
        }

        public bool RotatedGoodsNullOrEmpty {
          get { return (null == rotatedGoods_ || rotatedGoods_.Count == 0); }
        }
        public pbc::ReadOnlyCollection<global::Sh.Settings.Group.Types.RotatedGood> RotatedGoodsList {
          get { return rotatedGoods_; }
        }

        public bool RandomGoodsNullOrEmpty {
          get { return (null == randomGoods_ || randomGoods_.Count == 0); }
        }
        public pbc::ReadOnlyCollection<global::Sh.Settings.Group.Types.RandomGood> RandomGoodsList {
          get { return randomGoods_; }
        }

        public bool ExclusiveGoodsNullOrEmpty {
          get { return (null == exclusiveGoods_ || exclusiveGoods_.Count == 0); }
        }
        public pbc::ReadOnlyCollection<int> ExclusiveGoodsList {
          get { return exclusiveGoods_; }
        }

        /// <summary>
        /// Writes the name unconditionally as field 1, then each non-empty list under its field
        /// number; field 5 goes through WriteInt32Array.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteString(1, categoryName_);
          if (null != simpleGoods_ && simpleGoods_.Count > 0) {
            output.WriteMessageArray<global::Sh.Settings.Group.Types.SimpleGood>(2, simpleGoods_);
          }
          if (null != rotatedGoods_ && rotatedGoods_.Count > 0) {
            output.WriteMessageArray<global::Sh.Settings.Group.Types.RotatedGood>(3, rotatedGoods_);
          }
          if (null != randomGoods_ && randomGoods_.Count > 0) {
            output.WriteMessageArray<global::Sh.Settings.Group.Types.RandomGood>(4, randomGoods_);
          }
          if (null != exclusiveGoods_ && exclusiveGoods_.Count > 0) {
            output.WriteInt32Array(5, exclusiveGoods_);
          }
        }

        public override int SerializedSize { 
          get { return CalcSerializedSize(); }
        }

        /// <summary>
        /// Sums the field sizes; a message list adds nothing when it is empty.
        /// </summary>
        private int CalcSerializedSize() {
          int serialized = 0;
          serialized += pb::CodedOutputStream.ComputeStringSize(1, categoryName_);
          if (null != simpleGoods_) {
            foreach (global::Sh.Settings.Group.Types.SimpleGood element in simpleGoods_) {
              serialized += pb::CodedOutputStream.ComputeMessageSize(2, element);
            }
          }
          if (null != rotatedGoods_) {
            foreach (global::Sh.Settings.Group.Types.RotatedGood element in rotatedGoods_) {
              serialized += pb::CodedOutputStream.ComputeMessageSize(3, element);
            }
          }
          if (null != randomGoods_) {
            foreach (global::Sh.Settings.Group.Types.RandomGood element in randomGoods_) {
              serialized += pb::CodedOutputStream.ComputeMessageSize(4, element);
            }
          }
          {
            // Field 5 size: each int's varint length plus one tag byte per element, since tag 40
            // fits in a single byte, which matches the unpacked form. Example: ids [1, 300] give 1
            // + 2 = 3 data bytes plus 2 tag bytes, 5 in all. A negative int takes 10 bytes as a
            // varint.
            int dataSize = 0;
            foreach (int element in ExclusiveGoodsList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            serialized += dataSize;
            serialized += 1 * exclusiveGoods_.Count;
          }
          return serialized;
        }

        /// <summary>
        /// Returns 0 for every Category, as in Group.
        /// </summary>
        public override int GetHashCode() {
          return 0;
        }
        /// <summary>
        /// Compares by value: the name with string equality (null equals only null), then each of
        /// the four lists, by reference first and otherwise element by element. The same items in a
        /// different order are unequal.
        /// </summary>
        public override bool Equals(object obj) {
          Category other = obj as Category;
          if (other == null) return false;
          if (categoryName_ != other.categoryName_) return false;
          if (simpleGoods_ != other.simpleGoods_) {
            if (simpleGoods_ == null || other.simpleGoods_ == null) return false;
            if (simpleGoods_.Count != other.simpleGoods_.Count) return false;
            for (int ix = 0; ix < simpleGoods_.Count; ix++) {
              if (!simpleGoods_[ix].Equals(other.simpleGoods_[ix])) return false;
            }
          }
          if (rotatedGoods_ != other.rotatedGoods_) {
            if (rotatedGoods_ == null || other.rotatedGoods_ == null) return false;
            if (rotatedGoods_.Count != other.rotatedGoods_.Count) return false;
            for (int ix = 0; ix < rotatedGoods_.Count; ix++) {
              if (!rotatedGoods_[ix].Equals(other.rotatedGoods_[ix])) return false;
            }
          }
          if (randomGoods_ != other.randomGoods_) {
            if (randomGoods_ == null || other.randomGoods_ == null) return false;
            if (randomGoods_.Count != other.randomGoods_.Count) return false;
            for (int ix = 0; ix < randomGoods_.Count; ix++) {
              if (!randomGoods_[ix].Equals(other.randomGoods_[ix])) return false;
            }
          }
          if (exclusiveGoods_ != other.exclusiveGoods_) {
            if (exclusiveGoods_ == null || other.exclusiveGoods_ == null) return false;
            if (exclusiveGoods_.Count != other.exclusiveGoods_.Count) return false;
            for (int ix = 0; ix < exclusiveGoods_.Count; ix++) {
              if (!exclusiveGoods_[ix].Equals(other.exclusiveGoods_[ix])) return false;
            }
          }
          return true;
        }

        /// <summary>
        /// Lists are printed through the overload without a presence flag, while the name is always
        /// marked present.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("categoryName", true, categoryName_, writer);
          PrintField("simpleGoods", simpleGoods_, writer);
          PrintField("rotatedGoods", rotatedGoods_, writer);
          PrintField("randomGoods", randomGoods_, writer);
          PrintField("exclusiveGoods", exclusiveGoods_, writer);
        }
      }

      /// <summary>
      /// Wraps a single int32 good id in field 1; the default instance has id 0.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class SimpleGood : pb::GeneratedMessageLite<SimpleGood> {
        private static readonly SimpleGood defaultInstance;

        private readonly int goodId_;

        private SimpleGood() {
        }

        public SimpleGood(int _goodId) {
          goodId_ = _goodId;
        }

        /// <summary>
        /// Only tag 8 (field 1, varint) is recognised. If it repeats, the last value read wins,
        /// since each read overwrites goodId_.
        /// </summary>
        public SimpleGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out goodId_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }

        static SimpleGood() {
          defaultInstance = new SimpleGood(0);
          object.ReferenceEquals(global::Sh.Settings.Proto.FestivalShop.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new SimpleGood(input, extensionRegistry);
        }

        public static SimpleGood DefaultInstance {
          get { return defaultInstance; }
        }

        public override SimpleGood DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public int GoodId {
          get { return goodId_; }
        }

        /// <summary>
        /// Field 1 is written even when the id is 0, so a default SimpleGood still produces two
        /// bytes: one tag and one value.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, goodId_);
        }

        public override int SerializedSize { 
          get { return CalcSerializedSize(); }
        }

        private int CalcSerializedSize() {
          int serialized = 0;
          serialized += pb::CodedOutputStream.ComputeInt32Size(1, goodId_);
          return serialized;
        }

        public override int GetHashCode() {
          return 0;
        }
        /// <summary>
        /// Equal only when the ids match; null or another type gives false through the as cast.
        /// </summary>
        public override bool Equals(object obj) {
          SimpleGood other = obj as SimpleGood;
          if (other == null) return false;
          if (goodId_ != other.goodId_) return false;
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("goodId", true, goodId_, writer);
        }
      }

      /// <summary>
      /// Holds a list of int ids as field 1, read in either unpacked (tag 8) or packed (tag 10)
      /// form.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class RotatedGood : pb::GeneratedMessageLite<RotatedGood> {
        private static readonly RotatedGood defaultInstance;

        private readonly pbc::ReadOnlyCollection<int> goodIds_;

        /// <summary>
        /// Wraps rather than copies the list; null becomes the cached empty int collection.
        /// </summary>
        public RotatedGood(scg::IList<int> _goodIds) {
          goodIds_ = null == _goodIds ? pb::ReadOnlyCollectionsCache.Get<int>() : new pbc::ReadOnlyCollection<int>(_goodIds);
        }

        public RotatedGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              case 8:
              case 10: {
                goodIds_ = input.ReadInt32Array(tag);
                break;
              }
            }
          }
          
          // Skipped when an end-group tag caused an early return.
          if (null == goodIds_) {
            goodIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
          }
          input.CheckLastTagZero();
        }

        static RotatedGood() {
          defaultInstance = new RotatedGood(null);
          object.ReferenceEquals(global::Sh.Settings.Proto.FestivalShop.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new RotatedGood(input, extensionRegistry);
        }

        public static RotatedGood DefaultInstance {
          get { return defaultInstance; }
        }

        public override RotatedGood DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public bool GoodIdsNullOrEmpty {
          get { return (null == goodIds_ || goodIds_.Count == 0); }
        }
        public pbc::ReadOnlyCollection<int> GoodIdsList {
          get { return goodIds_; }
        }

        /// <summary>
        /// Writes nothing for an empty list, so an empty RotatedGood serializes to zero bytes.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          if (null != goodIds_ && goodIds_.Count > 0) {
            output.WriteInt32Array(1, goodIds_);
          }
        }

        public override int SerializedSize { 
          get { return CalcSerializedSize(); }
        }

        /// <summary>
        /// One tag byte per id plus each id's varint size. Example: [7, 8, 9] gives 3 value bytes +
        /// 3 tag bytes = 6.
        /// </summary>
        private int CalcSerializedSize() {
          int serialized = 0;
          {
            int dataSize = 0;
            foreach (int element in GoodIdsList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            serialized += dataSize;
            serialized += 1 * goodIds_.Count;
          }
          return serialized;
        }

        public override int GetHashCode() {
          return 0;
        }
        /// <summary>
        /// Order-sensitive, element-by-element comparison of the ids after a reference check.
        /// </summary>
        public override bool Equals(object obj) {
          RotatedGood other = obj as RotatedGood;
          if (other == null) return false;
          if (goodIds_ != other.goodIds_) {
            if (goodIds_ == null || other.goodIds_ == null) return false;
            if (goodIds_.Count != other.goodIds_.Count) return false;
            for (int ix = 0; ix < goodIds_.Count; ix++) {
              if (!goodIds_[ix].Equals(other.goodIds_[ix])) return false;
            }
          }
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("goodIds", goodIds_, writer);
        }
      }

      /// <summary>
      /// Holds a list of WeightedGood entries under field 2 (tag 18 = 2*8+2). Tags for field 1 are
      /// not matched here and go to ParseUnknownField.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class RandomGood : pb::GeneratedMessageLite<RandomGood> {
        private static readonly RandomGood defaultInstance;

        private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Group.Types.WeightedGood> goods_;

        public RandomGood(scg::IList<global::Sh.Settings.Group.Types.WeightedGood> _goods) {
          goods_ = null == _goods ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Group.Types.WeightedGood>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Group.Types.WeightedGood>(_goods);
        }

        public RandomGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              // Replaces, rather than appends to, the list each time this tag is met.
              case 18: {
                goods_ = input.ReadMessageArray<global::Sh.Settings.Group.Types.WeightedGood>(tag, global::Sh.Settings.Group.Types.WeightedGood.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          if (null == goods_) {
            goods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Group.Types.WeightedGood>();
          }
          input.CheckLastTagZero();
        }

        static RandomGood() {
          defaultInstance = new RandomGood(null);
          object.ReferenceEquals(global::Sh.Settings.Proto.FestivalShop.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new RandomGood(input, extensionRegistry);
        }

        public static RandomGood DefaultInstance {
          get { return defaultInstance; }
        }

        public override RandomGood DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public bool GoodsNullOrEmpty {
          get { return (null == goods_ || goods_.Count == 0); }
        }
        public pbc::ReadOnlyCollection<global::Sh.Settings.Group.Types.WeightedGood> GoodsList {
          get { return goods_; }
        }

        /// <summary>
        /// Uses field number 2, matching the tag 18 the parser accepts.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          if (null != goods_ && goods_.Count > 0) {
            output.WriteMessageArray<global::Sh.Settings.Group.Types.WeightedGood>(2, goods_);
          }
        }

        public override int SerializedSize { 
          get { return CalcSerializedSize(); }
        }

        /// <summary>
        /// Each entry adds its tag, length prefix and body as computed by ComputeMessageSize; an
        /// empty list gives 0.
        /// </summary>
        private int CalcSerializedSize() {
          int serialized = 0;
          if (null != goods_) {
            foreach (global::Sh.Settings.Group.Types.WeightedGood element in goods_) {
              serialized += pb::CodedOutputStream.ComputeMessageSize(2, element);
            }
          }
          return serialized;
        }

        public override int GetHashCode() {
          return 0;
        }
        public override bool Equals(object obj) {
          RandomGood other = obj as RandomGood;
          if (other == null) return false;
          if (goods_ != other.goods_) {
            if (goods_ == null || other.goods_ == null) return false;
            if (goods_.Count != other.goods_.Count) return false;
            for (int ix = 0; ix < goods_.Count; ix++) {
              if (!goods_[ix].Equals(other.goods_[ix])) return false;
            }
          }
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("goods", goods_, writer);
        }
      }

      /// <summary>
      /// Holds one optional SimpleGood in field 1 (tag 10, length-delimited); null means absent.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class WeightedGood : pb::GeneratedMessageLite<WeightedGood> {
        private static readonly WeightedGood defaultInstance;

        private readonly global::Sh.Settings.Group.Types.SimpleGood good_;

        private WeightedGood() {
        }

        public WeightedGood(global::Sh.Settings.Group.Types.SimpleGood _good) {
          good_ = _good;
        }

        public WeightedGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              case 10: {
                // Parsed with SimpleGood.DefaultInstance as the prototype. A later occurrence of
                // tag 10 replaces the earlier value.
                good_ = input.ReadMessage<global::Sh.Settings.Group.Types.SimpleGood>(global::Sh.Settings.Group.Types.SimpleGood.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }

        static WeightedGood() {
          // The cast states the null argument's type for the single-argument constructor.
          defaultInstance = new WeightedGood((global::Sh.Settings.Group.Types.SimpleGood)null);
          object.ReferenceEquals(global::Sh.Settings.Proto.FestivalShop.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new WeightedGood(input, extensionRegistry);
        }

        public static WeightedGood DefaultInstance {
          get { return defaultInstance; }
        }

        public override WeightedGood DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public global::Sh.Settings.Group.Types.SimpleGood Good {
          get { return good_; }
        }

        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          // A null good writes nothing, so the default instance serializes to zero bytes.
          if (good_ != null) {
            output.WriteMessage(1, good_);
          }
        }

        public override int SerializedSize { 
          get { return CalcSerializedSize(); }
        }

        private int CalcSerializedSize() {
          int serialized = 0;
          if (good_ != null) {
            serialized += pb::CodedOutputStream.ComputeMessageSize(1, good_);
          }
          return serialized;
        }

        public override int GetHashCode() {
          return 0;
        }
        public override bool Equals(object obj) {
          WeightedGood other = obj as WeightedGood;
          if (other == null) return false;
          // Two null goods are equal. Otherwise SimpleGood.Equals decides, and it returns false
          // when the other good is null.
          if (good_ == null && other.good_ != null || good_ != null && !good_.Equals(other.good_)) return false;
          return true;
        }

        /// <summary>
        /// Passes true as the presence flag even when good_ is null.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("good", true, good_, writer);
        }
      }

    }
    #endregion
  }
}
#endregion
