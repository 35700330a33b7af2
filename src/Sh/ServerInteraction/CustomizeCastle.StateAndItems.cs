/*
 * Defines three read-only message types describing castle customization: a state holding the
 * currently applied items plus the unlocked items, a wrapper around a list of current items, and a
 * single item made of a category enum and an integer id. Each type is built either from values or
 * by reading a protobuf coded stream tag by tag, and writes itself back under the same field
 * numbers. CustomizeCastleState nests CurrentCustomizeItems, which nests CustomizeCastleItem, so
 * parsing, size calculation and equality recurse down that chain. Every list field is non-null
 * after either constructor, and the count checks and equality rely on that.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CustomizeCastleState : pb::GeneratedMessageLite<CustomizeCastleState> {
    /// <summary>
    /// The default instance has no current items and, because a null list maps to the shared empty
    /// collection, an empty unlocked list.
    /// </summary>
    private static readonly CustomizeCastleState defaultInstance = new CustomizeCastleState((global::Sh.ServerInteraction.CurrentCustomizeItems) null, null);
    static CustomizeCastleState() {
      // Reading the descriptor property forces the CustomizeCastle type's static initialization
      // before this type is used; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.CustomizeCastle.Descriptor, null);
    }

    public CustomizeCastleState(global::Sh.ServerInteraction.CurrentCustomizeItems _currentItems, scg::IList<global::Sh.ServerInteraction.CustomizeCastleItem> _unlockedItems) {
      currentItems_ = _currentItems;
      // A null list becomes the cached empty read-only collection, so unlockedItems_ is never null
      // and Count can be read without a check; a non-null list is wrapped in a ReadOnlyCollection,
      // so later changes to the caller's list show through.
      unlockedItems_ = _unlockedItems == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CustomizeCastleItem>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.CustomizeCastleItem>(_unlockedItems);
    }

    public CustomizeCastleState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Each tag encodes (field number << 3) | wire type, and the loop runs until the stream has
      // no more tags.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // Tag 0 is never a valid protobuf tag, so parsing stops with an error.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message early, leaving any unread fields at their
            // defaults.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Fields this type does not recognize are skipped instead of stopping the parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2.
          case 10: {
            currentItems_ = input.ReadMessage(global::Sh.ServerInteraction.CurrentCustomizeItems.DefaultInstance, extensionRegistry);
            break;
          }
          // 18 is field 2 with wire type 2: (2 << 3) | 2.
          case 18: {
            unlockedItems_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.CustomizeCastleItem.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // If field 2 never appeared, the empty cached list keeps the non-null rule.
      if (unlockedItems_ == null) {
        unlockedItems_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CustomizeCastleItem>();
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CustomizeCastleState(input, extensionRegistry);
    }
    public static CustomizeCastleState DefaultInstance {
      get { return defaultInstance; }
    }
    public override CustomizeCastleState DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly global::Sh.ServerInteraction.CurrentCustomizeItems currentItems_;
    /// <summary>
    /// A null reference means field 1 is absent; the parser leaves it null when tag 10 never
    /// appears.
    /// </summary>
    public bool HasCurrentItems {
      get { return currentItems_ != null; }
    }
    public global::Sh.ServerInteraction.CurrentCustomizeItems CurrentItems {
      get { return currentItems_; }
    }

    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.CustomizeCastleItem> unlockedItems_;
    public bool UnlockedItemsNullOrEmpty {
      // Reads Count with no null check, relying on both constructors never leaving the list null.
      get { return unlockedItems_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.CustomizeCastleItem> UnlockedItemsList {
      get { return unlockedItems_; }
    }

    /// <summary>
    /// Writes field 1, then field 2; an absent message or an empty list emits nothing, so the
    /// default instance serializes to zero bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (currentItems_ != null) {
        output.WriteMessage(1, currentItems_);
      }
      if (unlockedItems_ != null) {
        if (unlockedItems_.Count > 0) {
          output.WriteMessageArray(2, unlockedItems_);
        }
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Adds tag, length prefix and body for each present field, counting every list element
    /// separately with its own field-2 tag.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (currentItems_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, currentItems_);
      }
      if (unlockedItems_ != null) {
        foreach (CustomizeCastleItem element in unlockedItems_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      // Every instance hashes to 0, so any two equal instances share a hash code.
      int result = 0;
      return result;
    }

    public override bool Equals(object obj) {
      CustomizeCastleState other = obj as CustomizeCastleState;
      if (other == null) return false;
      // A null current item set equals only another null; otherwise the nested message's Equals
      // decides.
      if (currentItems_ == null ? other.currentItems_ != null : !currentItems_.Equals(other.currentItems_)) return false;
      // Identical list references, such as two shared empty collections, skip the element loop;
      // otherwise lists match only with the same length and pairwise equal items in order.
      if (unlockedItems_ != other.unlockedItems_) {
        if (unlockedItems_.Count != other.unlockedItems_.Count) { return false; }
        for (int ix = 0; ix < unlockedItems_.Count; ix++) { if (!unlockedItems_[ix].Equals(other.unlockedItems_[ix])) return false; }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // The singular field passes a presence flag, while the list uses the overload for repeated
      // fields.
      PrintField("currentItems", currentItems_ != null, currentItems_, writer);
      PrintField("unlockedItems", unlockedItems_, writer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CurrentCustomizeItems : pb::GeneratedMessageLite<CurrentCustomizeItems> {
    /// <summary>
    /// The null list maps to the shared empty collection, so the default instance holds no items.
    /// </summary>
    private static readonly CurrentCustomizeItems defaultInstance = new CurrentCustomizeItems(null);
    static CurrentCustomizeItems() {
      object.ReferenceEquals(global::Sh.ServerInteraction.CustomizeCastle.Descriptor, null);
    }

    public CurrentCustomizeItems(scg::IList<global::Sh.ServerInteraction.CustomizeCastleItem> _items) {
      // Same null-to-empty rule as CustomizeCastleState, keeping items_ non-null.
      items_ = _items == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CustomizeCastleItem>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.CustomizeCastleItem>(_items);
    }

    public CurrentCustomizeItems(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // 10 is field 1, length-delimited; each element is parsed as a nested
            // CustomizeCastleItem.
            items_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.CustomizeCastleItem.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Falls back to the empty list when field 1 never appeared.
      if (items_ == null) {
        items_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CustomizeCastleItem>();
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CurrentCustomizeItems(input, extensionRegistry);
    }
    public static CurrentCustomizeItems DefaultInstance {
      get { return defaultInstance; }
    }
    public override CurrentCustomizeItems DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.CustomizeCastleItem> items_;
    public bool ItemsNullOrEmpty {
      get { return items_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.CustomizeCastleItem> ItemsList {
      get { return items_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Only a non-empty list is written, each element under field number 1.
      CalcSerializedSize();
      if (items_ != null) {
        if (items_.Count > 0) {
          output.WriteMessageArray(1, items_);
        }
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Each element costs its own tag, length prefix and body, so the total grows with the item
    /// count.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (items_ != null) {
        foreach (CustomizeCastleItem element in items_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      int result = 0;
      return result;
    }

    public override bool Equals(object obj) {
      // Two wrappers are equal when their lists hold pairwise equal items in the same order.
      CurrentCustomizeItems other = obj as CurrentCustomizeItems;
      if (other == null) return false;
      if (items_ != other.items_) {
        if (items_.Count != other.items_.Count) { return false; }
        for (int ix = 0; ix < items_.Count; ix++) { if (!items_[ix].Equals(other.items_[ix])) return false; }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("items", items_, writer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CustomizeCastleItem : pb::GeneratedMessageLite<CustomizeCastleItem> {
    /// <summary>
    /// CUSTOMIZE_FLAG and 0 match the field initializer and the int default, so the default
    /// instance equals an item parsed from an empty stream.
    /// </summary>
    private static readonly CustomizeCastleItem defaultInstance = new CustomizeCastleItem(global::Sh.Settings.CustomizeCastleType.CUSTOMIZE_FLAG, 0);
    static CustomizeCastleItem() {
      object.ReferenceEquals(global::Sh.ServerInteraction.CustomizeCastle.Descriptor, null);
    }

    private CustomizeCastleItem() { }

    public CustomizeCastleItem(global::Sh.Settings.CustomizeCastleType _categoryType, int _itemId) {
      categoryType_ = _categoryType;
      itemId_ = _itemId;
    }

    public CustomizeCastleItem(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // 8 is field 1 with wire type 0 (varint): (1 << 3) | 0.
          case 8: {
            // If field 1 never appears, categoryType_ keeps its CUSTOMIZE_FLAG initializer.
            input.ReadEnum(ref categoryType_);
            break;
          }
          // 16 is field 2 with wire type 0: (2 << 3) | 0; if absent, itemId_ stays 0.
          case 16: {
            input.ReadInt32(out itemId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CustomizeCastleItem(input, extensionRegistry);
    }
    public static CustomizeCastleItem DefaultInstance {
      get { return defaultInstance; }
    }
    public override CustomizeCastleItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly global::Sh.Settings.CustomizeCastleType categoryType_ = global::Sh.Settings.CustomizeCastleType.CUSTOMIZE_FLAG;
    public global::Sh.Settings.CustomizeCastleType CategoryType {
      get { return categoryType_; }
    }

    private readonly int itemId_;
    public int ItemId {
      get { return itemId_; }
    }

    /// <summary>
    /// Both fields are written unconditionally, even at default values, unlike the optional fields
    /// of the other two types.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) CategoryType, CategoryType);
      output.WriteInt32(2, itemId_);
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) CategoryType);
      // Example: an itemId of 5 takes 2 bytes, one for the tag and one for the varint value; a
      // negative id takes the full 10-byte varint.
      size += pb::CodedOutputStream.ComputeInt32Size(2, itemId_);
      return size;
    }

    public override int GetHashCode() {
      int result = 0;
      return result;
    }

    public override bool Equals(object obj) {
      CustomizeCastleItem other = obj as CustomizeCastleItem;
      if (other == null) return false;
      // Two items are equal when both the category and the id match; no other state takes part.
      if (categoryType_ != other.categoryType_) return false;
      if (itemId_ != other.itemId_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Both fields are always printed, matching WriteTo, which always writes them.
      PrintField("categoryType", true, categoryType_, writer);
      PrintField("itemId", true, itemId_, writer);
    }
  }
  #endregion
}
#endregion Designer generated code
