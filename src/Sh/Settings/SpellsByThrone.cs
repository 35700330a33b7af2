#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  
  /// <summary>
  /// Immutable message holding an int throne value and an ordered list of SpellCategory messages.
  /// It is built either from values through the public constructor or by parsing a coded stream,
  /// and it writes itself back out with field 1 for the throne and field 2 for each category.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SpellsByThrone : pb::GeneratedMessageLite<SpellsByThrone> {
    /// <summary>
    /// Shared instance with throne 0 and an empty category list, set once by the static constructor
    /// and returned by DefaultInstance and DefaultInstanceForType.
    /// </summary>
    private static readonly SpellsByThrone defaultInstance;

    private readonly int throne_;
    /// <summary>
    /// Kept as a read-only wrapper so callers can enumerate the categories but cannot add to or
    /// remove from them through this message.
    /// </summary>
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.SpellsByThrone.Types.SpellCategory> categories_;
    private SpellsByThrone() {
      categories_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SpellsByThrone.Types.SpellCategory>();
    }
    
    /// <summary>
    /// A null list becomes the cached empty collection. A non-null list is wrapped rather than
    /// copied by ReadOnlyCollection, so later changes to the caller's list show through
    /// CategoriesList.
    /// </summary>
    public SpellsByThrone(
        int _throne,
        scg::IList<global::Sh.Settings.SpellsByThrone.Types.SpellCategory> _categories) {
      throne_ = _throne;
      categories_ = _categories == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SpellsByThrone.Types.SpellCategory>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.SpellsByThrone.Types.SpellCategory>(_categories);
    }
    
    /// <summary>
    /// Parses fields until ReadTag reports no more tags. The readonly fields are filled through out
    /// and assignment, which C# allows only inside a constructor, so parsing has to stay here.
    /// Fields that never appear keep their zero value: throne stays 0.
    /// </summary>
    public SpellsByThrone(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 would mean field number 0, which the protocol buffer wire format does not allow,
          // so it is rejected instead of being treated as data.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was embedded as a group, so parsing stops here
            // and control returns to the enclosing reader.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags for field numbers this message does not define are handed to ParseUnknownField,
            // so newer data with extra fields still parses.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is field 1 with varint wire type, since (1 << 3) | 0 = 8.
          case 8: {
            input.ReadInt32(out throne_);
            break;
          }
          // Tag 18 is field 2, length-delimited, since (2 << 3) | 2 = 18. The field takes whatever
          // collection the call returns, so a later run of tag 18 replaces what an earlier one
          // set.
          case 18: {
            categories_ = input.ReadMessageArray<global::Sh.Settings.SpellsByThrone.Types.SpellCategory>(tag, global::Sh.Settings.SpellsByThrone.Types.SpellCategory.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // If tag 18 never appeared, the field is still null here. Substituting the cached empty
      // collection lets CategoriesNullOrEmpty and Equals call Count without a null check.
      if (categories_ == null) {
        categories_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SpellsByThrone.Types.SpellCategory>();
      }

      input.CheckLastTagZero();
    }

    /// <summary>
    /// Builds the default instance with throne 0 and no categories.
    /// </summary>
    static SpellsByThrone() {
      defaultInstance = new SpellsByThrone(0, null);
      // Reading the Descriptor field makes the runtime run CrusadeBattleShop's static
      // initialization before this type is used. The comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.Settings.CrusadeBattleShop.Descriptor, null);
    }

    /// <summary>
    /// Factory used through the base type: it parses a new SpellsByThrone from the stream, with
    /// DefaultInstanceForType as the prototype.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SpellsByThrone(input, extensionRegistry);
    }

    public static SpellsByThrone DefaultInstance {
      get { return defaultInstance; }
    }

    public override SpellsByThrone DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int Throne {
      get { return throne_; }
    }

    /// <summary>
    /// Only tests Count. This works because every path shown that finishes normally leaves the
    /// field non-null.
    /// </summary>
    public bool CategoriesNullOrEmpty {
      get { return categories_.Count == 0; }
    }

    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.SpellsByThrone.Types.SpellCategory> CategoriesList {
      get { return categories_; }
    }

    /// <summary>
    /// Fields go out in ascending field-number order, matching the order CalcSerializedSize counts
    /// them.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The throne is written even when it is 0, so a default message still produces bytes. Throne
      // 0 encodes as tag byte 8 followed by value byte 0.
      output.WriteInt32(1, throne_);
      // An empty list writes nothing, which decodes back to the same empty list through the null
      // fallback in the parsing constructor.
      if (categories_ != null && categories_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.SpellsByThrone.Types.SpellCategory>(2, categories_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Sums the encoded size of each field as tag plus payload. For example, throne 5 gives 1 + 1 =
    /// 2 bytes. A negative throne is a 10-byte varint, giving 11 bytes. Each category adds 1 tag
    /// byte, a length varint, and that category's own size.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, throne_);
      if (categories_ != null) {
        foreach (global::Sh.Settings.SpellsByThrone.Types.SpellCategory element in categories_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }

    /// <summary>
    /// A constant hash means any two messages that Equals reports equal also share a hash code.
    /// Hashed collections therefore place every instance in the same bucket.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Compares field by field and returns false at the first difference. A throne mismatch is
    /// checked first because it is the cheapest test.
    /// </summary>
    public override bool Equals(object obj) {
      SpellsByThrone other = obj as SpellsByThrone;
      if (other == null) return false;
      if (throne_ != other.throne_) return false;
      // When both fields refer to the same collection, the element loop is skipped. Otherwise
      // counts and then elements are compared position by position, so [A, B] and [B, A] are
      // unequal.
      if ((object)categories_ != (object)other.categories_) {
        if (categories_.Count != other.categories_.Count) return false;
        for (int i = 0; i < categories_.Count; i++) {
          if (!categories_[i].Equals(other.categories_[i])) return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Appends a text form of each field, in field order, to the given builder.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("throne", true, throne_, writer);
      PrintField<global::Sh.Settings.SpellsByThrone.Types.SpellCategory>("categories", categories_, writer);
    }
    
    #region Nested types
    /// <summary>
    /// Container for the message types nested under SpellsByThrone.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Immutable message with a category name (field 1) and an ordered list of Spell messages
      /// (field 2). Its structure and parsing rules mirror the outer message.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class SpellCategory : pb::GeneratedMessageLite<SpellCategory> {
        private static readonly SpellCategory defaultInstance;

        private readonly string categoryName_;
        private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.SpellsByThrone.Types.Spell> spells_;
        private SpellCategory() {
          spells_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SpellsByThrone.Types.Spell>();
        }
        
        /// <summary>
        /// A null spell list becomes the cached empty collection. A non-null list is wrapped, not
        /// copied, so the caller's later edits remain visible.
        /// </summary>
        public SpellCategory(
            string _categoryName,
            scg::IList<global::Sh.Settings.SpellsByThrone.Types.Spell> _spells) {
          categoryName_ = _categoryName;
          spells_ = _spells == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SpellsByThrone.Types.Spell>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.SpellsByThrone.Types.Spell>(_spells);
        }
        
        /// <summary>
        /// Parses the name and the spells. A name that never appears stays null, because strings
        /// default to null and no fallback is applied to them.
        /// </summary>
        public SpellCategory(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              // Tag 10 is field 1, length-delimited: (1 << 3) | 2 = 10.
              case 10: {
                input.ReadString(out categoryName_);
                break;
              }
              // Tag 18 is field 2, length-delimited, and holds the spell messages.
              case 18: {
                spells_ = input.ReadMessageArray<global::Sh.Settings.SpellsByThrone.Types.Spell>(tag, global::Sh.Settings.SpellsByThrone.Types.Spell.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          // Replaces a missing spell list with the cached empty collection so SpellsNullOrEmpty
          // can read Count.
          if (spells_ == null) {
            spells_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SpellsByThrone.Types.Spell>();
          }

          input.CheckLastTagZero();
        }

        /// <summary>
        /// The default category has a null name and no spells. The string cast picks the string
        /// overload of the constructor for the null argument.
        /// </summary>
        static SpellCategory() {
          defaultInstance = new SpellCategory((string)null, null);
          object.ReferenceEquals(global::Sh.Settings.CrusadeBattleShop.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new SpellCategory(input, extensionRegistry);
        }

        public static SpellCategory DefaultInstance {
          get { return defaultInstance; }
        }

        public override SpellCategory DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public string CategoryName {
          get { return categoryName_; }
        }

        public bool SpellsNullOrEmpty {
          get { return spells_.Count == 0; }
        }

        public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.SpellsByThrone.Types.Spell> SpellsList {
          get { return spells_; }
        }

        /// <summary>
        /// The name is always written, then the spells only when there is at least one.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteString(1, categoryName_);
          if (spells_ != null && spells_.Count > 0) {
            output.WriteMessageArray<global::Sh.Settings.SpellsByThrone.Types.Spell>(2, spells_);
          }
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        /// <summary>
        /// Adds the string size of field 1 plus one tag, length and body for each spell. With one
        /// default Spell of 10 bytes, the spells part is 1 + 1 + 10 = 12 bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeStringSize(1, categoryName_);
          if (spells_ != null) {
            foreach (global::Sh.Settings.SpellsByThrone.Types.Spell element in spells_) {
              size += pb::CodedOutputStream.ComputeMessageSize(2, element);
            }
          }
          return size;
        }

        public override int GetHashCode() {
          return 0;
        }

        /// <summary>
        /// Equal when the names and the spell lists match in order.
        /// </summary>
        public override bool Equals(object obj) {
          SpellCategory other = obj as SpellCategory;
          if (other == null) return false;
          // The C# string operator compares by value, and two null names count as equal.
          if (categoryName_ != other.categoryName_) return false;
          if ((object)spells_ != (object)other.spells_) {
            if (spells_.Count != other.spells_.Count) return false;
            for (int i = 0; i < spells_.Count; i++) {
              if (!spells_[i].Equals(other.spells_[i])) return false;
            }
          }
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("categoryName", true, categoryName_, writer);
          PrintField<global::Sh.Settings.SpellsByThrone.Types.Spell>("spells", spells_, writer);
        }

      }

      /// <summary>
      /// Immutable message of five scalar fields, numbered 1 to 5 in the order id, spellId, count,
      /// diamonds, consumable. It holds no collections, so no empty-list fallback is needed.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Spell : pb::GeneratedMessageLite<Spell> {
        private static readonly Spell defaultInstance;

        private readonly int id_;
        private readonly int spellId_;
        private readonly int count_;
        private readonly int diamonds_;
        private readonly bool consumable_;
        private Spell() { }
        
        public Spell(
            int _id,
            int _spellId,
            int _count,
            int _diamonds,
            bool _consumable) {
          id_ = _id;
          spellId_ = _spellId;
          count_ = _count;
          diamonds_ = _diamonds;
          consumable_ = _consumable;
        }
        
        /// <summary>
        /// Every field defaults to 0 or false when its tag does not appear.
        /// </summary>
        public Spell(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              // Tags 8, 16, 24, 32 and 40 are fields 1 to 5, all varint, since each is the field
              // number shifted left by 3.
              case 8: {
                input.ReadInt32(out id_);
                break;
              }
              case 16: {
                input.ReadInt32(out spellId_);
                break;
              }
              case 24: {
                input.ReadInt32(out count_);
                break;
              }
              case 32: {
                input.ReadInt32(out diamonds_);
                break;
              }
              case 40: {
                input.ReadBool(out consumable_);
                break;
              }
            }
          }

          input.CheckLastTagZero();
        }

        static Spell() {
          // All-zero default. Written out it takes 10 bytes: 2 bytes for each of the four int
          // fields and 2 for the bool.
          defaultInstance = new Spell(0, 0, 0, 0, false);
          object.ReferenceEquals(global::Sh.Settings.CrusadeBattleShop.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new Spell(input, extensionRegistry);
        }

        public static Spell DefaultInstance {
          get { return defaultInstance; }
        }

        public override Spell DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public int Id {
          get { return id_; }
        }

        public int SpellId {
          get { return spellId_; }
        }

        public int Count {
          get { return count_; }
        }

        public int Diamonds {
          get { return diamonds_; }
        }

        public bool Consumable {
          get { return consumable_; }
        }

        /// <summary>
        /// All five fields are written unconditionally, in field-number order.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, id_);
          output.WriteInt32(2, spellId_);
          output.WriteInt32(3, count_);
          output.WriteInt32(4, diamonds_);
          output.WriteBool(5, consumable_);
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        /// <summary>
        /// Each int adds a 1-byte tag plus its varint. For example, diamonds 300 takes 1 + 2 = 3
        /// bytes, and a negative value takes 1 + 10 = 11 bytes. The bool always adds 2 bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, spellId_);
          size += pb::CodedOutputStream.ComputeInt32Size(3, count_);
          size += pb::CodedOutputStream.ComputeInt32Size(4, diamonds_);
          size += pb::CodedOutputStream.ComputeBoolSize(5, consumable_);
          return size;
        }

        public override int GetHashCode() {
          return 0;
        }

        /// <summary>
        /// Compares all five fields. Two spells are equal only when every value matches.
        /// </summary>
        public override bool Equals(object obj) {
          Spell other = obj as Spell;
          if (other == null) return false;
          if (id_ != other.id_) return false;
          if (spellId_ != other.spellId_) return false;
          if (count_ != other.count_) return false;
          if (diamonds_ != other.diamonds_) return false;
          if (consumable_ != other.consumable_) return false;
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("id", true, id_, writer);
          PrintField("spellId", true, spellId_, writer);
          PrintField("count", true, count_, writer);
          PrintField("diamonds", true, diamonds_, writer);
          PrintField("consumable", true, consumable_, writer);
        }

      }
      
    }
    #endregion
    
  }
  #region Extensions
  /// <summary>
  /// Holds a Descriptor and an extension hook for the castle customization messages below.
  /// Descriptor is set to null, and RegisterAllExtensions adds nothing to the registry.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CustomizeCastle {
    /// <summary>
    /// Read by the static constructors of the messages below only to force this class's static
    /// initialization first.
    /// </summary>
    internal static readonly object Descriptor;
    static CustomizeCastle() {
      Descriptor = null;
    }
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
  #endregion
  #region Messages
  /// <summary>
  /// Immutable settings message with three ordered lists and one int. Categories are field 1,
  /// groups field 2, the minimum throne room grade field 3, and source groups field 4.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CustomizeCastleSettings : pb::GeneratedMessageLite<CustomizeCastleSettings> {
    private static readonly CustomizeCastleSettings defaultInstance;

    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.CustomizeCastleCategory> categories_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.CustomizeCastleGroup> groups_;
    private readonly int minThroneRoomGrade_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.CustomizeSourceGroup> sourceGroups_;
    private CustomizeCastleSettings() {
      categories_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CustomizeCastleCategory>();
      groups_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CustomizeCastleGroup>();
      sourceGroups_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CustomizeSourceGroup>();
    }
    
    /// <summary>
    /// The parameter order differs from the field numbers: the grade comes first here but is field
    /// 3 on the wire. Null lists become cached empty collections, and non-null lists are wrapped
    /// without copying.
    /// </summary>
    public CustomizeCastleSettings(
        int _minThroneRoomGrade,
        scg::IList<global::Sh.Settings.CustomizeCastleCategory> _categories,
        scg::IList<global::Sh.Settings.CustomizeCastleGroup> _groups,
        scg::IList<global::Sh.Settings.CustomizeSourceGroup> _sourceGroups) {
      categories_ = _categories == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CustomizeCastleCategory>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.CustomizeCastleCategory>(_categories);
      groups_ = _groups == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CustomizeCastleGroup>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.CustomizeCastleGroup>(_groups);
      minThroneRoomGrade_ = _minThroneRoomGrade;
      sourceGroups_ = _sourceGroups == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CustomizeSourceGroup>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.CustomizeSourceGroup>(_sourceGroups);
    }
    
    /// <summary>
    /// Parses the four fields. After the loop, any list whose tag never appeared is replaced with a
    /// cached empty collection, and the grade stays 0 if absent.
    /// </summary>
    public CustomizeCastleSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tags 10, 18 and 34 are fields 1, 2 and 4, all length-delimited. Tag 24 is field 3 as a
          // varint.
          case 10: {
            categories_ = input.ReadMessageArray<global::Sh.Settings.CustomizeCastleCategory>(tag, global::Sh.Settings.CustomizeCastleCategory.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            groups_ = input.ReadMessageArray<global::Sh.Settings.CustomizeCastleGroup>(tag, global::Sh.Settings.CustomizeCastleGroup.DefaultInstance, extensionRegistry);
            break;
          }
          case 24: {
            input.ReadInt32(out minThroneRoomGrade_);
            break;
          }
          case 34: {
            sourceGroups_ = input.ReadMessageArray<global::Sh.Settings.CustomizeSourceGroup>(tag, global::Sh.Settings.CustomizeSourceGroup.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Each of the three lists gets its own fallback, so a stream holding only some of them
      // leaves the others empty rather than null.
      if (categories_ == null) {
        categories_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CustomizeCastleCategory>();
      }
      if (groups_ == null) {
        groups_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CustomizeCastleGroup>();
      }
      if (sourceGroups_ == null) {
        sourceGroups_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CustomizeSourceGroup>();
      }

      input.CheckLastTagZero();
    }

    /// <summary>
    /// The default has grade 0 and three empty lists.
    /// </summary>
    static CustomizeCastleSettings() {
      defaultInstance = new CustomizeCastleSettings(0, null, null, null);
      object.ReferenceEquals(global::Sh.Settings.CustomizeCastle.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CustomizeCastleSettings(input, extensionRegistry);
    }

    public static CustomizeCastleSettings DefaultInstance {
      get { return defaultInstance; }
    }

    public override CustomizeCastleSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public bool CategoriesNullOrEmpty {
      get { return categories_.Count == 0; }
    }

    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.CustomizeCastleCategory> CategoriesList {
      get { return categories_; }
    }

    public bool GroupsNullOrEmpty {
      get { return groups_.Count == 0; }
    }

    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.CustomizeCastleGroup> GroupsList {
      get { return groups_; }
    }

    public int MinThroneRoomGrade {
      get { return minThroneRoomGrade_; }
    }

    public bool SourceGroupsNullOrEmpty {
      get { return sourceGroups_.Count == 0; }
    }

    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.CustomizeSourceGroup> SourceGroupsList {
      get { return sourceGroups_; }
    }

    /// <summary>
    /// Writes in field order 1 to 4. Each list is written only when non-empty, while the grade is
    /// written even when it is 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (categories_ != null && categories_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.CustomizeCastleCategory>(1, categories_);
      }
      if (groups_ != null && groups_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.CustomizeCastleGroup>(2, groups_);
      }
      output.WriteInt32(3, minThroneRoomGrade_);
      if (sourceGroups_ != null && sourceGroups_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.CustomizeSourceGroup>(4, sourceGroups_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Sums a tag, length and body for each element of the three lists, plus the grade. For
    /// example, grade 0 and no list entries gives 2 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (categories_ != null) {
        foreach (global::Sh.Settings.CustomizeCastleCategory element in categories_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (groups_ != null) {
        foreach (global::Sh.Settings.CustomizeCastleGroup element in groups_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      size += pb::CodedOutputStream.ComputeInt32Size(3, minThroneRoomGrade_);
      if (sourceGroups_ != null) {
        foreach (global::Sh.Settings.CustomizeSourceGroup element in sourceGroups_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Checks the lists and the grade in field order. Each list uses the same shortcut: the same
    /// reference counts as equal, otherwise counts and then elements are compared in order.
    /// </summary>
    public override bool Equals(object obj) {
      CustomizeCastleSettings other = obj as CustomizeCastleSettings;
      if (other == null) return false;
      if ((object)categories_ != (object)other.categories_) {
        if (categories_.Count != other.categories_.Count) return false;
        for (int i = 0; i < categories_.Count; i++) {
          if (!categories_[i].Equals(other.categories_[i])) return false;
        }
      }
      if ((object)groups_ != (object)other.groups_) {
        if (groups_.Count != other.groups_.Count) return false;
        for (int i = 0; i < groups_.Count; i++) {
          if (!groups_[i].Equals(other.groups_[i])) return false;
        }
      }
      if (minThroneRoomGrade_ != other.minThroneRoomGrade_) return false;
      if ((object)sourceGroups_ != (object)other.sourceGroups_) {
        if (sourceGroups_.Count != other.sourceGroups_.Count) return false;
        for (int i = 0; i < sourceGroups_.Count; i++) {
          if (!sourceGroups_[i].Equals(other.sourceGroups_[i])) return false;
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField<global::Sh.Settings.CustomizeCastleCategory>("categories", categories_, writer);
      PrintField<global::Sh.Settings.CustomizeCastleGroup>("groups", groups_, writer);
      PrintField("minThroneRoomGrade", true, minThroneRoomGrade_, writer);
      PrintField<global::Sh.Settings.CustomizeSourceGroup>("sourceGroups", sourceGroups_, writer);
    }

  }

  /// <summary>
  /// Immutable message with a CustomizeCastleType (field 1), a string from NameLid (field 2), and
  /// an ordered list of CustomizeCastleItemInfo (field 3).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CustomizeCastleCategory : pb::GeneratedMessageLite<CustomizeCastleCategory> {
    private static readonly CustomizeCastleCategory defaultInstance;

    /// <summary>
    /// The initializer runs in every constructor, including the parsing one, so a stream without
    /// tag 8 leaves the type as CUSTOMIZE_FLAG.
    /// </summary>
    private readonly global::Sh.Settings.CustomizeCastleType type_ = global::Sh.Settings.CustomizeCastleType.CUSTOMIZE_FLAG;
    private readonly string nameLid_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.CustomizeCastleItemInfo> items_;
    private CustomizeCastleCategory() {
      items_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CustomizeCastleItemInfo>();
    }
    
    /// <summary>
    /// A null item list becomes the cached empty collection, and a non-null list is wrapped without
    /// copying.
    /// </summary>
    public CustomizeCastleCategory(
        global::Sh.Settings.CustomizeCastleType _type,
        string _nameLid,
        scg::IList<global::Sh.Settings.CustomizeCastleItemInfo> _items) {
      type_ = _type;
      nameLid_ = _nameLid;
      items_ = _items == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CustomizeCastleItemInfo>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.CustomizeCastleItemInfo>(_items);
    }
    
    public CustomizeCastleCategory(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Tag 8 is field 1 as a varint. The value is read into the field by reference, so the
            // initializer's CUSTOMIZE_FLAG is what it holds before the read.
            input.ReadEnum<global::Sh.Settings.CustomizeCastleType>(ref type_);
            break;
          }
          case 18: {
            input.ReadString(out nameLid_);
            break;
          }
          // Tag 26 is field 3, length-delimited: (3 << 3) | 2 = 26.
          case 26: {
            items_ = input.ReadMessageArray<global::Sh.Settings.CustomizeCastleItemInfo>(tag, global::Sh.Settings.CustomizeCastleItemInfo.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      if (items_ == null) {
        items_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CustomizeCastleItemInfo>();
      }

      input.CheckLastTagZero();
    }

    static CustomizeCastleCategory() {
      defaultInstance = new CustomizeCastleCategory(global::Sh.Settings.CustomizeCastleType.CUSTOMIZE_FLAG, null, null);
      object.ReferenceEquals(global::Sh.Settings.CustomizeCastle.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CustomizeCastleCategory(input, extensionRegistry);
    }

    public static CustomizeCastleCategory DefaultInstance {
      get { return defaultInstance; }
    }

    public override CustomizeCastleCategory DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public global::Sh.Settings.CustomizeCastleType Type {
      get { return type_; }
    }

    public string NameLid {
      get { return nameLid_; }
    }

    public bool ItemsNullOrEmpty {
      get { return items_.Count == 0; }
    }

    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.CustomizeCastleItemInfo> ItemsList {
      get { return items_; }
    }

    /// <summary>
    /// The type and the name are always written, and the items only when there is at least one.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The enum goes out as its integer value, with the enum value also passed along.
      output.WriteEnum(1, (int)type_, type_);
      output.WriteString(2, nameLid_);
      if (items_ != null && items_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.CustomizeCastleItemInfo>(3, items_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Counts the enum through the Type property, which returns the same field that WriteTo writes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int)Type);
      size += pb::CodedOutputStream.ComputeStringSize(2, nameLid_);
      if (items_ != null) {
        foreach (global::Sh.Settings.CustomizeCastleItemInfo element in items_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Compares the type, the name by value, and then the items in order.
    /// </summary>
    public override bool Equals(object obj) {
      CustomizeCastleCategory other = obj as CustomizeCastleCategory;
      if (other == null) return false;
      if (type_ != other.type_) return false;
      if (nameLid_ != other.nameLid_) return false;
      if ((object)items_ != (object)other.items_) {
        if (items_.Count != other.items_.Count) return false;
        for (int i = 0; i < items_.Count; i++) {
          if (!items_[i].Equals(other.items_[i])) return false;
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      PrintField("nameLid", true, nameLid_, writer);
      PrintField<global::Sh.Settings.CustomizeCastleItemInfo>("items", items_, writer);
    }

  }

  #endregion
  
}

#endregion Designer generated code
