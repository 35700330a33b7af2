/*
 * Defines an immutable protocol-buffer lite message that describes a spell factory room, and
 * registers it as extension field 105 of RoomEntry. The room holds a list of ready spells (spell
 * id and amount), a list of slots (slot index and spell id) and an optional production block made
 * of an integer queue and an optional RoomProcessPortion. Each message type can be built from
 * field values or parsed from an ICodedInputStream. Nested messages are parsed through their
 * DefaultInstance prototypes. Writing emits fields in ascending field-number order, and the size
 * calculation walks the same fields.
 */
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class SpellFactoryRoomEntry : pb::GeneratedMessageLite<SpellFactoryRoomEntry> {
    /// <summary>
    /// Built by the static constructor with empty lists and no production, so it is the value
    /// parsers fall back to and the prototype that DefaultInstanceForType returns.
    /// </summary>
    private static readonly SpellFactoryRoomEntry defaultInstance;
    
    /// <summary>
    /// Field number under which this message is stored inside a RoomEntry extension.
    /// </summary>
    public const int ExtFieldNumber = 105;
    /// <summary>
    /// Typed extension handle that links RoomEntry, the extended message, to this message as the
    /// extension value.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.RoomEntry, global::Sh.ServerInteraction.SpellFactoryRoomEntry> Ext;
    
    /// <summary>
    /// Fields are readonly and only set in a constructor, so an instance never changes after it is
    /// built.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.SpellFactoryRoomEntry.Types.ReadySpell> readySpells_;
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.SpellFactoryRoomEntry.Types.SpellSlot> slots_;
    private readonly global::Sh.ServerInteraction.SpellFactoryRoomEntry.Types.Production production_;
    
    public SpellFactoryRoomEntry(scg::IList<global::Sh.ServerInteraction.SpellFactoryRoomEntry.Types.ReadySpell> _readySpells, scg::IList<global::Sh.ServerInteraction.SpellFactoryRoomEntry.Types.SpellSlot> _slots, global::Sh.ServerInteraction.SpellFactoryRoomEntry.Types.Production _production) {
      // ReadOnlyCollection wraps the caller's list without copying it, so later changes to that
      // list show through this message; a null argument becomes the collection from
      // ReadOnlyCollectionsCache instead of null.
      readySpells_ = _readySpells == null
          ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.SpellFactoryRoomEntry.Types.ReadySpell>()
          : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.SpellFactoryRoomEntry.Types.ReadySpell>(_readySpells);
      slots_ = _slots == null
          ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.SpellFactoryRoomEntry.Types.SpellSlot>()
          : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.SpellFactoryRoomEntry.Types.SpellSlot>(_slots);
      production_ = _production;
    }
    
    /// <summary>
    /// Reads tags until the stream reports none are left; each tag is the field number shifted left
    /// by three, OR'd with the wire type.
    /// </summary>
    public SpellFactoryRoomEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 never encodes a valid field, so it is rejected rather than read as field 0.
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          // Tag 10 is 1<<3|2 (field 1, length-delimited), 18 is field 2 and 26 is field 3, all
          // with the same wire type.
          case 10:
            readySpells_ = input.ReadMessageArray<global::Sh.ServerInteraction.SpellFactoryRoomEntry.Types.ReadySpell>(tag, global::Sh.ServerInteraction.SpellFactoryRoomEntry.Types.ReadySpell.DefaultInstance, extensionRegistry);
            break;
          case 18:
            slots_ = input.ReadMessageArray<global::Sh.ServerInteraction.SpellFactoryRoomEntry.Types.SpellSlot>(tag, global::Sh.ServerInteraction.SpellFactoryRoomEntry.Types.SpellSlot.DefaultInstance, extensionRegistry);
            break;
          case 26:
            production_ = input.ReadMessage<global::Sh.ServerInteraction.SpellFactoryRoomEntry.Types.Production>(global::Sh.ServerInteraction.SpellFactoryRoomEntry.Types.Production.DefaultInstance, extensionRegistry);
            break;
          default:
            // An end-group tag ends this message when it is embedded as a group, so parsing
            // returns at once without reading further.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Fields this version does not know are handed to the base class together with the
            // extension registry rather than failing the parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
        }
      }
      // After the loop ends normally, a repeated field that never appeared is replaced with the
      // cached collection, so Count-based checks do not meet null.
      if (readySpells_ == null) {
        readySpells_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.SpellFactoryRoomEntry.Types.ReadySpell>();
      }
      if (slots_ == null) {
        slots_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.SpellFactoryRoomEntry.Types.SpellSlot>();
      }
      // Verifies that the last tag read was zero, which marks a clean end of input.
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Runs once before first use; the default instance passes nulls, so it has empty lists and
    /// HasProduction is false.
    /// </summary>
    static SpellFactoryRoomEntry() {
      defaultInstance = new SpellFactoryRoomEntry(null, null, null);
      // Reading Location.Descriptor triggers that class's static initialization first; the
      // comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
    }
    
    /// <summary>
    /// Factory used by the library when this instance serves as a prototype, as DefaultInstance
    /// does for nested reads.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SpellFactoryRoomEntry(input, extensionRegistry);
    }
    
    public static SpellFactoryRoomEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SpellFactoryRoomEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Holds the nested message types used by the three fields of the outer message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// One ready spell: a spell id (field 1) and an amount (field 2), both plain int32 values
      /// with no presence tracking.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public sealed class ReadySpell : pb::GeneratedMessageLite<ReadySpell> {
        private static readonly ReadySpell defaultInstance;
        private readonly int spellId_;
        private readonly int amount_;
        
        private ReadySpell() {}
        
        public ReadySpell(int _spellId, int _amount) {
          spellId_ = _spellId;
          amount_ = _amount;
        }
        
        /// <summary>
        /// Tag 8 is field 1 and tag 16 is field 2, both varints; a missing field keeps the default
        /// 0.
        /// </summary>
        public ReadySpell(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0:
                throw pb::InvalidProtocolBufferException.InvalidTag();
              case 8:
                input.ReadInt32(out spellId_);
                break;
              case 16:
                input.ReadInt32(out amount_);
                break;
              default:
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
            }
          }
          input.CheckLastTagZero();
        }
        
        /// <summary>
        /// Both fields are 0 in the default instance, matching what parsing yields when neither
        /// field is present.
        /// </summary>
        static ReadySpell() {
          defaultInstance = new ReadySpell(0, 0);
          object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new ReadySpell(input, extensionRegistry);
        }
        
        public static ReadySpell DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override ReadySpell DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int SpellId {
          get { return spellId_; }
        }
        
        public int Amount {
          get { return amount_; }
        }
        
        /// <summary>
        /// Both fields are always written, even when zero, so a zero value still costs its tag and
        /// one byte on the wire.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          
          output.WriteInt32(1, spellId_);
          output.WriteInt32(2, amount_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Each field costs one tag byte plus its varint; with spellId 5 and amount 300 that is
        /// (1+1)+(1+2)=5 bytes, and a negative value costs 10 varint bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int serialized = 0;
          serialized += pb::CodedOutputStream.ComputeInt32Size(1, spellId_);
          serialized += pb::CodedOutputStream.ComputeInt32Size(2, amount_);
          return serialized;
        }
        
        /// <summary>
        /// A constant hash is consistent with the field-wise Equals for any pair of instances, but
        /// every instance lands in the same hash bucket.
        /// </summary>
        public override int GetHashCode() {
          return 0;
        }
        /// <summary>
        /// Two ready spells are equal only when both the spell id and the amount match; a
        /// non-ReadySpell or null argument gives false.
        /// </summary>
        public override bool Equals(object obj) {
          ReadySpell other = obj as ReadySpell;
          if (other == null) return false;
          
          if (spellId_ != other.spellId_) return false;
          if (amount_ != other.amount_) return false;
          
          return true;
        }
        
        /// <summary>
        /// Passing true as the presence flag prints both fields even when they are zero.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("spellId", true, spellId_, writer);
          PrintField("amount", true, amount_, writer);
        }
      }
      /// <summary>
      /// One slot entry: slot index as field 1 and spell id as field 2; it is laid out, parsed,
      /// sized and compared the same way as ReadySpell.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public sealed class SpellSlot : pb::GeneratedMessageLite<SpellSlot> {
        private static readonly SpellSlot defaultInstance;
        private readonly int slotIndex_;
        private readonly int spellId_;
        
        private SpellSlot() {}
        
        public SpellSlot(int _slotIndex, int _spellId) {
          slotIndex_ = _slotIndex;
          spellId_ = _spellId;
        }
        
        /// <summary>
        /// Tag 8 carries slotIndex and tag 16 carries spellId; an absent field stays 0.
        /// </summary>
        public SpellSlot(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0:
                throw pb::InvalidProtocolBufferException.InvalidTag();
              case 8:
                input.ReadInt32(out slotIndex_);
                break;
              case 16:
                input.ReadInt32(out spellId_);
                break;
              default:
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
            }
          }
          input.CheckLastTagZero();
        }
        
        static SpellSlot() {
          defaultInstance = new SpellSlot(0, 0);
          object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new SpellSlot(input, extensionRegistry);
        }
        
        public static SpellSlot DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override SpellSlot DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int SlotIndex {
          get { return slotIndex_; }
        }
        
        public int SpellId {
          get { return spellId_; }
        }
        
        /// <summary>
        /// Writes slotIndex then spellId, both always present in the output.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          
          output.WriteInt32(1, slotIndex_);
          output.WriteInt32(2, spellId_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// With slotIndex 2 and spellId 130 the size is (1+1)+(1+2)=5 bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int serialized = 0;
          serialized += pb::CodedOutputStream.ComputeInt32Size(1, slotIndex_);
          serialized += pb::CodedOutputStream.ComputeInt32Size(2, spellId_);
          return serialized;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        public override bool Equals(object obj) {
          SpellSlot other = obj as SpellSlot;
          if (other == null) return false;
          
          if (slotIndex_ != other.slotIndex_) return false;
          if (spellId_ != other.spellId_) return false;
          
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("slotIndex", true, slotIndex_, writer);
          PrintField("spellId", true, spellId_, writer);
        }
      }
      /// <summary>
      /// Production state: an int32 queue (field 1) and an optional spell portion message (field
      /// 3); field 2 is not used.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public sealed class Production : pb::GeneratedMessageLite<Production> {
        private static readonly Production defaultInstance;
        private readonly sco::ReadOnlyCollection<int> queue_;
        private readonly global::Sh.ServerInteraction.RoomProcessPortion spellPortion_;
        
        /// <summary>
        /// Same wrapping rule as the outer constructor: the list is wrapped, not copied, and null
        /// becomes the cached collection.
        /// </summary>
        public Production(scg::IList<int> _queue, global::Sh.ServerInteraction.RoomProcessPortion _spellPortion) {
          queue_ = _queue == null
              ? pb::ReadOnlyCollectionsCache.Get<int>()
              : new sco::ReadOnlyCollection<int>(_queue);
          spellPortion_ = _spellPortion;
        }
        
        public Production(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0:
                throw pb::InvalidProtocolBufferException.InvalidTag();
              // Tag 8 is an unpacked varint element and tag 10 is the packed, length-delimited
              // form of the same field 1; both are accepted, as the protobuf format requires for
              // repeated scalars.
              case 8:
              case 10:
                queue_ = input.ReadInt32Array(tag);
                break;
              case 26:
                // Tag 26 is field 3, read as a nested message through the RoomProcessPortion
                // prototype.
                spellPortion_ = input.ReadMessage<global::Sh.ServerInteraction.RoomProcessPortion>(global::Sh.ServerInteraction.RoomProcessPortion.DefaultInstance, extensionRegistry);
                break;
              default:
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
            }
          }
          // A queue that never appeared becomes the cached collection so that QueueNullOrEmpty and
          // the size loop can read Count.
          if (queue_ == null) {
            queue_ = pb::ReadOnlyCollectionsCache.Get<int>();
          }
          input.CheckLastTagZero();
        }
        
        static Production() {
          defaultInstance = new Production(_queue: null, _spellPortion: null);
          object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new Production(input, extensionRegistry);
        }
        
        public static Production DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override Production DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        /// <summary>
        /// Only checks Count, so it relies on queue_ never being null after construction.
        /// </summary>
        public bool QueueNullOrEmpty {
          get { return queue_.Count == 0; }
        }
        public sco::ReadOnlyCollection<int> QueueList {
          get { return queue_; }
        }
        
        /// <summary>
        /// Presence of the spell portion is tracked by null, not by a separate flag.
        /// </summary>
        public bool HasSpellPortion {
          get { return spellPortion_ != null; }
        }
        public global::Sh.ServerInteraction.RoomProcessPortion SpellPortion {
          get { return spellPortion_; }
        }
        
        /// <summary>
        /// The queue is skipped when empty and the spell portion when absent, so the default
        /// instance writes zero bytes.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          
          if (queue_.Count > 0) {
            output.WriteInt32Array(1, queue_);
          }
          if (spellPortion_ != null) {
            output.WriteMessage(3, spellPortion_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Sized as unpacked elements: every value pays a one-byte tag for field 1 plus its varint,
        /// e.g. queue [3, 200] gives 1+2 data bytes plus 2 tag bytes, 5 in all.
        /// </summary>
        private int CalcSerializedSize() {
          int serialized = 0;
          {
            int dataSize = 0;
            foreach (int element in QueueList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            
            serialized += dataSize;
            serialized += 1 * queue_.Count;
          }
          if (spellPortion_ != null) {
            serialized += pb::CodedOutputStream.ComputeMessageSize(3, spellPortion_);
          }
          return serialized;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        /// <summary>
        /// Queues are equal only with the same length and the same values in the same order.
        /// </summary>
        public override bool Equals(object obj) {
          Production other = obj as Production;
          if (other == null) return false;
          
          if(queue_.Count != other.queue_.Count) return false; else
            for(int ix=0; ix < queue_.Count; ix++)
              if(queue_[ix] != other.queue_[ix]) return false;
          
          // An absent portion equals only another absent portion; when both are present,
          // RoomProcessPortion.Equals decides.
          if (spellPortion_ == null != (other.spellPortion_ == null)) return false;
          if (spellPortion_ != null && !spellPortion_.Equals(other.spellPortion_)) return false;
          
          return true;
        }
        
        /// <summary>
        /// The presence flag suppresses printing of the spell portion when it is null.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("queue", queue_, writer);
          PrintField("spellPortion", spellPortion_ != null, spellPortion_, writer);
        }
      }
      
    }
    
    /// <summary>
    /// Reads Count directly, so it assumes readySpells_ was set by one of the constructors.
    /// </summary>
    public bool ReadySpellsNullOrEmpty {
      get { return readySpells_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.SpellFactoryRoomEntry.Types.ReadySpell> ReadySpellsList {
      get { return readySpells_; }
    }
    
    public bool SlotsNullOrEmpty {
      get { return slots_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.SpellFactoryRoomEntry.Types.SpellSlot> SlotsList {
      get { return slots_; }
    }
    
    /// <summary>
    /// Production presence is tracked by null; the default instance has none.
    /// </summary>
    public bool HasProduction {
      get { return production_ != null; }
    }
    public global::Sh.ServerInteraction.SpellFactoryRoomEntry.Types.Production Production {
      get { return production_; }
    }
    
    /// <summary>
    /// Repeated fields are written only when non-empty and production only when present, in field
    /// order 1, 2, 3.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      
      if (readySpells_.Count > 0) {
        output.WriteMessageArray(1, readySpells_);
      }
      if (slots_.Count > 0) {
        output.WriteMessageArray(2, slots_);
      }
      if (production_ != null) {
        output.WriteMessage(3, production_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// ComputeMessageSize counts the tag, the length prefix and the nested message body for each
    /// element, so a ReadySpell of 5 bytes adds 1+1+5=7.
    /// </summary>
    private int CalcSerializedSize() {
      int serialized = 0;
      foreach (global::Sh.ServerInteraction.SpellFactoryRoomEntry.Types.ReadySpell element in ReadySpellsList) {
        serialized += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      foreach (global::Sh.ServerInteraction.SpellFactoryRoomEntry.Types.SpellSlot element in SlotsList) {
        serialized += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      if (production_ != null) {
        serialized += pb::CodedOutputStream.ComputeMessageSize(3, production_);
      }
      return serialized;
    }
    
    /// <summary>
    /// All instances share hash 0, which stays consistent with the deep Equals below.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Compares both lists element by element in order, using the nested types' Equals, then the
    /// production with the same null rule as Production's spell portion.
    /// </summary>
    public override bool Equals(object obj) {
      SpellFactoryRoomEntry other = obj as SpellFactoryRoomEntry;
      if (other == null) return false;
      
      if(readySpells_.Count != other.readySpells_.Count) return false; else
        for(int ix=0; ix < readySpells_.Count; ix++)
          if(!readySpells_[ix].Equals(other.readySpells_[ix])) return false;
      if(slots_.Count != other.slots_.Count) return false; else
        for(int ix=0; ix < slots_.Count; ix++)
          if(!slots_[ix].Equals(other.slots_[ix])) return false;
      if (production_ == null != (other.production_ == null)) return false;
      if (production_ != null && !production_.Equals(other.production_)) return false;
      
      return true;
    }
    
    /// <summary>
    /// Lists are printed through the collection overload; production is printed only when present.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("readySpells", readySpells_, writer);
      PrintField("slots", slots_, writer);
      PrintField("production", production_ != null, production_, writer);
    }
  }
  
  #endregion
}
