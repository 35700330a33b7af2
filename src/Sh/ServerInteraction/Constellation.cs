/*
 * Define three immutable protobuf-lite message types: a constellation entry with an int id and a
 * list of item entries, an item entry with an id and a level, and a relic card with a relic id and
 * a count. Each type is built either from field values or by reading tags from an
 * ICodedInputStream. Known field numbers fill the readonly fields, and other tags go to
 * ParseUnknownField. Serialization writes every int field, even at zero, but writes the item list
 * only when it is non-empty; CalcSerializedSize sums the same fields. Each static constructor
 * reads Hero.Descriptor, which makes Hero's static initialization run first.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ConstellationEntry : Google.ProtocolBuffers.GeneratedMessageLite<ConstellationEntry> {
    /// <summary>
    /// Private parameterless constructor starts items_ as the shared cached empty collection rather
    /// than null.
    /// </summary>
    private ConstellationEntry() { items_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ConstellationItemEntry>(); }

    /// <summary>
    /// Shared default instance: id 0 and, because null is passed, the cached empty item collection.
    /// </summary>
    private static readonly ConstellationEntry defaultInstance = new ConstellationEntry(0, null);
    /// <summary>
    /// The comparison result is discarded; the point is that reading Hero.Descriptor triggers
    /// Hero's type initializer.
    /// </summary>
    static ConstellationEntry() { object.ReferenceEquals(Sh.ServerInteraction.Hero.Descriptor, null); }

    private readonly int id_;
    /// <summary>
    /// The field-value constructor wraps the caller's list in a ReadOnlyCollection instead of
    /// copying it, so later changes to that list show through here.
    /// </summary>
    private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ConstellationItemEntry> items_;

    /// <summary>
    /// Parses a fresh ConstellationEntry from the stream through the stream constructor; the fields
    /// of the instance it is called on play no part.
    /// </summary>
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new ConstellationEntry(input, extensionRegistry);
    }

    public ConstellationEntry(int _id, scg::IList<global::Sh.ServerInteraction.ConstellationItemEntry> _items) {
      id_ = _id;
      // A null list becomes the cached empty collection, so ItemsList is non-null for instances
      // built with this constructor.
      items_ = _items == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ConstellationItemEntry>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ConstellationItemEntry>(_items);
    }
    /// <summary>
    /// Reads tags until ReadTag returns false. A wire tag packs (field &lt;&lt; 3) | wireType, so 8
    /// is field 1 as a varint and 18 is field 2 as length-delimited. This constructor does not
    /// chain to the private one, so items_ starts out null.
    /// </summary>
    public ConstellationEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        uint tag;
        while (input.ReadTag(out tag)) {
          switch(tag) {
            case 0: {
              // Tag 0 means field number 0, which protobuf forbids, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag marks the end of this message when it is embedded as a group.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }

              
              // Any other tag goes to ParseUnknownField instead of filling a field. That includes
              // a known field number with an unexpected wire type, such as 10 (field 1,
              // length-delimited).
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 8: {
              input.ReadInt32(out id_);
              break;
            }
            case 18: {
              // Each time tag 18 is met, the array read here replaces whatever items_ held before.
              items_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.ConstellationItemEntry.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        // If no field 2 was on the wire, items_ is still null here. Swapping in the cached empty
        // collection keeps ItemsList and ItemsNullOrEmpty usable.
        if (items_ == null) {
          items_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ConstellationItemEntry>();
        }
        input.CheckLastTagZero();
    }
    
    public static ConstellationEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ConstellationEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    #region create_ParsedMessage
    #endregion
    
    public int Id {
      get { return id_; }
    }
    public bool ItemsNullOrEmpty {
      get { return  items_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ConstellationItemEntry> ItemsList {
      get { return items_; }
    }
    #region create_SerializedMessage
    #endregion

    /// <summary>
    /// Writes field 1 unconditionally, so an id of 0 still costs bytes. Field 2 is written only
    /// when there is at least one item.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      if (items_ != null && items_.Count > 0) {
          output.WriteMessageArray(2, items_);
      }  
    }
    
    public override int SerializedSize { 
      get{ return CalcSerializedSize();}
    }
    /// <summary>
    /// Mirrors WriteTo: the id's tag and varint, then each item's tag, length prefix and body. For
    /// id 5 and no items that is 1 tag byte plus 1 value byte, 2 in total. A negative id is
    /// sign-extended to a 10-byte varint, giving 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
        if (items_ != null) {
          foreach (global::Sh.ServerInteraction.ConstellationItemEntry element in items_) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, element);
          }
        }
        return size;
    }
    #region create_MembersImply
    #endregion
    
    /// <summary>
    /// Every instance hashes to 0, which agrees with Equals for any pair; hashed collections then
    /// tell entries apart by Equals alone.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      ConstellationEntry other = obj as ConstellationEntry;
      if (other == null)
        return false;
      if (id_ != other.id_) return false;
      // If both refer to the same list object, the element loop is skipped. Otherwise items are
      // compared by position, so the same items in another order make the entries unequal.
      if    ((object)items_ != (object)other.items_) {
        if(items_.Count != other.items_.Count) {
          return false;
        }
        for (int ix=0; ix<items_.Count; ix++)
          if(!items_[ix].Equals(other.items_[ix])) return false;
      }
      return true;
    }
    
    #region create_AbstractMessageLite
    #endregion
    
    /// <summary>
    /// Prints id and then the items list, in field-number order.
    /// </summary>
    override public void PrintTo(System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("items", items_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ConstellationItemEntry : Google.ProtocolBuffers.GeneratedMessageLite<ConstellationItemEntry> {
    /// <summary>
    /// Leaves id_ and level_ at 0.
    /// </summary>
    private ConstellationItemEntry() {}

    /// <summary>
    /// Default instance with id and level both 0.
    /// </summary>
    private static readonly ConstellationItemEntry defaultInstance = new ConstellationItemEntry(0, 0);
    static ConstellationItemEntry() { object.ReferenceEquals(Sh.ServerInteraction.Hero.Descriptor, null); }

    private readonly int id_;
    private readonly int level_;

    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new ConstellationItemEntry(input, extensionRegistry);
    }

    public ConstellationItemEntry(int _id, int _level) {
      id_ = _id;
      level_ = _level;
    }
    /// <summary>
    /// Same parsing scheme as ConstellationEntry, with tag 8 for field 1 (id) and tag 16 for field
    /// 2 (level), both varints. Fields absent from the stream stay 0, and a field that repeats
    /// keeps the last value read.
    /// </summary>
    public ConstellationItemEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              input.ReadInt32(out level_);
              break;
            }
          }
        }
        
        input.CheckLastTagZero();
    }
    
    public static ConstellationItemEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ConstellationItemEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    #region create_ParsedMessage
    #endregion
    
    public int Id {
      get { return id_; }
    }
    public int Level {
      get { return level_; }
    }
    #region create_SerializedMessage
    #endregion

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Both fields are written even at 0, matching CalcSerializedSize. For example, id 3 and
      // level 1 give 2 + 2 = 4 bytes.
      output.WriteInt32(1, id_);
      output.WriteInt32(2, level_);
    }
    
    public override int SerializedSize { 
      get{ return CalcSerializedSize();}
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, level_);
        return size;
    }
    #region create_MembersImply
    #endregion
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Equal when id and level both match; no other state takes part.
    /// </summary>
    public override bool Equals(object obj) {
      ConstellationItemEntry other = obj as ConstellationItemEntry;
      if (other == null)
        return false;
      if (id_ != other.id_) return false;
      if (level_ != other.level_) return false;
      return true;
    }
    
    #region create_AbstractMessageLite
    #endregion
    
    override public void PrintTo(System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("level", true, level_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RelicCardEntry : Google.ProtocolBuffers.GeneratedMessageLite<RelicCardEntry> {
    private RelicCardEntry() {}

    /// <summary>
    /// Default card: relic id 0, count 0.
    /// </summary>
    private static readonly RelicCardEntry defaultInstance = new RelicCardEntry(0, 0);
    static RelicCardEntry() { object.ReferenceEquals(Sh.ServerInteraction.Hero.Descriptor, null); }

    private readonly int relicId_;
    private readonly int count_;

    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new RelicCardEntry(input, extensionRegistry);
    }

    public RelicCardEntry(int _relicId, int _count) {
      relicId_ = _relicId;
      count_ = _count;
    }
    /// <summary>
    /// Tag 8 fills relicId_ and tag 16 fills count_, both as varints. Other tags go to
    /// ParseUnknownField, and an end-group tag ends the message early.
    /// </summary>
    public RelicCardEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              input.ReadInt32(out relicId_);
              break;
            }
            case 16: {
              input.ReadInt32(out count_);
              break;
            }
          }
        }
        
        input.CheckLastTagZero();
    }
    
    public static RelicCardEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RelicCardEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    #region create_ParsedMessage
    #endregion
    
    public int RelicId {
      get { return relicId_; }
    }
    public int Count {
      get { return count_; }
    }
    #region create_SerializedMessage
    #endregion

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Both fields are always written, so a zero count still appears on the wire as field 2.
      output.WriteInt32(1, relicId_);
      output.WriteInt32(2, count_);
    }
    
    public override int SerializedSize { 
      get{ return CalcSerializedSize();}
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, relicId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, count_);
        return size;
    }
    #region create_MembersImply
    #endregion
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Value equality on relic id and count; the constant 0 from GetHashCode stays consistent with
    /// it.
    /// </summary>
    public override bool Equals(object obj) {
      RelicCardEntry other = obj as RelicCardEntry;
      if (other == null)
        return false;
      if (relicId_ != other.relicId_) return false;
      if (count_ != other.count_) return false;
      return true;
    }
    
    #region create_AbstractMessageLite
    #endregion
    
    override public void PrintTo(System.Text.StringBuilder writer) {
      PrintField("relicId", true, relicId_, writer);
      PrintField("count", true, count_, writer);
    }
  }
}
