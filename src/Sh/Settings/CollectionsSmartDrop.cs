/*
 * Defines two immutable protocol-buffer lite messages: CollectionsSmartDropGroup, with an id and a
 * list of CardDrop messages, and CardDrop, with a single card id. Both are built from values or
 * parsed tag by tag from a coded input stream, and they serialize fields in number order with a
 * matching size calculation. Each static constructor creates a zero-valued default instance and
 * reads CollectionsSmartDrop.Descriptor, whose own static constructor sets it to null. That static
 * class registers no extensions.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// Immutable group whose field 2 holds CardDrop messages parsed with CardDrop.DefaultInstance as
  /// the prototype.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CollectionsSmartDropGroup : global::Google.ProtocolBuffers.GeneratedMessageLite<CollectionsSmartDropGroup> {
    private static readonly CollectionsSmartDropGroup defaultInstance;

    private readonly int id_;
    /// <summary>
    /// Shared empty cached list when none is given or field 2 never arrives.
    /// </summary>
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<CardDrop> cardDrops_;

    private CollectionsSmartDropGroup() { cardDrops_ = pb::ReadOnlyCollectionsCache.Get<CardDrop>(); }

    /// <summary>
    /// A supplied list is wrapped, not copied.
    /// </summary>
    public CollectionsSmartDropGroup(int _id, IList<CardDrop> _cardDrops) {
      this.id_ = _id;
      this.cardDrops_ = (_cardDrops == null ? pb::ReadOnlyCollectionsCache.Get<CardDrop>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<CardDrop>(_cardDrops));
    }

    /// <summary>
    /// Tag 8 is field 1 as a varint and tag 18 is field 2 as length-delimited data. Tag 0 throws,
    /// an end-group tag returns, and any other tag goes to ParseUnknownField.
    /// </summary>
    public CollectionsSmartDropGroup(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 18: {
            // Each occurrence of tag 18 assigns the array that ReadMessageArray returns.
            cardDrops_ = input.ReadMessageArray<CardDrop>(tag, CardDrop.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Replaces a missing list with the shared empty one before the final end-of-input check.
      if (cardDrops_ == null) {
        cardDrops_ = pb::ReadOnlyCollectionsCache.Get<CardDrop>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading the descriptor field runs CollectionsSmartDrop's type initializer before any
    /// instance is used.
    /// </summary>
    static CollectionsSmartDropGroup() {
      defaultInstance = new CollectionsSmartDropGroup(0, null);
      object.ReferenceEquals(CollectionsSmartDrop.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CollectionsSmartDropGroup(input, extensionRegistry);
    }
    
    #region Default Instance.
    
    public static CollectionsSmartDropGroup DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CollectionsSmartDropGroup DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #endregion Default Instance.
    #region Members.
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Id {
      get { return id_; }
    }
    
    public bool CardDropsNullOrEmpty {
      get { return (this.cardDrops_ == null || this.cardDrops_.Count == 0); }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public System.Collections.ObjectModel.ReadOnlyCollection<CardDrop> CardDropsList {
      get { return cardDrops_; }
    }
    #endregion
    #region Methods.
    
    /// <summary>
    /// Id is always written; the list is written only when it has elements.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      if (cardDrops_ != null && cardDrops_.Count > 0) {
        output.WriteMessageArray(2, cardDrops_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// For example, id 3 costs 2 bytes and each CardDrop adds its tag, length and body through
    /// ComputeMessageSize; an empty list adds nothing.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      if (cardDrops_ != null) {
        foreach (CardDrop element in cardDrops_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }
    
    /// <summary>
    /// A constant hash stays consistent with Equals for any pair.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
      
    /// <summary>
    /// Id must match, then the lists by reference or else by count and in-order element Equals.
    /// </summary>
    public override bool Equals(object obj) {
      CollectionsSmartDropGroup other = obj as CollectionsSmartDropGroup;
      if (other == null) return false;
    if (id_ != other.id_) return false;
      if (cardDrops_ != other.cardDrops_) {
        if (cardDrops_.Count != other.cardDrops_.Count) return false;
        for (int i=0; i < cardDrops_.Count; ++i){
          if (!cardDrops_[i].Equals(other.cardDrops_[i])) return false;
        }
      }
      return true;
    }

    #endregion

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("cardDrops", cardDrops_, writer);
    }
  }
  /// <summary>
  /// Single-field message holding one card id in field 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CardDrop : global::Google.ProtocolBuffers.GeneratedMessageLite<CardDrop> {
    private static readonly CardDrop defaultInstance;

    private readonly int cardId_;

    private CardDrop() {}

    public CardDrop(int _cardId) {
      this.cardId_ = _cardId;
    }

    /// <summary>
    /// Only tag 8 maps to a field, and there is no list to normalize after the loop.
    /// </summary>
    public CardDrop(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out cardId_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    static CardDrop() {
      // The default drop has card id 0.
      defaultInstance = new CardDrop(0);
      object.ReferenceEquals(CollectionsSmartDrop.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CardDrop(input, extensionRegistry);
    }
    
    #region Default Instance.
    
    public static CardDrop DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CardDrop DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #endregion Default Instance.
    #region Members.
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CardId {
      get { return cardId_; }
    }
    #endregion
    #region Methods.
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, cardId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// For example, card id 7 is one tag byte plus one varint byte, so 2 bytes in total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, cardId_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
      
    /// <summary>
    /// Two drops are equal exactly when their card ids match.
    /// </summary>
    public override bool Equals(object obj) {
      CardDrop other = obj as CardDrop;
      if (other == null) return false;
    if (cardId_ != other.cardId_) return false;
      return true;
    }

    #endregion
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("cardId", true, cardId_, writer);
    }
  }
  
  #region Extensions
  /// <summary>
  /// Static holder whose Descriptor the message types read to force type initialization.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CollectionsSmartDrop {
    #region Static variables
    internal static readonly object Descriptor;
    #endregion
    #region Extensions
    /// <summary>
    /// Adds nothing to the registry; neither message in this file declares extensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    static CollectionsSmartDrop() {
      Descriptor = null;
    }
  }
  #endregion
  
}

#endregion Designer generated code
