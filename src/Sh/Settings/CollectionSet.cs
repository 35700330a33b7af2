/*
 * Defines two immutable protocol-buffer lite messages: CollectionGroup, with an id, a name,
 * optional text and background IntColor messages and a list of Collection messages, and
 * Collection, with an id, a list of card ids, a reward chest id and a name. Each message is built
 * either from values or by parsing a coded input stream, where a switch on the wire tag fills the
 * readonly fields. WriteTo and CalcSerializedSize walk the same field numbers in ascending order.
 * A static constructor builds a zero-valued default instance, which the parser uses as the
 * prototype for nested Collection elements.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// Immutable message whose state is fixed by a constructor and exposed only through getters, so a
  /// parsed or built group can be shared without copying.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CollectionGroup : global::Google.ProtocolBuffers.GeneratedMessageLite<CollectionGroup> {
    /// <summary>
    /// Zero-valued instance built by the static constructor and returned from both DefaultInstance
    /// and DefaultInstanceForType.
    /// </summary>
    private static readonly CollectionGroup defaultInstance;
    
    private readonly int id_;
    private readonly string name_;
    /// <summary>
    /// Set to the shared empty list from ReadOnlyCollectionsCache when no list is supplied or field
    /// 3 is absent from a parsed stream, so an unset list reads as empty.
    /// </summary>
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<Collection> collections_;
    private readonly IntColor textColor_;
    private readonly IntColor backgroundColor_;

    /// <summary>
    /// Leaves id at 0 and the name and colors null, with only the list set to the shared empty
    /// collection.
    /// </summary>
    private CollectionGroup() { collections_ = pb::ReadOnlyCollectionsCache.Get<Collection>(); }

    public CollectionGroup(int _id, string _name, IntColor _textColor, IntColor _backgroundColor, IList<Collection> _collections) {
      this.id_ = _id;
      // ReadOnlyCollection wraps the caller's list rather than copying it, so later changes to
      // that list show through this message.
      this.collections_ = (_collections == null ? pb::ReadOnlyCollectionsCache.Get<Collection>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<Collection>(_collections));
      this.textColor_ = _textColor;
      this.backgroundColor_ = _backgroundColor;
      this.name_ = _name;
    }

    /// <summary>
    /// Reads tags until the input ends. Each tag is the field number shifted left three bits plus
    /// the wire type, so 8 is field 1 as a varint and 18, 26, 34 and 42 are fields 2 to 5 as
    /// length-delimited data. A field that appears again replaces the earlier value.
    /// </summary>
    public CollectionGroup(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            // Tag 0 is never valid in the protobuf wire format, so parsing fails at once.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends a message that was encoded as a group, so parsing returns here
            // instead of reading on.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags with any other field number go to the base class's ParseUnknownField instead of
            // failing the parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 18: {
            input.ReadString(out name_);
            break;
          }
          case 26: {
            // Collection.DefaultInstance serves as the prototype that ReadMessageArray uses to
            // build each element.
            collections_ = input.ReadMessageArray<Collection>(tag, Collection.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            textColor_ = input.ReadMessage<IntColor>(IntColor.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            backgroundColor_ = input.ReadMessage<IntColor>(IntColor.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // If field 3 never appeared, the shared empty list replaces null before the message is used.
      if (collections_ == null) {
        collections_ = pb::ReadOnlyCollectionsCache.Get<Collection>();
      }
      // Asks the stream to confirm that the loop stopped on a last tag of 0, meaning the input
      // ended where a message may end.
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Every field is zero, null or empty. Reading the Descriptor field forces the CollectionSet
    /// proto class's type initializer to run, and the comparison result is thrown away.
    /// </summary>
    static CollectionGroup() {
      defaultInstance = new CollectionGroup(0, null, null, null, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.CollectionSet.Descriptor, null);
    }

    /// <summary>
    /// Lets the default instance act as a factory, so code holding only a prototype can parse a new
    /// message of this type.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CollectionGroup(input, extensionRegistry);
    }
    
    #region Default Instance.
    
    public static CollectionGroup DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CollectionGroup DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #endregion Default Instance.
    #region Members.
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Id {
      get { return id_; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Name {
      get { return name_; }
    }
    
    /// <summary>
    /// Uses the same test that WriteTo applies before it writes field 3.
    /// </summary>
    public bool CollectionsNullOrEmpty {
      get { return (this.collections_ == null || this.collections_.Count == 0); }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public System.Collections.ObjectModel.ReadOnlyCollection<Collection> CollectionsList {
      get { return collections_; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public IntColor TextColor {
      get { return textColor_; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public IntColor BackgroundColor {
      get { return backgroundColor_; }
    }
    #endregion
    #region Methods.
    
    /// <summary>
    /// Writes fields in number order. Id and name are written even at their default values; the
    /// list is written only when it has elements, and each color only when it is non-null.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteString(2, name_);
      if (collections_ != null && collections_.Count > 0) {
        output.WriteMessageArray(3, collections_);
      }
      if (textColor_ != null) {
        output.WriteMessage(4, textColor_);
      }
      if (backgroundColor_ != null) {
        output.WriteMessage(5, backgroundColor_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Sums tag and value bytes for every field WriteTo emits. For example, id 5 costs 2 bytes (one
    /// tag byte, one varint byte), name "A" costs 3 (tag, length, one character), and an empty list
    /// with both colors null adds nothing, for 5 bytes in total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeStringSize(2, name_);
      // Adds one field-3 entry per element, each sized by ComputeMessageSize; an empty list adds
      // 0.
      if (collections_ != null) {
        foreach (Collection element in collections_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      if (textColor_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, textColor_);
      }
      if (backgroundColor_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, backgroundColor_);
      }
      return size;
    }
    
    /// <summary>
    /// Every instance hashes to 0, which keeps equal messages hashing alike as Equals needs, but
    /// places all of them in one bucket of a hash container.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
      
    /// <summary>
    /// Compares field by field. Names compare by value through string ==. Lists that are the same
    /// object, such as two uses of the cached empty list, skip the loop; otherwise counts and then
    /// elements must match in order. A color matches only when both sides are null or Equals holds.
    /// </summary>
    public override bool Equals(object obj) {
      CollectionGroup other = obj as CollectionGroup;
      if (other == null) return false;
    if (id_ != other.id_) return false;
    if (name_ != other.name_) return false;
      if (collections_ != other.collections_) {
        if (collections_.Count != other.collections_.Count) return false;
        for (int i=0; i < collections_.Count; ++i){
          if (!collections_[i].Equals(other.collections_[i])) return false;
        }
      }
      if (textColor_ == null && other.textColor_ != null || textColor_ != null && !textColor_.Equals(other.textColor_)) return false;
      if (backgroundColor_ == null && other.backgroundColor_ != null || backgroundColor_ != null && !backgroundColor_.Equals(other.backgroundColor_)) return false;
      return true;
    }

    #endregion
    
    /// <summary>
    /// Appends each field by name to writer in field-number order, with the list printed through
    /// the collection overload of PrintField.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("name", true, name_, writer);
      PrintField("collections", collections_, writer);
      PrintField("textColor", true, textColor_, writer);
      PrintField("backgroundColor", true, backgroundColor_, writer);
    }
  }
  /// <summary>
  /// Immutable card collection message that CollectionGroup parses as each element of its field 3.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Collection : global::Google.ProtocolBuffers.GeneratedMessageLite<Collection> {
    private static readonly Collection defaultInstance;
    
    private readonly int id_;
    /// <summary>
    /// Card ids for field 2, kept in wire order.
    /// </summary>
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<int> cardIds_;
    private readonly int rewardChestId_;
    private readonly string name_;

    private Collection() { cardIds_ = pb::ReadOnlyCollectionsCache.Get<int>(); }

    public Collection(int _id, int _rewardChestId, string _name, IList<int> _cardIds) {
      this.id_ = _id;
      this.cardIds_ = (_cardIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<int>(_cardIds));
      this.rewardChestId_ = _rewardChestId;
      this.name_ = _name;
    }

    /// <summary>
    /// Tag 8 is field 1, tags 16 and 18 are field 2, 24 is field 3 and 34 is field 4. Other tags
    /// follow the same rules as in CollectionGroup's parser.
    /// </summary>
    public Collection(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out id_);
            break;
          }
          // Field 2 is accepted both as single varints (tag 16) and as one packed length-delimited
          // block (tag 18). The tag is passed on so ReadInt32Array knows which form it is reading.
          case 16:
          case 18: {
            cardIds_ = input.ReadInt32Array(tag);
            break;
          }
          case 24: {
            input.ReadInt32(out rewardChestId_);
            break;
          }
          case 34: {
            input.ReadString(out name_);
            break;
          }
        }
      }
      
      if (cardIds_ == null) {
        cardIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }

    static Collection() {
      defaultInstance = new Collection(0, 0, null, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.CollectionSet.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Collection(input, extensionRegistry);
    }
    
    #region Default Instance.
    
    public static Collection DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override Collection DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #endregion Default Instance.
    #region Members.
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Id {
      get { return id_; }
    }
    
    public bool CardIdsNullOrEmpty {
      get { return (this.cardIds_ == null || this.cardIds_.Count == 0); }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public System.Collections.ObjectModel.ReadOnlyCollection<int> CardIdsList {
      get { return cardIds_; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int RewardChestId {
      get { return rewardChestId_; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Name {
      get { return name_; }
    }
    #endregion
    #region Methods.
    
    /// <summary>
    /// Card ids are skipped when empty, while id, reward chest id and name are always written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      if (cardIds_ != null && cardIds_.Count > 0) {
        output.WriteInt32Array(2, cardIds_);
      }
      output.WriteInt32(3, rewardChestId_);
      output.WriteString(4, name_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Card ids are sized as one tag byte plus a varint per element. For ids {1, 300}, the data is
    /// 1 + 2 = 3 bytes plus 2 tag bytes, giving 5. Adding id 0 (2), reward chest id 0 (2) and name
    /// "A" (3) gives 12.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      {
        int dataSize = 0;
        foreach (int element in CardIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * cardIds_.Count;
      }
      size += pb::CodedOutputStream.ComputeInt32Size(3, rewardChestId_);
      size += pb::CodedOutputStream.ComputeStringSize(4, name_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
      
    public override bool Equals(object obj) {
      Collection other = obj as Collection;
      if (other == null) return false;
    if (id_ != other.id_) return false;
      // Same reference shortcut as CollectionGroup: equal references skip the loop, and otherwise
      // counts and elements must match in order.
      if (cardIds_ != other.cardIds_) {
        if (cardIds_.Count != other.cardIds_.Count) return false;
        for (int i=0; i < cardIds_.Count; ++i){
          if (!cardIds_[i].Equals(other.cardIds_[i])) return false;
        }
      }
    if (rewardChestId_ != other.rewardChestId_) return false;
    if (name_ != other.name_) return false;
      return true;
    }

    #endregion
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("cardIds", cardIds_, writer);
      PrintField("rewardChestId", true, rewardChestId_, writer);
      PrintField("name", true, name_, writer);
    }
  }
  
  
}

#endregion Designer generated code
