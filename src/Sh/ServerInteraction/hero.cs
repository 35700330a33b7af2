/*
 * Defines the protocol-buffer lite messages for a hero. HeroState pairs an optional HeroView with
 * a list of relic card entries. HeroView carries a name and lists of constellation and relic slot
 * entries, and RelicSlotEntry pairs a slot index with a relic id. Each message parses itself in a
 * constructor from a coded input stream, passes nested entries to ReadMessage or ReadMessageArray
 * with the target type's default instance, and writes back using the same field numbers. Fields
 * are readonly and lists are exposed read-only, so instances stay fixed after construction.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;

namespace Sh.ServerInteraction {
  /// <summary>
  /// Holder whose static constructor sets Descriptor to null. The message classes below read
  /// Descriptor only to trigger this initialization, and RegisterAllExtensions adds nothing to the
  /// registry.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Hero {
    internal static readonly object Descriptor;
    static Hero() {
      Descriptor = null;
    }
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
  
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class HeroState : pb::GeneratedMessageLite<HeroState> {
    /// <summary>
    /// The cast selects the value constructor. Two bare nulls would be ambiguous with the
    /// stream-parsing constructor, whose two parameters are also reference types. The result has no
    /// hero and an empty relic card list.
    /// </summary>
    private static readonly HeroState defaultInstance = new HeroState((global::Sh.ServerInteraction.HeroView)null, null);
    public static HeroState DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override HeroState DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    static HeroState() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Hero.Descriptor, null);
    }
    
    /// <summary>
    /// A null card list becomes the cached empty collection and a non-null one is wrapped without
    /// copying, so RelicCardsList is never null from this path.
    /// </summary>
    public HeroState(global::Sh.ServerInteraction.HeroView _hero, scg::IList<global::Sh.ServerInteraction.RelicCardEntry> _relicCards) {
      hero_ = _hero;
      relicCards_ = _relicCards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.RelicCardEntry>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.RelicCardEntry>(_relicCards);
    }
    /// <summary>
    /// Tags 10 and 18 are fields 1 and 2 with wire type 2, each a length-delimited embedded
    /// message.
    /// </summary>
    public HeroState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
    {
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
          case 10: {
            // HeroView.DefaultInstance is passed as the prototype for the nested message. If field
            // 1 never appears, hero_ stays null, and HasHero reports that.
            hero_ = input.ReadMessage<global::Sh.ServerInteraction.HeroView>(global::Sh.ServerInteraction.HeroView.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            relicCards_ = input.ReadMessageArray<global::Sh.ServerInteraction.RelicCardEntry>(tag, global::Sh.ServerInteraction.RelicCardEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Only the list gets a fallback after the loop; hero_ is allowed to remain null.
      if (relicCards_ == null) {
        relicCards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.RelicCardEntry>();
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Returns a new HeroState parsed from the stream; the receiver is neither read nor changed.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
    {
      return new HeroState(input, extensionRegistry);
    }
    
    private readonly global::Sh.ServerInteraction.HeroView hero_;
    /// <summary>
    /// hero_ is the only field here with presence. Absent means null, and WriteTo,
    /// CalcSerializedSize and PrintTo all skip it in that case.
    /// </summary>
    public bool HasHero {
      get { return hero_ != null; }
    }
    public global::Sh.ServerInteraction.HeroView Hero {
      get { return hero_; }
    }
    
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.RelicCardEntry> relicCards_;
    /// <summary>
    /// Reads Count directly because the constructors replace an absent list with the cached empty
    /// collection.
    /// </summary>
    public bool RelicCardsNullOrEmpty {
      get { return relicCards_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.RelicCardEntry> RelicCardsList {
      get { return relicCards_; }
    }
    
    /// <summary>
    /// Writes the hero first and then the cards, as fields 1 and 2. An empty card list writes
    /// nothing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (hero_ != null) {
        output.WriteMessage(1, hero_);
      }
      if (relicCards_ != null && relicCards_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.RelicCardEntry>(2, relicCards_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Example: a hero whose own size is 20 bytes plus two cards of 4 bytes each gives
    /// (1+1+20)+2×(1+1+4)=34 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (hero_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, hero_);
      }
      if (relicCards_ != null) {
        foreach (global::Sh.ServerInteraction.RelicCardEntry _item in relicCards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, _item);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    public override bool Equals(object obj) {
      HeroState other = obj as HeroState;
      if (other == null) return false;
      // Two null heroes compare equal. A non-null hero is passed to HeroView.Equals, which returns
      // false when the other side is null.
      if ((hero_ == null && other.hero_ != null) || (hero_ != null && !hero_.Equals(other.hero_))) return false;
      // Identical list references skip the loop. Otherwise the counts must match and the cards
      // must be equal position by position.
      if (relicCards_ != other.relicCards_) {
        if (relicCards_.Count != other.relicCards_.Count) return false;
        for (int i = 0; i < relicCards_.Count; ++i) {
          if (!relicCards_[i].Equals(other.relicCards_[i])) return false;
        }
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // The hero prints only when present; the card list uses the overload without a flag.
      PrintField("hero", hero_ != null, hero_, writer);
      PrintField("relicCards", relicCards_, writer);
    }
  }
  
  /// <summary>
  /// Hero view holding a name as field 1 and two ordered lists, constellations as field 2 and relic
  /// slots as field 3.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class HeroView : pb::GeneratedMessageLite<HeroView> {
    /// <summary>
    /// The default has a null name and, because the constructor replaces null lists, the cached
    /// empty collection for both lists.
    /// </summary>
    private static readonly HeroView defaultInstance = new HeroView(null, null, null);
    public static HeroView DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override HeroView DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    static HeroView() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Hero.Descriptor, null);
    }
    
    /// <summary>
    /// Each null list becomes the cached empty collection of its element type. Non-null lists are
    /// wrapped, not copied.
    /// </summary>
    public HeroView(string _name, scg::IList<global::Sh.ServerInteraction.ConstellationEntry> _constellations, scg::IList<global::Sh.ServerInteraction.RelicSlotEntry> _relicSlots) {
      name_ = _name;
      constellations_ = _constellations == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ConstellationEntry>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.ConstellationEntry>(_constellations);
      relicSlots_ = _relicSlots == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.RelicSlotEntry>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.RelicSlotEntry>(_relicSlots);
    }
    public HeroView(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
    {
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
          case 10: {
            // Field 1 is read straight into the readonly name field; this is allowed because it
            // happens inside a constructor.
            input.ReadString(out name_);
            break;
          }
          case 18: {
            constellations_ = input.ReadMessageArray<global::Sh.ServerInteraction.ConstellationEntry>(tag, global::Sh.ServerInteraction.ConstellationEntry.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            // Tags 18 and 26 each fill one list through ReadMessageArray, using the tag and that
            // element type's default instance.
            relicSlots_ = input.ReadMessageArray<global::Sh.ServerInteraction.RelicSlotEntry>(tag, global::Sh.ServerInteraction.RelicSlotEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Lists whose field never appeared get the empty collection, which keeps the NullOrEmpty
      // properties and Equals free of null checks.
      if (constellations_ == null) {
        constellations_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ConstellationEntry>();
      }
      if (relicSlots_ == null) {
        relicSlots_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.RelicSlotEntry>();
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Returns a new HeroView parsed from the stream; the receiver is left untouched.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
    {
      return new HeroView(input, extensionRegistry);
    }
    
    private readonly string name_;
    public string Name {
      get { return name_; }
    }
    
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.ConstellationEntry> constellations_;
    public bool ConstellationsNullOrEmpty {
      get { return constellations_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.ConstellationEntry> ConstellationsList {
      get { return constellations_; }
    }
    
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.RelicSlotEntry> relicSlots_;
    public bool RelicSlotsNullOrEmpty {
      get { return relicSlots_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.RelicSlotEntry> RelicSlotsList {
      get { return relicSlots_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The name is written unconditionally, with none of the presence checks the two lists get.
      output.WriteString(1, name_);
      if (constellations_ != null && constellations_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.ConstellationEntry>(2, constellations_);
      }
      if (relicSlots_ != null && relicSlots_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.RelicSlotEntry>(3, relicSlots_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Example: name "abc" with both lists empty gives 1 tag byte + 1 length byte + 3 text bytes =
    /// 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, name_);
      if (constellations_ != null) {
        foreach (global::Sh.ServerInteraction.ConstellationEntry _item in constellations_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, _item);
        }
      }
      if (relicSlots_ != null) {
        foreach (global::Sh.ServerInteraction.RelicSlotEntry _item in relicSlots_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, _item);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    public override bool Equals(object obj) {
      HeroView other = obj as HeroView;
      if (other == null) return false;
      // The string != operator compares by value, so different string objects with the same text
      // count as equal, and null matches only null.
      if (name_ != other.name_) return false;
      // Each list compares counts first and then elements in order. Identical references, such as
      // both instances holding the cached empty collection, skip the loop.
      if (constellations_ != other.constellations_) {
        if (constellations_.Count != other.constellations_.Count) return false;
        for (int i = 0; i < constellations_.Count; ++i) {
          if (!constellations_[i].Equals(other.constellations_[i])) return false;
        }
      }
      if (relicSlots_ != other.relicSlots_) {
        if (relicSlots_.Count != other.relicSlots_.Count) return false;
        for (int i = 0; i < relicSlots_.Count; ++i) {
          if (!relicSlots_[i].Equals(other.relicSlots_[i])) return false;
        }
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("name", true, name_, writer);
      PrintField("constellations", constellations_, writer);
      PrintField("relicSlots", relicSlots_, writer);
    }
  }
  
  /// <summary>
  /// Pairs a slot index with a relic id as two int32 varints in fields 1 and 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RelicSlotEntry : pb::GeneratedMessageLite<RelicSlotEntry> {
    private static readonly RelicSlotEntry defaultInstance = new RelicSlotEntry();
    public static RelicSlotEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RelicSlotEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    static RelicSlotEntry() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Hero.Descriptor, null);
    }
    /// <summary>
    /// Builds the all-zero default instance held in defaultInstance.
    /// </summary>
    private RelicSlotEntry() { }
    
    public RelicSlotEntry(int _slotIndex, int _relicId) {
      slotIndex_ = _slotIndex;
      relicId_ = _relicId;
    }
    public RelicSlotEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
    {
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
            // Unknown tags, or fields 1 and 2 sent with another wire type, are handed to
            // ParseUnknownField.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out slotIndex_);
            break;
          }
          case 16: {
            input.ReadInt32(out relicId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Returns a new entry parsed from the stream; the receiver is not changed.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
    {
      return new RelicSlotEntry(input, extensionRegistry);
    }
    
    private readonly int slotIndex_;
    public int SlotIndex {
      get { return slotIndex_; }
    }
    
    private readonly int relicId_;
    public int RelicId {
      get { return relicId_; }
    }
    
    /// <summary>
    /// Both fields are always written, so slot 0 with relic 0 still takes 4 bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, slotIndex_);
      output.WriteInt32(2, relicId_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Slot 2 with relic 150 gives (1+1)+(1+2)=5 bytes, because 150 needs two varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, slotIndex_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, relicId_);
      return size;
    }
    
    /// <summary>
    /// Every entry hashes to 0, so equal entries always share a hash and all entries share one hash
    /// bucket.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Two entries are equal only when both the slot index and the relic id match.
    /// </summary>
    public override bool Equals(object obj) {
      RelicSlotEntry other = obj as RelicSlotEntry;
      if (other == null) return false;
      if (slotIndex_ != other.slotIndex_) return false;
      if (relicId_ != other.relicId_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("slotIndex", true, slotIndex_, writer);
      PrintField("relicId", true, relicId_, writer);
    }
  }
  #endregion
  
}
