/*
 * Defines immutable protocol-buffer messages for hero settings. A Hero holds lists of Restriction,
 * Constellation and SlotCount messages, a DefaultNameLID string and an optional InitialState,
 * which in turn lists InitialItem entries; SlotCount pairs a SlotType enum with a count. Each
 * message is built either from values through a public constructor or by reading wire-tagged
 * fields off an ICodedInputStream. WriteTo writes a message back out, and CalcSerializedSize
 * follows the same field order and presence checks to report the encoded length. Each class keeps
 * a static default instance, which serves as the prototype when nested messages are parsed.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
#region Designer generated code

using System;
using System.Collections.Generic;
namespace Sh.Settings {

  /// <summary>
  /// Top-level message; its fields are readonly and set only in constructors, and its lists are
  /// exposed only as ReadOnlyCollection.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Hero : pb::GeneratedMessageLite<Hero> {
    /// <summary>
    /// Built once by the static constructor with every argument null and returned by
    /// DefaultInstance and DefaultInstanceForType.
    /// </summary>
    private static readonly Hero defaultInstance;
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Restriction> restrictions_;
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Constellation> constellations_;
    /// <summary>
    /// May be null, since the value constructor stores whatever it is given and the default
    /// instance passes null.
    /// </summary>
    private readonly string defaultNameLID_;
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Hero.Types.SlotCount> slotsCount_;
    /// <summary>
    /// Null means the field is absent; HasInitialState, WriteTo, CalcSerializedSize and Equals all
    /// test for null.
    /// </summary>
    private readonly global::Sh.Settings.Hero.Types.InitialState initialState_;
    /// <summary>
    /// Fills the three lists from the cache and leaves the string and InitialState null.
    /// </summary>
    private Hero() {
      restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      constellations_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Constellation>();
      slotsCount_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Hero.Types.SlotCount>();
    }
    
    /// <summary>
    /// A null list argument falls back to the collection ReadOnlyCollectionsCache supplies, so the
    /// list fields are not left null. A non-null list is wrapped by ReadOnlyCollection rather than
    /// copied, so later changes the caller makes to that list show through this message.
    /// </summary>
    public Hero(string _defaultNameLID, scg::IList<global::Sh.Settings.Restriction> _restrictions, scg::IList<global::Sh.Settings.Constellation> _constellations, scg::IList<global::Sh.Settings.Hero.Types.SlotCount> _slotsCount, global::Sh.Settings.Hero.Types.InitialState _initialState) {
      restrictions_ = _restrictions == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Restriction>(_restrictions);
      constellations_ = _constellations == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Constellation>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Constellation>(_constellations);
      defaultNameLID_ = _defaultNameLID;
      slotsCount_ = _slotsCount == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Hero.Types.SlotCount>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Hero.Types.SlotCount>(_slotsCount);
      this.initialState_ = _initialState;
    }
    
    /// <summary>
    /// Reads fields until ReadTag reports no more input. Each tag is the field number shifted left
    /// three bits OR'd with the wire type; for example 26 = (3 &lt;&lt; 3) | 2 is field 3,
    /// length-delimited, which holds the string.
    /// </summary>
    public Hero(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Zero cannot encode any field number, so it is rejected as an invalid tag.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // An end-group tag stops parsing here. Any other unlisted tag goes to ParseUnknownField,
          // so parsing can carry on past fields this message does not declare.
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // 10 = (1 << 3) | 2, field 1. Each occurrence assigns the collection ReadMessageArray
          // returns, with Restriction.DefaultInstance as the element prototype.
          case 10: {
            restrictions_ = input.ReadMessageArray(tag, global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
            break;
          }
          // 18 = (2 << 3) | 2, field 2.
          case 18: {
            constellations_ = input.ReadMessageArray(tag, global::Sh.Settings.Constellation.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            input.ReadString(out defaultNameLID_);
            break;
          }
          // 34 = (4 << 3) | 2, field 4.
          case 34: {
            slotsCount_ = input.ReadMessageArray(tag, global::Sh.Settings.Hero.Types.SlotCount.DefaultInstance, extensionRegistry);
            break;
          }
          // 42 = (5 << 3) | 2, field 5, a single nested message rather than an array.
          case 42: {
            initialState_ = input.ReadMessage<global::Sh.Settings.Hero.Types.InitialState>(global::Sh.Settings.Hero.Types.InitialState.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Fields missing from the input are still null after the loop. Replacing them with the
      // cached collection keeps the NullOrEmpty properties working, since they read Count without
      // a null check.
      if (restrictions_ == null) {
        restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      }
      if (constellations_ == null) {
        constellations_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Constellation>();
      }
      if (slotsCount_ == null) {
        slotsCount_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Hero.Types.SlotCount>();
      }
      input.CheckLastTagZero();
    }
    
    static Hero() {
      defaultInstance = new Hero(null, null, null, null, null);
      // Reading this static descriptor property runs the static initialization of
      // Sh.Settings.Proto.Hero before the default instance is used; the comparison result is
      // discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.Hero.Descriptor, null);
    }
    
    /// <summary>
    /// Lets the library build a new Hero from a stream through an existing instance such as
    /// DefaultInstance.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new Hero(input, extensionRegistry); }
    
    public static Hero DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override Hero DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    /// <summary>
    /// Reads Count directly, so it depends on the constructors having replaced a null list.
    /// </summary>
    public bool RestrictionsNullOrEmpty {
      get { return restrictions_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.Restriction> RestrictionsList {
      get { return restrictions_; }
    }
    
    public bool ConstellationsNullOrEmpty {
      get { return constellations_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.Constellation> ConstellationsList {
      get { return constellations_; }
    }
    
    public string DefaultNameLID {
      get { return defaultNameLID_; }
    }
    
    public bool SlotsCountNullOrEmpty {
      get { return slotsCount_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.Hero.Types.SlotCount> SlotsCountList {
      get { return slotsCount_; }
    }
    
    /// <summary>
    /// Presence is carried by the reference alone; there is no separate flag.
    /// </summary>
    public bool HasInitialState {
      get { return initialState_ != null; }
    }
    public global::Sh.Settings.Hero.Types.InitialState InitialState {
      get { return initialState_; }
    }
    
    /// <summary>
    /// Writes fields in number order 1 to 5. Lists are written only when non-empty and InitialState
    /// only when set, but defaultNameLID_ is written unconditionally.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (restrictions_ != null && restrictions_.Count > 0) {
        output.WriteMessageArray(1, restrictions_);
      }
      if (constellations_ != null && constellations_.Count > 0) {
        output.WriteMessageArray(2, constellations_);
      }
      output.WriteString(3, defaultNameLID_);
      if (slotsCount_ != null && slotsCount_.Count > 0) {
        output.WriteMessageArray(4, slotsCount_);
      }
      if (initialState_ != null) {
        output.WriteMessage(5, initialState_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Must stay in step with WriteTo, using the same field numbers and conditions. Each list
    /// element adds its own tag, length prefix and body through ComputeMessageSize. An empty list
    /// adds 0, which matches WriteTo writing nothing for it.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        if (restrictions_ != null) {
          foreach (global::Sh.Settings.Restriction element in restrictions_) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
        }
        if (constellations_ != null) {
          foreach (global::Sh.Settings.Constellation element in constellations_) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, element);
          }
        }
        size += pb::CodedOutputStream.ComputeStringSize(3, defaultNameLID_);
        if (slotsCount_ != null) {
          foreach (global::Sh.Settings.Hero.Types.SlotCount element in slotsCount_) {
            size += pb::CodedOutputStream.ComputeMessageSize(4, element);
          }
        }
        if (initialState_ != null) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, initialState_);
        }
      }
      return size;
    }
    
    /// <summary>
    /// Every instance hashes to 0, which stays consistent with Equals whatever the field values.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Compares fields in number order and stops at the first difference. The reference check lets
    /// two messages that share one collection instance, such as the cached one, skip the element
    /// loop.
    /// </summary>
    public override bool Equals(object obj) {
      Hero other = obj as Hero;
      if (other == null) return false;
      if (restrictions_ != other.restrictions_) {
        if (restrictions_.Count != other.restrictions_.Count) return false;
        for (int ix = 0; ix < restrictions_.Count; ix++) {
          if (!restrictions_[ix].Equals(other.restrictions_[ix])) return false;
        }
      }
      if (constellations_ != other.constellations_) {
        if (constellations_.Count != other.constellations_.Count) return false;
        for (int ix = 0; ix < constellations_.Count; ix++) {
          if (!constellations_[ix].Equals(other.constellations_[ix])) return false;
        }
      }
      // The string == operator compares by value, and two null names count as equal.
      if (DefaultNameLID != other.DefaultNameLID) return false;
      if (slotsCount_ != other.slotsCount_) {
        if (slotsCount_.Count != other.slotsCount_.Count) return false;
        for (int ix = 0; ix < slotsCount_.Count; ix++) {
          if (!slotsCount_[ix].Equals(other.slotsCount_[ix])) return false;
        }
      }
      // Two InitialStates match only when both are absent, or when both are present and equal by
      // InitialState.Equals.
      if (HasInitialState != other.HasInitialState || (HasInitialState && !InitialState.Equals(other.InitialState))) return false;
      return true;
    }
    /// <summary>
    /// Passes true as the presence argument for defaultNameLID and HasInitialState for
    /// initialState; lists go through the collection overload.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("restrictions", restrictions_, writer);
      PrintField("constellations", constellations_, writer);
      PrintField("defaultNameLID", true, DefaultNameLID, writer);
      PrintField("slotsCount", slotsCount_, writer);
      PrintField("initialState", HasInitialState, initialState_, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// The values start at 1, and SlotCount uses DEFAULT when no slot type is given.
      /// </summary>
      public enum SlotType {
        DEFAULT = 1,
        UNIQUE = 2,
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class SlotCount : pb::GeneratedMessageLite<SlotCount> {
        private static readonly SlotCount defaultInstance;
        /// <summary>
        /// This initializer supplies DEFAULT on the private-constructor path and on the parse path
        /// when tag 8 never appears.
        /// </summary>
        private readonly global::Sh.Settings.Hero.Types.SlotType slotType_ = global::Sh.Settings.Hero.Types.SlotType.DEFAULT;
        private readonly int count_;
        private SlotCount() { }
        
        public SlotCount(global::Sh.Settings.Hero.Types.SlotType _slotType, int _count) {
          this.slotType_ = _slotType;
          this.count_ = _count;
        }
        
        /// <summary>
        /// 8 = (1 &lt;&lt; 3) | 0 is slotType and 16 = (2 &lt;&lt; 3) | 0 is count; both are
        /// varints.
        /// </summary>
        public SlotCount(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                // slotType_ is passed by ref, so it keeps DEFAULT unless the read assigns it.
                input.ReadEnum<global::Sh.Settings.Hero.Types.SlotType>(ref slotType_);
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
        
        static SlotCount() {
          // The default instance is DEFAULT with count 0.
          defaultInstance = new SlotCount(global::Sh.Settings.Hero.Types.SlotType.DEFAULT, 0);
          object.ReferenceEquals(global::Sh.Settings.Proto.Hero.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new SlotCount(input, extensionRegistry); }
        
        public static SlotCount DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override SlotCount DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        
        public global::Sh.Settings.Hero.Types.SlotType SlotType {
          get { return slotType_; }
        }
        
        public int Count {
          get { return count_; }
        }
        
        /// <summary>
        /// Both fields are written unconditionally, so even the default instance emits tag 8 with
        /// value 1 and tag 16 with value 0.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          output.WriteEnum(1, (int) SlotType, SlotType);
          output.WriteInt32(2, Count);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// For the default instance, ComputeEnumSize(1, 1) is one tag byte plus one value byte,
        /// which makes 2. ComputeInt32Size(2, 0) is likewise 2, for a total of 4, matching the
        /// bytes WriteTo emits.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          {
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) SlotType);
            size += pb::CodedOutputStream.ComputeInt32Size(2, Count);
          }
          return size;
        }
        
        /// <summary>
        /// This returns a constant 0, as Hero does, which is consistent with the field-based
        /// Equals.
        /// </summary>
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// Equality depends only on SlotType and Count.
        /// </summary>
        public override bool Equals(object obj) {
          SlotCount other = obj as SlotCount;
          if (other == null) return false;
          if (SlotType != other.SlotType) return false;
          if (Count != other.Count) return false;
          return true;
        }
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("slotType", true, SlotType, writer);
          PrintField("count", true, Count, writer);
        }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class InitialItem : pb::GeneratedMessageLite<InitialItem> {
        private static readonly InitialItem defaultInstance;
        private readonly int id_;
        /// <summary>
        /// Starts at 1, so Level returns 1 when no level was given while HasLevel stays false.
        /// </summary>
        private readonly int level_ = 1;
        /// <summary>
        /// Set by the value constructor when _level is non-null, and by the parser from the result
        /// of ReadInt32.
        /// </summary>
        private readonly bool hasLevel;
        private readonly int slot_;
        private readonly bool hasSlot;
        private InitialItem() { }
        
        /// <summary>
        /// A null level or slot leaves that field at its initial value (level 1, slot 0) and its
        /// flag false. Any value, including 0, sets the flag.
        /// </summary>
        public InitialItem(int _id, int? _level, int? _slot) {
          this.id_ = _id;
          if (_level != null) {
            this.level_ = _level.Value;
            hasLevel = true;
          }
          if (_slot != null) {
            this.slot_ = _slot.Value;
            hasSlot = true;
          }
        }
        
        /// <summary>
        /// The recognized tags are 8 = id, 16 = level and 24 = slot, all varints (field &lt;&lt; 3
        /// | 0).
        /// </summary>
        public InitialItem(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                // The presence flag takes the bool that ReadInt32 returns.
                hasLevel = input.ReadInt32(out level_);
                break;
              }
              case 24: {
                hasSlot = input.ReadInt32(out slot_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        static InitialItem() {
          // Passing 1 and 0 rather than null sets both flags. With _level = 1, level_ becomes 1
          // and hasLevel true; with _slot = 0, slot_ becomes 0 and hasSlot true. So the default
          // instance reports HasLevel and HasSlot, and WriteTo emits all three fields for it.
          defaultInstance = new InitialItem(0, 1, 0);
          object.ReferenceEquals(global::Sh.Settings.Proto.Hero.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new InitialItem(input, extensionRegistry); }
        
        public static InitialItem DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override InitialItem DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        
        public int Id {
          get { return id_; }
        }
        
        public bool HasLevel {
          get { return hasLevel; }
        }
        public int Level {
          get { return level_; }
        }
        
        public bool HasSlot {
          get { return hasSlot; }
        }
        public int Slot {
          get { return slot_; }
        }
        
        /// <summary>
        /// Id is always written. Level and slot are written only when flagged, so an unflagged
        /// level of 1 never reaches the output.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          output.WriteInt32(1, Id);
          if (HasLevel) {
            output.WriteInt32(2, Level);
          }
          if (HasSlot) {
            output.WriteInt32(3, Slot);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// Uses the same conditions as WriteTo. For example, Id 5 with only Slot 2 flagged takes 2
        /// bytes for field 1 plus 2 bytes for field 3, which makes 4.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          {
            size += pb::CodedOutputStream.ComputeInt32Size(1, Id);
            if (HasLevel) {
              size += pb::CodedOutputStream.ComputeInt32Size(2, Level);
            }
            if (HasSlot) {
              size += pb::CodedOutputStream.ComputeInt32Size(3, Slot);
            }
          }
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        public override bool Equals(object obj) {
          InitialItem other = obj as InitialItem;
          if (other == null) return false;
          if (Id != other.Id) return false;
          // Presence must match, and values are compared only when both are present, so two items
          // without a level are equal whatever level_ holds.
          if (HasLevel != other.HasLevel || (HasLevel && !Level.Equals(other.Level))) return false;
          if (HasSlot != other.HasSlot || (HasSlot && !Slot.Equals(other.Slot))) return false;
          return true;
        }
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("id", true, Id, writer);
          PrintField("level", HasLevel, Level, writer);
          PrintField("slot", HasSlot, Slot, writer);
        }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class InitialState : pb::GeneratedMessageLite<InitialState> {
        private static readonly InitialState defaultInstance;
        private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Hero.Types.InitialItem> items_;
        /// <summary>
        /// Falls back to the cached collection on null and wraps a given list without copying, the
        /// same way Hero's constructor does.
        /// </summary>
        public InitialState(scg::IList<global::Sh.Settings.Hero.Types.InitialItem> _items) {
          items_ = _items == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Hero.Types.InitialItem>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Hero.Types.InitialItem>(_items);
        }
        
        /// <summary>
        /// Only tag 10, (1 &lt;&lt; 3) | 2 for field 1, is recognized; everything else goes through
        /// the shared unknown-field path.
        /// </summary>
        public InitialState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                items_ = input.ReadMessageArray(tag, global::Sh.Settings.Hero.Types.InitialItem.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          // If no items were read, the field gets the cached collection so that ItemsNullOrEmpty
          // can read Count.
          if (items_ == null) {
            items_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Hero.Types.InitialItem>();
          }
          input.CheckLastTagZero();
        }
        
        static InitialState() {
          // The cast gives the null argument the type of the list parameter.
          defaultInstance = new InitialState((scg::IList<global::Sh.Settings.Hero.Types.InitialItem>) null);
          object.ReferenceEquals(global::Sh.Settings.Proto.Hero.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new InitialState(input, extensionRegistry); }
        
        public static InitialState DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override InitialState DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        
        public bool ItemsNullOrEmpty {
          get { return items_.Count == 0; }
        }
        public pbc::ReadOnlyCollection<global::Sh.Settings.Hero.Types.InitialItem> ItemsList {
          get { return items_; }
        }
        
        /// <summary>
        /// An empty list writes nothing, so an empty InitialState encodes to zero bytes, and
        /// CalcSerializedSize returns 0 for it.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          if (items_ != null && items_.Count > 0) {
            output.WriteMessageArray(1, items_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        private int CalcSerializedSize() {
          int size = 0;
          {
            if (items_ != null) {
              foreach (global::Sh.Settings.Hero.Types.InitialItem element in items_) {
                size += pb::CodedOutputStream.ComputeMessageSize(1, element);
              }
            }
          }
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// Takes the same shared-reference shortcut as Hero.Equals before comparing items pairwise
        /// in order.
        /// </summary>
        public override bool Equals(object obj) {
          InitialState other = obj as InitialState;
          if (other == null) return false;
          if (items_ != other.items_) {
            if (items_.Count != other.items_.Count) return false;
            for (int ix = 0; ix < items_.Count; ix++) {
              if (!items_[ix].Equals(other.items_[ix])) return false;
            }
          }
          return true;
        }
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("items", items_, writer);
        }
      }
      
    }
    #endregion
    
  }
}

#endregion Designer generated code
