/*
 * Defines read-only crafting-settings messages that use the protobuf wire format. CraftRules holds
 * a workshop's scalar fields and a list of CraftElementGroup, each group holds a list of
 * CraftElement, and each element holds an id, a rarity, an icon, piece packs, resources and an
 * optional duration. Each message is built either from field values or by a constructor that reads
 * tags from an ICodedInputStream until ReadTag stops, and parents pass each child type's
 * DefaultInstance to ReadMessage or ReadMessageArray. WriteTo and CalcSerializedSize walk the same
 * fields in ascending field-number order, and Equals compares field by field, descending into
 * nested lists. Crusade is a static class holding a null Descriptor and an empty
 * RegisterAllExtensions.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CraftRules : pb::GeneratedMessageLite<CraftRules> {
    /// <summary>
    /// Shared empty message with zero numbers and null strings; the null list argument goes through
    /// the public constructor, so the list is the cached empty collection rather than null.
    /// </summary>
    private static readonly CraftRules defaultInstance = new CraftRules(0, 0, null, null, null, null);
    /// <summary>
    /// Every field is readonly, so a message cannot change after construction; the stream
    /// constructor fills them through out and ref arguments, which C# allows for readonly fields
    /// only inside a constructor.
    /// </summary>
    private readonly int workshopId_;
    private readonly int workshopGrade_;
    private readonly string completeCraftIcon_;
    private readonly string workshopHeader_;
    private readonly string workshopDescription_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.CraftRules.Types.CraftElementGroup> elementGroups_;
    static CraftRules() {
      // Reading a static field of another type makes the runtime initialize that type before this
      // class is first used; the comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.Craft.Descriptor, null);
    }
    
    /// <summary>
    /// Starts with the cached empty collection so the list property never sees null on this path.
    /// </summary>
    private CraftRules() {
      elementGroups_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CraftRules.Types.CraftElementGroup>();
    }
    
    /// <summary>
    /// ReadOnlyCollection wraps the caller's list instead of copying it, so later changes to that
    /// list show through this message; a null list becomes the cached empty collection.
    /// </summary>
    public CraftRules(int _workshopId, int _workshopGrade, string _completeCraftIcon, string _workshopHeader, string _workshopDescription, scg::IList<global::Sh.Settings.CraftRules.Types.CraftElementGroup> _elementGroups) {
      workshopId_ = _workshopId;
      workshopGrade_ = _workshopGrade;
      completeCraftIcon_ = _completeCraftIcon;
      workshopHeader_ = _workshopHeader;
      workshopDescription_ = _workshopDescription;
      elementGroups_ = _elementGroups == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CraftRules.Types.CraftElementGroup>() : new sco::ReadOnlyCollection<global::Sh.Settings.CraftRules.Types.CraftElementGroup>(_elementGroups);
    }
    
    /// <summary>
    /// Each tag is the field number times eight plus the wire type: 8 is field 1 as a varint, 16 is
    /// field 2 as a varint, 26 is field 3 length-delimited (3*8+2), and 34, 42 and 50 are fields 4,
    /// 5 and 6 length-delimited. Fields that never appear keep their C# defaults, 0 for ints and
    /// null for strings.
    /// </summary>
    public CraftRules(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Protobuf field numbers start at 1, so a zero tag can only mean corrupt input and
          // aborts the parse.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is embedded as a group, returning before
            // the empty-list substitution after the loop; any other unrecognized tag goes to
            // ParseUnknownField and the loop reads the next tag.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out workshopId_);
            break;
          }
          case 16: {
            input.ReadInt32(out workshopGrade_);
            break;
          }
          case 26: {
            input.ReadString(out completeCraftIcon_);
            break;
          }
          case 34: {
            input.ReadString(out workshopHeader_);
            break;
          }
          case 42: {
            input.ReadString(out workshopDescription_);
            break;
          }
          case 50: {
            // Each occurrence of tag 50 assigns elementGroups_ from the array read, using the
            // group type's DefaultInstance.
            elementGroups_ = input.ReadMessageArray(tag, global::Sh.Settings.CraftRules.Types.CraftElementGroup.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // When no field 6 was read the list is still null here; the cached empty collection keeps
      // ElementGroupsNullOrEmpty and ElementGroupsList from meeting null.
      if (elementGroups_ == null) {
        elementGroups_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CraftRules.Types.CraftElementGroup>();
      }
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CraftRules(input, extensionRegistry);
    }
    
    public static CraftRules DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CraftRules DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    public int WorkshopId {
      get { return workshopId_; }
    }
    
    public int WorkshopGrade {
      get { return workshopGrade_; }
    }
    
    public string CompleteCraftIcon {
      get { return completeCraftIcon_; }
    }
    
    public string WorkshopHeader {
      get { return workshopHeader_; }
    }
    
    public string WorkshopDescription {
      get { return workshopDescription_; }
    }
    
    /// <summary>
    /// Tests Count alone, so it depends on the constructor having set elementGroups_ to a
    /// collection.
    /// </summary>
    public bool ElementGroupsNullOrEmpty {
      get { return elementGroups_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.CraftRules.Types.CraftElementGroup> ElementGroupsList {
      get { return elementGroups_; }
    }
    
    /// <summary>
    /// Fields go out in ascending number; ints and strings are written whatever their value, while
    /// field 6 is skipped for an empty list, the same case in which CalcSerializedSize adds nothing
    /// for it.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, workshopId_);
      output.WriteInt32(2, workshopGrade_);
      output.WriteString(3, completeCraftIcon_);
      output.WriteString(4, workshopHeader_);
      output.WriteString(5, workshopDescription_);
      if (elementGroups_ != null && elementGroups_.Count > 0) {
        output.WriteMessageArray(6, elementGroups_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Adds tag plus encoded value for each field. Example: workshopId 300 costs 3 bytes, one tag
    /// byte and a two-byte varint, and a group whose body is 10 bytes costs 12, one tag byte, one
    /// length byte and the body. A negative int takes 10 value bytes in protobuf's int32 encoding.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, workshopId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, workshopGrade_);
      size += pb::CodedOutputStream.ComputeStringSize(3, completeCraftIcon_);
      size += pb::CodedOutputStream.ComputeStringSize(4, workshopHeader_);
      size += pb::CodedOutputStream.ComputeStringSize(5, workshopDescription_);
      if (elementGroups_ != null) {
        foreach (global::Sh.Settings.CraftRules.Types.CraftElementGroup element in elementGroups_) {
          size += pb::CodedOutputStream.ComputeMessageSize(6, element);
        }
      }
      return size;
    }
    /// <summary>
    /// Every instance hashes to 0 regardless of its fields, which still gives equal messages equal
    /// hash codes as Equals requires.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// The string operator compares text, so two null strings count as equal. The element loop runs
    /// only when the lists are distinct objects; two messages sharing the cached empty collection
    /// skip it.
    /// </summary>
    public override bool Equals(object obj) {
      CraftRules other = obj as CraftRules;
      if (other == null) {return false;}
      if (workshopId_ != other.workshopId_) return false;
      if (workshopGrade_ != other.workshopGrade_) return false;
      if (completeCraftIcon_ != other.completeCraftIcon_) return false;
      if (workshopHeader_ != other.workshopHeader_) return false;
      if (workshopDescription_ != other.workshopDescription_) return false;
      if(elementGroups_ != other.elementGroups_) {
        if(elementGroups_.Count != other.elementGroups_.Count) {
          return false;
        }
        for(int ix=0; ix < elementGroups_.Count; ++ix) {
          if(!elementGroups_[ix].Equals(other.elementGroups_[ix])) {
            return false;
          }
        }
      }
      
      return true;
    }

    /// <summary>
    /// The second argument of each PrintField is a presence flag, and this message passes true for
    /// every scalar field rather than testing its value.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("workshopId", true, workshopId_, writer);
      PrintField("workshopGrade", true, workshopGrade_, writer);
      PrintField("completeCraftIcon", true, completeCraftIcon_, writer);
      PrintField("workshopHeader", true, workshopHeader_, writer);
      PrintField("workshopDescription", true, workshopDescription_, writer);
      PrintField("elementGroups", elementGroups_, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class CraftElement : pb::GeneratedMessageLite<CraftElement> {
        /// <summary>
        /// Passing a duration of 0 instead of null makes the default instance report HasDuration
        /// true with Duration 0, unlike an element parsed from a stream that lacks field 9.
        /// </summary>
        private static readonly CraftElement defaultInstance = new CraftElement(0, global::Sh.Settings.Rarity.COMMON, null, null, null, null, (global::System.Nullable<int>) 0);
        private readonly int id_;
        private readonly global::Sh.Settings.Rarity rarity_;
        private readonly global::Sh.Settings.IntRange suitableFighterValue_;
        private readonly string equipmentIcon_;
        private readonly sco::ReadOnlyCollection<global::Sh.Settings.PiecePack> craftPieces_;
        private readonly global::Sh.Settings.Resources craftResources_;
        /// <summary>
        /// An int alone cannot tell an absent duration from a zero one, so this flag records
        /// whether a duration was supplied.
        /// </summary>
        private readonly bool hasDuration;
        private readonly int duration_;
        static CraftElement() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Craft.Descriptor, null);
        }
        
        private CraftElement() {
          craftPieces_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.PiecePack>();
        }
        
        /// <summary>
        /// A null _duration leaves hasDuration false and duration_ at 0; passing 45 sets Duration
        /// to 45 and HasDuration to true. The nullable message arguments are stored as given, null
        /// included.
        /// </summary>
        public CraftElement(int _id, global::Sh.Settings.Rarity _rarity, global::Sh.Settings.IntRange _suitableFighterValue, string _equipmentIcon, scg::IList<global::Sh.Settings.PiecePack> _craftPieces, global::Sh.Settings.Resources _craftResources, global::System.Nullable<int> _duration) {
          id_ = _id;
          rarity_ = _rarity;
          suitableFighterValue_ = _suitableFighterValue;
          equipmentIcon_ = _equipmentIcon;
          craftPieces_ = _craftPieces == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.PiecePack>() : new sco::ReadOnlyCollection<global::Sh.Settings.PiecePack>(_craftPieces);
          craftResources_ = _craftResources;
          if(_duration != null) {
            duration_ = _duration.Value;
            hasDuration = true;
          }
        }
        
        /// <summary>
        /// This message uses fields 1 to 4, 7, 8 and 9: 16 is the rarity enum as a varint, 58 is
        /// field 7 length-delimited (7*8+2), 66 is field 8 and 72 is field 9 as a varint (9*8+0).
        /// </summary>
        public CraftElement(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              case 16: {
                input.ReadEnum(ref rarity_);
                break;
              }
              case 26: {
                // A nested message field is replaced outright by each occurrence of tag 26.
                suitableFighterValue_ = input.ReadMessage(global::Sh.Settings.IntRange.DefaultInstance, extensionRegistry);
                break;
              }
              case 34: {
                input.ReadString(out equipmentIcon_);
                break;
              }
              case 58: {
                craftPieces_ = input.ReadMessageArray(tag, global::Sh.Settings.PiecePack.DefaultInstance, extensionRegistry);
                break;
              }
              case 66: {
                craftResources_ = input.ReadMessage(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
                break;
              }
              case 72: {
                // The boolean the read returns becomes the presence flag, so HasDuration is true
                // only after a field 9 read that reports success.
                hasDuration = input.ReadInt32(out duration_);
                break;
              }
            }
          }
          // As in CraftRules, a stream without field 7 would otherwise leave the piece list null
          // for CraftPiecesNullOrEmpty and CraftPiecesList.
          if (craftPieces_ == null) {
            craftPieces_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.PiecePack>();
          }
          input.CheckLastTagZero();
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new CraftElement(input, extensionRegistry);
        }
        
        public static CraftElement DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override CraftElement DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        
        public int Id {
          get { return id_; }
        }
        
        public global::Sh.Settings.Rarity Rarity {
          get { return rarity_; }
        }
        
        public global::Sh.Settings.IntRange SuitableFighterValue {
          get { return suitableFighterValue_; }
        }
        
        public string EquipmentIcon {
          get { return equipmentIcon_; }
        }
        
        public bool CraftPiecesNullOrEmpty {
          get { return craftPieces_.Count == 0; }
        }
        public sco::ReadOnlyCollection<global::Sh.Settings.PiecePack> CraftPiecesList {
          get { return craftPieces_; }
        }
        
        /// <summary>
        /// Presence of resources is the reference being non-null, not a separate flag as with
        /// duration.
        /// </summary>
        public bool HasCraftResources {
          get { return craftResources_ != null; }
        }
        public global::Sh.Settings.Resources CraftResources {
          get { return craftResources_; }
        }
        
        public bool HasDuration {
          get { return hasDuration; }
        }
        public int Duration {
          get { return duration_; }
        }
        
        /// <summary>
        /// Fields 3 and 8 and the duration are written only when present, and the piece list only
        /// when non-empty; id, rarity and icon are always written. Rarity is passed both as its int
        /// value and as the enum.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, id_);
          output.WriteEnum(2, (int) rarity_, rarity_);
          if (suitableFighterValue_ != null) {
            output.WriteMessage(3, suitableFighterValue_);
          }
          output.WriteString(4, equipmentIcon_);
          if (craftPieces_ != null && craftPieces_.Count > 0) {
            output.WriteMessageArray(7, craftPieces_);
          }
          if (craftResources_ != null) {
            output.WriteMessage(8, craftResources_);
          }
          if (hasDuration) {
            output.WriteInt32(9, duration_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
          // The Rarity property returns rarity_, so the size counts the same value WriteTo emits.
          size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Rarity);
          if (suitableFighterValue_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, suitableFighterValue_);
          }
          size += pb::CodedOutputStream.ComputeStringSize(4, equipmentIcon_);
          if (craftPieces_ != null) {
            foreach (global::Sh.Settings.PiecePack element in craftPieces_) {
              size += pb::CodedOutputStream.ComputeMessageSize(7, element);
            }
          }
          if (craftResources_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(8, craftResources_);
          }
          if (hasDuration) {
            size += pb::CodedOutputStream.ComputeInt32Size(9, duration_);
          }
          return size;
        }
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        
        public override bool Equals(object obj) {
          CraftElement other = obj as CraftElement;
          if (other == null) {return false;}
          if (id_ != other.id_) return false;
          if (rarity_ != other.rarity_) return false;
          // If this side is null the other side must be null too; otherwise IntRange's own Equals
          // decides.
          if (suitableFighterValue_ == null && other.suitableFighterValue_ != null || suitableFighterValue_ != null && !suitableFighterValue_.Equals(other.suitableFighterValue_)) return false;
          if (equipmentIcon_ != other.equipmentIcon_) return false;
          if(craftPieces_ != other.craftPieces_) {
            if(craftPieces_.Count != other.craftPieces_.Count) {
              return false;
            }
            for(int ix=0; ix < craftPieces_.Count; ++ix) {
              if(!craftPieces_[ix].Equals(other.craftPieces_[ix])) {
                return false;
              }
            }
          }
          // Same null-aware rule as for suitableFighterValue_, applied to the resources message.
          if (craftResources_ == null && other.craftResources_ != null || craftResources_ != null && !craftResources_.Equals(other.craftResources_)) return false;
          // Presence flags must match, and values are compared only when both are present; two
          // elements without a duration are equal here even if their duration_ values differ.
          if (hasDuration != other.hasDuration || hasDuration && !duration_.Equals(other.duration_)) return false;
          
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("id", true, id_, writer);
          PrintField("rarity", true, rarity_, writer);
          PrintField("suitableFighterValue", true, suitableFighterValue_, writer);
          PrintField("equipmentIcon", true, equipmentIcon_, writer);
          PrintField("craftPieces", craftPieces_, writer);
          // Resources and duration pass their presence tests as the flag, unlike the scalar fields
          // before them, which pass true.
          PrintField("craftResources", craftResources_ != null, craftResources_, writer);
          PrintField("duration", hasDuration, duration_, writer);
        }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class CraftElementGroup : pb::GeneratedMessageLite<CraftElementGroup> {
        /// <summary>
        /// All three arguments null, so icon and description are null and the element list is the
        /// cached empty collection.
        /// </summary>
        private static readonly CraftElementGroup defaultInstance = new CraftElementGroup(null, null, null);
        private readonly string icon_;
        private readonly string description_;
        private readonly sco::ReadOnlyCollection<global::Sh.Settings.CraftRules.Types.CraftElement> elements_;
        static CraftElementGroup() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Craft.Descriptor, null);
        }
        
        private CraftElementGroup() {
          elements_ = pb::ReadOnlyCollectionsCache.Get<CraftElement>();
        }
        
        public CraftElementGroup(string _icon, string _description, scg::IList<global::Sh.Settings.CraftRules.Types.CraftElement> _elements) {
          icon_ = _icon;
          description_ = _description;
          elements_ = _elements == null ? pb::ReadOnlyCollectionsCache.Get<CraftElement>() : new sco::ReadOnlyCollection<global::Sh.Settings.CraftRules.Types.CraftElement>(_elements);
        }
        
        /// <summary>
        /// Tags 10, 18 and 26 are fields 1, 2 and 3, all length-delimited (wire type 2): two
        /// strings followed by repeated CraftElement entries.
        /// </summary>
        public CraftElementGroup(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadString(out icon_);
                break;
              }
              case 18: {
                input.ReadString(out description_);
                break;
              }
              case 26: {
                // Each CraftElement is parsed through the stream constructor of CraftElement shown
                // above, with the same tag rules.
                elements_ = input.ReadMessageArray(tag, global::Sh.Settings.CraftRules.Types.CraftElement.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          // Without field 3 the list is null at this point; the cached empty collection is put in
          // its place before the final check.
          if (elements_ == null) {
            elements_ = pb::ReadOnlyCollectionsCache.Get<CraftElement>();
          }
          input.CheckLastTagZero();
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new CraftElementGroup(input, extensionRegistry);
        }
        
        public static CraftElementGroup DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override CraftElementGroup DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        
        public string Icon {
          get { return icon_; }
        }
        
        public string Description {
          get { return description_; }
        }
        
        public bool ElementsNullOrEmpty {
          get { return elements_.Count == 0; }
        }
        public sco::ReadOnlyCollection<global::Sh.Settings.CraftRules.Types.CraftElement> ElementsList {
          get { return elements_; }
        }
        
        /// <summary>
        /// Icon and description are written unconditionally; field 3 appears only when the group
        /// has at least one element.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteString(1, icon_);
          output.WriteString(2, description_);
          if (elements_ != null && elements_.Count > 0) {
            output.WriteMessageArray(3, elements_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// One tagged, length-prefixed entry per element, so a group with three elements adds three
        /// field-3 entries to the two string fields.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeStringSize(1, icon_);
          size += pb::CodedOutputStream.ComputeStringSize(2, description_);
          if (elements_ != null) {
            foreach (CraftElement element in elements_) {
              size += pb::CodedOutputStream.ComputeMessageSize(3, element);
            }
          }
          return size;
        }
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        
        /// <summary>
        /// Strings compare by text, and elements compare by CraftElement.Equals in list order, so
        /// the same elements in a different order make groups unequal.
        /// </summary>
        public override bool Equals(object obj) {
          CraftElementGroup other = obj as CraftElementGroup;
          if (other == null) {return false;}
          if (icon_ != other.icon_) return false;
          if (description_ != other.description_) return false;
          if(elements_ != other.elements_) {
            if(elements_.Count != other.elements_.Count) {
              return false;
            }
            for(int ix=0; ix < elements_.Count; ++ix) {
              if(!elements_[ix].Equals(other.elements_[ix])) {
                return false;
              }
            }
          }
          
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("icon", true, icon_, writer);
          PrintField("description", true, description_, writer);
          PrintField("elements", elements_, writer);
        }
      }
      
    }
    #endregion
    
  }
  #endregion
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Crusade {
    
    internal static readonly object Descriptor;
    static Crusade() {
      Descriptor = null;
    }
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
  
}

#endregion Designer generated code
