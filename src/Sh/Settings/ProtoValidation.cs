/*
 * Defines two immutable lite protocol buffer messages for shop settings: a category description
 * holding an optional category type and a name, and a shop good. The shop good carries an id, a
 * good type, optional resources and display fields, a repeated list of visibility restrictions,
 * and room for extensions. Each message is built either from explicit values, where a null
 * nullable argument leaves that field unset, or by reading tags from a coded input stream until
 * the stream or an end-group tag ends. Writing, size calculation, equality and printing all use
 * the same has-flags or null checks, so an unset optional field is skipped in each of them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// Read-only message: every field is readonly and is set only in a constructor, so one instance,
  /// including the static default, can be shared.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CategoryDescription : pb::GeneratedMessageLite<CategoryDescription> {
    private CategoryDescription() { }
    
    #region Reflection
    static CategoryDescription() {
        // The default instance sets type explicitly, so HasType is true on it, and its name is
        // null.
        defaultInstance = new CategoryDescription(null, CategoryType.ECONOMY_CATEGORY);
        
        // The comparison result is discarded. Reading Shop.Descriptor only forces Shop's static
        // constructor to run, and that constructor assigns every extension's Ext field.
        object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }
    
    #endregion
    
    
    /// <summary>
    /// Lets a default instance act as a parsing prototype, the way ShopGood passes
    /// Resources.DefaultInstance and DiscountView.DefaultInstance to ReadMessage. It forwards to
    /// the stream-reading constructor.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CategoryDescription(input, extensionRegistry);
    }
    
    /// <summary>
    /// A null _type leaves the field unset: type_ keeps ECONOMY_CATEGORY but HasType stays false,
    /// so WriteTo omits field 1 and Equals only matches another unset instance. The name is stored
    /// as given, null included.
    /// </summary>
    public CategoryDescription(string _name, CategoryType? _type) {
      type_ = CategoryType.ECONOMY_CATEGORY;
      if (_type != null) {
        type_ = _type.Value;
        hasType = true;
      }
      name_ = _name;
    }
    /// <summary>
    /// Reads tags until ReadTag returns false. A tag packs the field number and wire type as number
    /// &lt;&lt; 3 | type, so 8 is field 1 as a varint and 18 is field 2 length-delimited. Tag 0 is
    /// rejected, an end-group tag ends a nested group early, and any other tag goes to
    /// ParseUnknownField.
    /// </summary>
    public CategoryDescription(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // hasType is set only when ReadEnum reports success; otherwise the field counts as
            // unset.
            if (input.ReadEnum(ref type_)) {
              hasType = true;
            }
            break;
          }
          case 18: {
            // A repeated field 2 overwrites the earlier name, so the last occurrence wins.
            input.ReadString(out name_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    public static CategoryDescription DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CategoryDescription DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private static readonly CategoryDescription defaultInstance;
    
    /// <summary>
    /// Presence is tracked apart from the value because ECONOMY_CATEGORY is both the fallback value
    /// and a value that can be set on purpose.
    /// </summary>
    private readonly bool hasType;
    private readonly CategoryType type_ = CategoryType.ECONOMY_CATEGORY;
    public bool HasType {
      get { return hasType; }
    }
    public CategoryType Type {
      get { return type_; }
    }
    
    private readonly string name_;
    public string Name {
      get { return name_; }
    }
    
    /// <summary>
    /// Field 1 is written only when set. Field 2 is written on every call, with no presence check.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (hasType) {
        output.WriteEnum(1, (int) type_, type_);
      }
      {
        output.WriteString(2, name_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Sums each field's tag and payload bytes, and recomputes them on every call rather than
    /// caching. Example: a set type whose number is below 128 plus the name "abc" gives 2 bytes for
    /// field 1 (tag 8 plus one varint byte) and 5 for field 2 (tag 18, length 3, three bytes), 7
    /// bytes in all.
    /// </summary>
    private int CalcSerializedSize()
    {
      int size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      {
        size += pb::CodedOutputStream.ComputeStringSize(2, name_);
      }
      return size;
    }
    
    /// <summary>
    /// Returns 0 for every instance, which stays consistent with Equals.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Compares presence first and the value only when present, so two unset types compare equal
    /// whatever type_ holds. Names use string ==, an ordinal comparison under which two nulls are
    /// equal.
    /// </summary>
    public override bool Equals(object obj) {
      var entity = obj as CategoryDescription;
      if (entity == null) {
        return false;
      }
      if (hasType != entity.hasType
          || (hasType && !type_.Equals(entity.type_))) {
        return false;
      }
      if (name_ != entity.name_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", hasType, type_, writer);
      // Name is printed on every call; type only when set.
      PrintField("name", true, name_, writer);
    }
  }
  
  /// <summary>
  /// Extendable message: fields 1 to 10 are declared here, and higher numbers, such as the good
  /// extensions from 100 registered in Shop, are carried as extensions.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ShopGood : pb::ExtendableMessageLite<ShopGood> {
    /// <summary>
    /// Starts with the shared cached empty collection, so visibilityRestrictions_ is never null.
    /// </summary>
    private ShopGood() { visibilityRestrictions_ = pb::ReadOnlyCollectionsCache.Get<Restriction>(); }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ShopGood(input, extensionRegistry);
    }
    
    /// <summary>
    /// Each nullable argument left null leaves its field unset with a zero or false value.
    /// fakeRarity_ has no explicit fallback and keeps default(Rarity). id and type have no presence
    /// flag and are always present. A non-null restrictions list is wrapped, not copied, in a
    /// ReadOnlyCollection, so later changes to the caller's list show through; a null list becomes
    /// the cached empty collection.
    /// </summary>
    public ShopGood(int _id, ShopGood.Types.Type _type, Resources _resources, CategoryType? _category, int? _markAsNewSeconds, scg::IList<Restriction> _visibilityRestrictions, int? _groupId, bool? _isBestChoice, Rarity? _fakeRarity, DiscountView _discountView) {
      id_ = _id;
      type_ = _type;
      resources_ = _resources;
      category_ = CategoryType.ECONOMY_CATEGORY;
      if (_category != null) {
        category_ = _category.Value;
        hasCategory = true;
      }
      markAsNewSeconds_ = 0;
      if (_markAsNewSeconds != null) {
        markAsNewSeconds_ = _markAsNewSeconds.Value;
        hasMarkAsNewSeconds = true;
      }
      visibilityRestrictions_ = _visibilityRestrictions != null ? new global::System.Collections.ObjectModel.ReadOnlyCollection<Restriction>(_visibilityRestrictions) : pb::ReadOnlyCollectionsCache.Get<Restriction>();
      groupId_ = 0;
      if (_groupId != null) {
        groupId_ = _groupId.Value;
        hasGroupId = true;
      }
      isBestChoice_ = false;
      if (_isBestChoice != null) {
        isBestChoice_ = _isBestChoice.Value;
        hasIsBestChoice = true;
      }
      if (_fakeRarity != null) {
        fakeRarity_ = _fakeRarity.Value;
        hasFakeRarity = true;
      }
      discountView_ = _discountView;
    }
    /// <summary>
    /// Uses the same loop as CategoryDescription. Tags 8, 16, 32, 40, 56, 64 and 72 are the varint
    /// fields 1, 2, 4, 5, 7, 8 and 9. Tags 26, 50 and 82 are the length-delimited fields 3, 6 and
    /// 10. Tags without a case, extensions included, go to ParseUnknownField with the registry.
    /// </summary>
    public ShopGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            // The result of ReadEnum is not used, because type has no presence flag.
            input.ReadEnum(ref type_);
            break;
          }
          case 26: {
            resources_ = input.ReadMessage<Resources>(Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
          case 32: {
            if (input.ReadEnum(ref category_)) {
              hasCategory = true;
            }
            break;
          }
          case 40: {
            // Presence comes straight from ReadInt32's return value; groupId and isBestChoice
            // follow the same pattern.
            hasMarkAsNewSeconds = input.ReadInt32(out markAsNewSeconds_);
            break;
          }
          case 50: {
            visibilityRestrictions_ = input.ReadMessageArray<Restriction>(tag, global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
            break;
          }
          case 56: {
            hasGroupId = input.ReadInt32(out groupId_);
            break;
          }
          case 64: {
            hasIsBestChoice = input.ReadBool(out isBestChoice_);
            break;
          }
          case 72: {
            if (input.ReadEnum(ref fakeRarity_)) {
              hasFakeRarity = true;
            }
            break;
          }
          case 82: {
            discountView_ = input.ReadMessage<DiscountView>(Sh.Settings.DiscountView.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Gives a non-null collection when no tag 50 was read, so Count and iteration need no null
      // checks.
      if (visibilityRestrictions_ == null) visibilityRestrictions_ = pb::ReadOnlyCollectionsCache.Get<Restriction>();
      input.CheckLastTagZero();
    }
    
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      public enum Type {
        /// <summary>
        /// UNKNOWN_GOOD is 0, the type the default instance uses.
        /// </summary>
        UNKNOWN_GOOD = 0,
        ROOM_GOOD = 1,
        CHEST_GOOD = 2,
        DIAMOND_GOOD = 3,
        CRAFT_PIECE_GOOD = 4,
        EQUIPMENT_GOOD = 5,
        PORTAL_SPELL_GOOD = 6,
        RANDOM_REWARD_GOOD = 7,
        SOUL_MODIFIER_GOOD = 8,
        ANIMAL_GOOD = 9,
        RELATIVE_RESOURCE_GOOD = 10,
        PERIODIC_CHEST_GOOD = 11,
        PREMIUM_GOOD = 12,
        AUTO_CLICKER_GOOD = 13,
        GENERATED_EQUIPMENT_GOOD = 14,
        ADS_CHEST = 15,
        REWARDS_LIST_GOOD = 16,
      }
      
    }
    #endregion
    
    #region Reflection
    static ShopGood() {
        // The default instance passes explicit values for every optional scalar. On it,
        // HasCategory, HasMarkAsNewSeconds, HasGroupId, HasIsBestChoice and HasFakeRarity are all
        // true, and WriteTo emits those fields. An instance parsed from empty input has them all
        // false, so the two are not Equal.
        defaultInstance = new ShopGood(0, ShopGood.Types.Type.UNKNOWN_GOOD, null, CategoryType.ECONOMY_CATEGORY, 0, null, 0, false, Rarity.COMMON, null);
        
        // defaultInstance is assigned first because reading Descriptor may run Shop's static
        // constructor. That constructor reads ShopGood.DefaultInstance to build the good
        // extensions, and by then the field is already set.
        object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }
    
    #endregion
    
    
    public static ShopGood DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ShopGood DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private static readonly ShopGood defaultInstance;
    
    private readonly int id_;
    public int Id {
      get { return id_; }
    }
    
    private readonly ShopGood.Types.Type type_;
    public ShopGood.Types.Type Type {
      get { return type_; }
    }
    
    private readonly Resources resources_;
    /// <summary>
    /// For message fields, presence is the null check, not a separate flag.
    /// </summary>
    public bool HasResources {
      get { return resources_ != null; }
    }
    public Resources Resources {
      get { return resources_; }
    }
    
    private readonly bool hasCategory;
    private readonly CategoryType category_ = CategoryType.ECONOMY_CATEGORY;
    public bool HasCategory {
      get { return hasCategory; }
    }
    public CategoryType Category {
      get { return category_; }
    }
    
    private readonly bool hasMarkAsNewSeconds;
    private readonly int markAsNewSeconds_;
    public bool HasMarkAsNewSeconds {
      get { return hasMarkAsNewSeconds; }
    }
    public int MarkAsNewSeconds {
      get { return markAsNewSeconds_; }
    }
    
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<Restriction> visibilityRestrictions_;
    /// <summary>
    /// Tests only Count == 0. Every constructor leaves the field non-null, so no null check is
    /// needed.
    /// </summary>
    public bool VisibilityRestrictionsNullOrEmpty {
      get { return visibilityRestrictions_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<Restriction> VisibilityRestrictionsList {
      get { return visibilityRestrictions_; }
    }
    
    private readonly bool hasGroupId;
    private readonly int groupId_;
    public bool HasGroupId {
      get { return hasGroupId; }
    }
    public int GroupId {
      get { return groupId_; }
    }
    
    private readonly bool hasIsBestChoice;
    private readonly bool isBestChoice_;
    public bool HasIsBestChoice {
      get { return hasIsBestChoice; }
    }
    public bool IsBestChoice {
      get { return isBestChoice_; }
    }
    
    private readonly bool hasFakeRarity;
    private readonly Rarity fakeRarity_;
    public bool HasFakeRarity {
      get { return hasFakeRarity; }
    }
    public Rarity FakeRarity {
      get { return fakeRarity_; }
    }
    
    private readonly DiscountView discountView_;
    public bool HasDiscountView {
      get { return discountView_ != null; }
    }
    public DiscountView DiscountView {
      get { return discountView_; }
    }
    
    /// <summary>
    /// Writes fields 1 to 10 in number order, then passes every extension numbered below 536870912
    /// to the extension writer. That limit is 2^29, one past the largest legal field number
    /// 536870911, so every extension follows the declared fields. id and type are written on every
    /// call, even when 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      pb::ExtendableMessageLite<ShopGood>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      {
        output.WriteInt32(1, id_);
      }
      {
        output.WriteEnum(2, (int) type_, type_);
      }
      if (resources_ != null) {
        output.WriteMessage(3, resources_);
      }
      if (hasCategory) {
        output.WriteEnum(4, (int) category_, category_);
      }
      if (hasMarkAsNewSeconds) {
        output.WriteInt32(5, markAsNewSeconds_);
      }
      if (visibilityRestrictions_ != null) {
        // An empty list writes nothing, and parsing it back yields the cached empty collection.
        if (visibilityRestrictions_.Count > 0) {
          output.WriteMessageArray(6, visibilityRestrictions_);
        }
      }
      if (hasGroupId) {
        output.WriteInt32(7, groupId_);
      }
      if (hasIsBestChoice) {
        output.WriteBool(8, isBestChoice_);
      }
      if (hasFakeRarity) {
        output.WriteEnum(9, (int) fakeRarity_, fakeRarity_);
      }
      if (discountView_ != null) {
        output.WriteMessage(10, discountView_);
      }
      extensionWriter.WriteUntil(536870912, output);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Mirrors WriteTo field by field and adds ExtensionsSerializedSize. Example: id 300 costs 3
    /// bytes (tag 8 plus the two-byte varint 0xAC 0x02). A negative int32 such as groupId -1 costs
    /// 11 bytes, because negative int32 values are encoded as ten-byte varints.
    /// </summary>
    private int CalcSerializedSize()
    {
      int size = 0;
      {
        size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      }
      {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Type);
      }
      if (resources_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, resources_);
      }
      if (hasCategory) {
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) Category);
      }
      if (hasMarkAsNewSeconds) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, markAsNewSeconds_);
      }
      if (visibilityRestrictions_ != null) {
        // Each restriction pays its own tag and length prefix, because the list is written as
        // separate field-6 entries rather than packed.
        foreach (Restriction element in visibilityRestrictions_) {
          size += pb::CodedOutputStream.ComputeMessageSize(6, element);
        }
      }
      if (hasGroupId) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, groupId_);
      }
      if (hasIsBestChoice) {
        size += pb::CodedOutputStream.ComputeBoolSize(8, isBestChoice_);
      }
      if (hasFakeRarity) {
        size += pb::CodedOutputStream.ComputeEnumSize(9, (int) FakeRarity);
      }
      if (discountView_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, discountView_);
      }
      size += ExtensionsSerializedSize;
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Optional scalars must agree on presence and, when present, on value. Message fields must
    /// both be null or be Equal. Restriction lists are compared by reference, then by count, then
    /// element by element in order. Extension-related comparison is left to base.Equals.
    /// </summary>
    public override bool Equals(object obj) {
      ShopGood entity = obj as ShopGood;
      if (entity == null) {
        return false;
      }
      if (id_ != entity.id_) return false;
      if (type_ != entity.type_) return false;
      if ((resources_ == null && entity.resources_ != null)
          || (resources_ != null && !resources_.Equals(entity.resources_))) {
        return false;
      }
      if (hasCategory != entity.hasCategory
          || (hasCategory && !category_.Equals(entity.category_))) {
        return false;
      }
      if (hasMarkAsNewSeconds != entity.hasMarkAsNewSeconds
          || (hasMarkAsNewSeconds && !markAsNewSeconds_.Equals(entity.markAsNewSeconds_))) {
        return false;
      }
      // The reference check skips the loop when both sides share one collection, such as the
      // cached empty one.
      if (visibilityRestrictions_ != entity.visibilityRestrictions_) {
        if (visibilityRestrictions_.Count != entity.visibilityRestrictions_.Count) return false;
        for (int i = 0; i < visibilityRestrictions_.Count; i++) {
          if (!visibilityRestrictions_[i].Equals(entity.visibilityRestrictions_[i])) return false;
        }
      }
      if (hasGroupId != entity.hasGroupId
          || (hasGroupId && !groupId_.Equals(entity.groupId_))) {
        return false;
      }
      if (hasIsBestChoice != entity.hasIsBestChoice
          || (hasIsBestChoice && !isBestChoice_.Equals(entity.isBestChoice_))) {
        return false;
      }
      if (hasFakeRarity != entity.hasFakeRarity
          || (hasFakeRarity && !fakeRarity_.Equals(entity.fakeRarity_))) {
        return false;
      }
      if ((discountView_ == null && entity.discountView_ != null)
          || (discountView_ != null && !discountView_.Equals(entity.discountView_))) {
        return false;
      }
      if (!base.Equals(entity)) return false;
      return true;
    }
    
    /// <summary>
    /// Fields are printed in number order and unset optional fields are skipped. base.PrintTo runs
    /// last.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("type", true, type_, writer);
      PrintField("resources", resources_ != null, resources_, writer);
      PrintField("category", hasCategory, category_, writer);
      PrintField("markAsNewSeconds", hasMarkAsNewSeconds, markAsNewSeconds_, writer);
      PrintField("visibilityRestrictions", visibilityRestrictions_, writer);
      PrintField("groupId", hasGroupId, groupId_, writer);
      PrintField("isBestChoice", hasIsBestChoice, isBestChoice_, writer);
      PrintField("fakeRarity", hasFakeRarity, fakeRarity_, writer);
      PrintField("discountView", discountView_ != null, discountView_, writer);
      base.PrintTo(writer);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
