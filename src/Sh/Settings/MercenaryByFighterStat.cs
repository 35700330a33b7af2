/*
 * Defines three immutable message types for a settings record: a top-level message holding a list
 * of integers and a list of categories, each category holding a name and a list of slots, and each
 * slot holding an id, a diamond count and an optional promo flag. Each type can be built from
 * values or parsed from a coded input stream, where a tag loop fills readonly fields and nested
 * lists are read by passing the child type's DefaultInstance as the prototype whose Create builds
 * each element. Writing walks the same tree back out. CalcSerializedSize and the Equals overrides
 * recurse through the same nesting.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages

  /// <summary>
  /// Root message; its two lists are never null after either public constructor, because a missing
  /// list is replaced by a shared empty collection.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MercenaryByFighterStat : pb::GeneratedMessageLite<MercenaryByFighterStat> {

    private readonly sco::ReadOnlyCollection<int> fighterStat_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.MercenaryByFighterStat.Types.MercenaryCategory> categories_;

    /// <summary>
    /// ReadOnlyCollection wraps the caller's list rather than copying it, so later changes to that
    /// list show through this message.
    /// </summary>
    public MercenaryByFighterStat(scg::IList<int> _fighterStat, scg::IList<global::Sh.Settings.MercenaryByFighterStat.Types.MercenaryCategory> _categories) {
      fighterStat_ = _fighterStat == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_fighterStat);
      categories_ = _categories == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.MercenaryByFighterStat.Types.MercenaryCategory>() : new sco::ReadOnlyCollection<global::Sh.Settings.MercenaryByFighterStat.Types.MercenaryCategory>(_categories);
    }

    /// <summary>
    /// Reads tags until the stream reports none left or an end-group tag appears, and keeps only
    /// the last array read for each field.
    /// </summary>
    public MercenaryByFighterStat(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
        // A tag of zero can never encode a valid field number, so it is rejected instead of
        // skipped.
        case 0: {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        default: {
          // An end-group tag ends this message when it is nested as a group, and returns before
          // the empty-list fallback below runs.
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          // The base class handles tags for fields this type does not declare, so newer data with
          // extra fields still parses.
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        // Both encodings of field 1 are accepted: tag 8 is (1<<3)|0, one unpacked varint, and tag
        // 10 is (1<<3)|2, a length-delimited packed run.
        case 8:
        case 10: {
          fighterStat_ = input.ReadInt32Array(tag);
          break;
        }
        // Tag 18 is field 2 with wire type 2, one length-prefixed category per occurrence.
        case 18: {
          categories_ = input.ReadMessageArray<global::Sh.Settings.MercenaryByFighterStat.Types.MercenaryCategory>(tag, global::Sh.Settings.MercenaryByFighterStat.Types.MercenaryCategory.DefaultInstance, extensionRegistry);
          break;
        }
      }
      }

      // Absent fields leave the readonly lists null after the loop, so they are swapped for the
      // cached empty collections here.
      if (fighterStat_ == null) { 
        fighterStat_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      if (categories_ == null) { 
        categories_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.MercenaryByFighterStat.Types.MercenaryCategory>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Built with null lists, so the default instance carries the shared empty collections.
    /// </summary>
    private static readonly MercenaryByFighterStat defaultInstance = new MercenaryByFighterStat(default(scg::IList<int>), default(scg::IList<global::Sh.Settings.MercenaryByFighterStat.Types.MercenaryCategory>));

    /// <summary>
    /// Touching CrusadeBattleShop.Descriptor forces that type's static initialization to run before
    /// this type is first used.
    /// </summary>
    static MercenaryByFighterStat() {
      object.ReferenceEquals(global::Sh.Settings.CrusadeBattleShop.Descriptor, null);
    }

    /// <summary>
    /// Called on DefaultInstance by the array readers to build each parsed element from the stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new MercenaryByFighterStat(input, extensionRegistry);
    }

    public static MercenaryByFighterStat DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override MercenaryByFighterStat DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Only Count is checked; after either public constructor the list is never null.
    /// </summary>
    public bool FighterStatNullOrEmpty { get { return fighterStat_.Count == 0; } }
    public sco::ReadOnlyCollection<int> FighterStatList {
      get { return fighterStat_; }
    }
    
    public bool CategoriesNullOrEmpty { get { return categories_.Count == 0; } }
    public sco::ReadOnlyCollection<global::Sh.Settings.MercenaryByFighterStat.Types.MercenaryCategory> CategoriesList {
      get { return categories_; }
    }

    /// <summary>
    /// Empty lists are skipped entirely, so a message with both lists empty writes zero bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (fighterStat_ != null && fighterStat_.Count > 0) {
        output.WriteInt32Array(1, fighterStat_);
      }
      if (categories_ != null && categories_.Count > 0) {
        output.WriteMessageArray(2, categories_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// For [1, 300] the loop adds 1 + 2 data bytes (300 needs two varint bytes), then one tag byte
    /// per element adds 2, giving 5; a negative int adds ten data bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        foreach (int element in FighterStatList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Each element is counted with its own one-byte tag 8, which matches the unpacked encoding
        // of field 1.
        size += 1 * fighterStat_.Count;
      }
      // Each category adds its tag, length prefix and body, which recurses into
      // MercenaryCategory.CalcSerializedSize.
      if (categories_ != null) {
        foreach (global::Sh.Settings.MercenaryByFighterStat.Types.MercenaryCategory element in categories_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Lists match only when they are the same length and equal element by element in the same
    /// order.
    /// </summary>
    public override bool Equals(object obj) {
      MercenaryByFighterStat other = obj as MercenaryByFighterStat;
      if (other == null) return false;
      // The reference check lets two messages sharing one collection, such as the cached empty
      // list, skip the element loop.
      if (fighterStat_ != other.fighterStat_) {
        if(fighterStat_.Count != other.fighterStat_.Count) {
          return false;
        }
        for (int ix = 0; ix < fighterStat_.Count; ix++) {
          if(fighterStat_[ix] != other.fighterStat_[ix]) {
            return false;
          }
        }
      }
      if (categories_ != other.categories_) {
        if(categories_.Count != other.categories_.Count) {
          return false;
        }
        for (int ix = 0; ix < categories_.Count; ix++) {
          if(!categories_[ix].Equals(other.categories_[ix])) {
            return false;
          }
        }
      }
      return true;
    }
    /// <summary>
    /// Writes each field by name into the text builder through the base class's PrintField helpers.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("fighterStat", fighterStat_, writer);
      PrintField("categories", categories_, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// A named group of slots; the name is written on every serialization while the slot list is
      /// written only when non-empty.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class MercenaryCategory : pb::GeneratedMessageLite<MercenaryCategory> {
        private readonly string categoryName_;
        private readonly sco::ReadOnlyCollection<global::Sh.Settings.MercenaryByFighterStat.Types.MercenarySlot> slots_;

        /// <summary>
        /// Leaves categoryName_ null and slots_ as the cached empty list.
        /// </summary>
        private MercenaryCategory() {
          slots_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.MercenaryByFighterStat.Types.MercenarySlot>();
        }

        public MercenaryCategory(string _categoryName, scg::IList<global::Sh.Settings.MercenaryByFighterStat.Types.MercenarySlot> _slots) {
          categoryName_ = _categoryName;
          slots_ = _slots == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.MercenaryByFighterStat.Types.MercenarySlot>() : new sco::ReadOnlyCollection<global::Sh.Settings.MercenaryByFighterStat.Types.MercenarySlot>(_slots);
        }

        /// <summary>
        /// Tag 10 is field 1 (the name, length-delimited) and tag 18 is field 2 (one slot message
        /// per occurrence).
        /// </summary>
        public MercenaryCategory(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              // A readonly field may be passed as an out argument here because assignment happens
              // inside a constructor.
              input.ReadString(out categoryName_);
              break;
            }
            case 18: {
              slots_ = input.ReadMessageArray<global::Sh.Settings.MercenaryByFighterStat.Types.MercenarySlot>(tag, global::Sh.Settings.MercenaryByFighterStat.Types.MercenarySlot.DefaultInstance, extensionRegistry);
              break;
            }
          }
          }

          if (slots_ == null) { 
            slots_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.MercenaryByFighterStat.Types.MercenarySlot>();
          }
          input.CheckLastTagZero();
        }

        /// <summary>
        /// The default category has a null name and the shared empty slot list.
        /// </summary>
        private static readonly MercenaryCategory defaultInstance = new MercenaryCategory(default(string), default(scg::IList<global::Sh.Settings.MercenaryByFighterStat.Types.MercenarySlot>));

        static MercenaryCategory() {
          object.ReferenceEquals(global::Sh.Settings.CrusadeBattleShop.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new MercenaryCategory(input, extensionRegistry);
        }

        public static MercenaryCategory DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override MercenaryCategory DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public string CategoryName {
          get { return categoryName_; }
        }
        
        public bool SlotsNullOrEmpty { get { return slots_.Count == 0; } }
        public sco::ReadOnlyCollection<global::Sh.Settings.MercenaryByFighterStat.Types.MercenarySlot> SlotsList {
          get { return slots_; }
        }

        /// <summary>
        /// The name has no presence check, unlike the slot list, so field 1 goes out even when the
        /// name is empty.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteString(1, categoryName_);
          if (slots_ != null && slots_.Count > 0) {
            output.WriteMessageArray(2, slots_);
          }
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// Size is the name's tag, length and bytes plus, for each slot, its tag, length prefix and
        /// body.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeStringSize(1, categoryName_);
          if (slots_ != null) {
            foreach (global::Sh.Settings.MercenaryByFighterStat.Types.MercenarySlot element in slots_) {
              size += pb::CodedOutputStream.ComputeMessageSize(2, element);
            }
          }
          return size;
        }

        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        public override bool Equals(object obj) {
          MercenaryCategory other = obj as MercenaryCategory;
          if (other == null) return false;
          // String inequality in C# compares by value with ordinal comparison, and two null names
          // count as equal.
          if (categoryName_ != other.categoryName_) return false;
          if (slots_ != other.slots_) {
            if(slots_.Count != other.slots_.Count) {
              return false;
            }
            for (int ix = 0; ix < slots_.Count; ix++) {
              if(!slots_[ix].Equals(other.slots_[ix])) {
                return false;
              }
            }
          }
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("categoryName", true, categoryName_, writer);
          PrintField("slots", slots_, writer);
        }
      }

      /// <summary>
      /// One purchasable slot; the promo flag tracks presence separately so an unset flag can be
      /// told apart from an explicit value.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class MercenarySlot : pb::GeneratedMessageLite<MercenarySlot> {
        private readonly int slotId_;
        private readonly int diamonds_;
        /// <summary>
        /// Set only when the flag was supplied or parsed; it decides whether field 4 is written,
        /// sized, compared and printed.
        /// </summary>
        private readonly bool hasIsFreeInPromo;
        /// <summary>
        /// Defaults to true, so IsFreeInPromo reads true even when HasIsFreeInPromo is false.
        /// </summary>
        private readonly bool isFreeInPromo_ = true;

        private MercenarySlot() { }

        /// <summary>
        /// A null _isFreeInPromo leaves the flag unset with value true; any non-null value marks it
        /// present.
        /// </summary>
        public MercenarySlot(int _slotId, int _diamonds, bool? _isFreeInPromo) {
          slotId_ = _slotId;
          diamonds_ = _diamonds;
          if (_isFreeInPromo != null) {
            isFreeInPromo_ = _isFreeInPromo.Value;
            hasIsFreeInPromo = true;
          }
        }

        public MercenarySlot(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Tags 8 and 16 are varint fields 1 and 2; tag 32 is varint field 4. No field 3 is
            // read, so it goes to the unknown-field path.
            case 8: {
              input.ReadInt32(out slotId_);
              break;
            }
            case 16: {
              input.ReadInt32(out diamonds_);
              break;
            }
            case 32: {
              // The return value of ReadBool is stored as presence, so the flag counts as set only
              // when a value was read.
              hasIsFreeInPromo = input.ReadBool(out isFreeInPromo_);
              break;
            }
          }
          }

          input.CheckLastTagZero();
        }

        /// <summary>
        /// Unlike the root and category defaults, this instance marks the flag as present with
        /// value true.
        /// </summary>
        private static readonly MercenarySlot defaultInstance = new MercenarySlot(0, 0, (bool?) true);

        static MercenarySlot() {
          object.ReferenceEquals(global::Sh.Settings.CrusadeBattleShop.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new MercenarySlot(input, extensionRegistry);
        }

        public static MercenarySlot DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override MercenarySlot DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int SlotId {
          get { return slotId_; }
        }
        
        public int Diamonds {
          get { return diamonds_; }
        }
        
        public bool HasIsFreeInPromo {
          get { return hasIsFreeInPromo; }
        }
        public bool IsFreeInPromo {
          get { return isFreeInPromo_; }
        }

        /// <summary>
        /// Id and diamonds are written on every call, even at zero, while field 4 is written only
        /// when present.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, slotId_);
          output.WriteInt32(2, diamonds_);
          if (hasIsFreeInPromo) {
            output.WriteBool(4, isFreeInPromo_);
          }
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// For slot id 3 and 150 diamonds: field 1 takes tag 1 + value 1 = 2, field 2 takes tag 1 +
        /// value 2 = 3, so 5; a present flag adds 2 more, giving 7.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, slotId_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, diamonds_);
          if (hasIsFreeInPromo) {
            size += pb::CodedOutputStream.ComputeBoolSize(4, isFreeInPromo_);
          }
          return size;
        }

        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        /// <summary>
        /// The flag values are compared only when both sides have it present, so two unset flags
        /// match whatever their stored values.
        /// </summary>
        public override bool Equals(object obj) {
          MercenarySlot other = obj as MercenarySlot;
          if (other == null) return false;
          if (slotId_ != other.slotId_) return false;
          if (diamonds_ != other.diamonds_) return false;
          if (hasIsFreeInPromo != other.hasIsFreeInPromo || 
              (hasIsFreeInPromo && !isFreeInPromo_.Equals(other.isFreeInPromo_))) return false;
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("slotId", true, slotId_, writer);
          PrintField("diamonds", true, diamonds_, writer);
          // Passing hasIsFreeInPromo as the presence argument lets PrintField leave out an unset
          // flag.
          PrintField("isFreeInPromo", hasIsFreeInPromo, isFreeInPromo_, writer);
        }
      }

    }
    #endregion
    
  }

  #endregion
  
}

#endregion Designer generated code
