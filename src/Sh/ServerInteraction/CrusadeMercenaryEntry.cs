/*
 * Immutable protocol-buffer message for a mercenary slot: an int32 slot id (field 1), an embedded
 * BattleUnit (field 2), a repeated AbilityEntry list (field 3), a bool bought flag (field 4) and
 * an int32 mob id (field 5). It is built either from values or by parsing a coded stream. Both
 * paths leave the ability list non-null, which WriteTo, CalcSerializedSize, Equals and
 * AbilitiesNullOrEmpty rely on. Unit may stay null, and it is then left out of the output.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Diagnostics;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CrusadeMercenaryEntry : Google.ProtocolBuffers.GeneratedMessageLite<CrusadeMercenaryEntry> {
    #region Private members

    /// <summary>
    /// Default message: zeros, no unit, false, and a null ability list that the constructor turns
    /// into the shared empty collection.
    /// </summary>
    private static readonly CrusadeMercenaryEntry defaultInstance = new CrusadeMercenaryEntry(0, null, false, 0, null);
    
    //Constructors
    private CrusadeMercenaryEntry() {
      abilities_ = pb::ReadOnlyCollectionsCache.Get<Sh.Settings.AbilityEntry>();
    }
    
    private readonly int slotId_;
    private readonly global::Sh.ServerInteraction.BattleUnit unit_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.AbilityEntry> abilities_;
    private readonly bool bought_;
    private readonly int mobId_;

    /// <summary>
    /// The parameter order differs from the field numbers: bought and mobId come before abilities.
    /// </summary>
    public CrusadeMercenaryEntry(int _slotId, global::Sh.ServerInteraction.BattleUnit _unit, bool _bought, int _mobId, IList<Sh.Settings.AbilityEntry> _abilities) {
      slotId_ = _slotId;
      unit_ = _unit;
        // A null list becomes the cached empty collection. Otherwise ReadOnlyCollection wraps the
        // caller's list without copying it, so later changes to that list show through this
        // message.
        abilities_ = _abilities == null ? pb::ReadOnlyCollectionsCache.Get<Sh.Settings.AbilityEntry>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<Sh.Settings.AbilityEntry>(_abilities);
      bought_ = _bought;
      mobId_ = _mobId;
      
    }

    public CrusadeMercenaryEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out slotId_);
            break;
          }
          // Tag 18 is field 2 with the length-delimited wire type (2*8+2). A repeated occurrence
          // replaces the earlier unit.
          case 18: {
            unit_ = input.ReadMessage<global::Sh.ServerInteraction.BattleUnit>(global::Sh.ServerInteraction.BattleUnit.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 26 is field 3, length-delimited (3*8+2). ReadMessageArray receives the tag and
          // reads the ability entries.
          case 26: {
            abilities_ = input.ReadMessageArray<global::Sh.Settings.AbilityEntry>(tag, global::Sh.Settings.AbilityEntry.DefaultInstance, extensionRegistry);
            break;
          }
          case 32: {
            input.ReadBool(out bought_);
            break;
          }
          case 40: {
            input.ReadInt32(out mobId_);
            break;
          }
        }
      }
      // A stream without field 3 leaves the list null at this point, so it is replaced by the
      // empty collection to keep the non-null rule.
      if (abilities_ == null) {
        abilities_ = pb::ReadOnlyCollectionsCache.Get<Sh.Settings.AbilityEntry>();
      }
      input.CheckLastTagZero();
    }


    #endregion
    #region Static initializers
    static CrusadeMercenaryEntry() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Crusade.Descriptor, null);
    }
    #endregion

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CrusadeMercenaryEntry(input, extensionRegistry);
    }
    #region Properties
    public static CrusadeMercenaryEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override CrusadeMercenaryEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    public int SlotId {
      get {
        return slotId_; 
      }
    }

    public global::Sh.ServerInteraction.BattleUnit Unit {
      get {
        return unit_; 
      }
    }

    /// <summary>
    /// Checks only the count, because both constructors keep the list non-null.
    /// </summary>
    public bool AbilitiesNullOrEmpty {
      get {
        return (abilities_.Count == 0); 
      }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.AbilityEntry> AbilitiesList {
      get {
        return abilities_; 
      }
    }

    public bool Bought {
      get {
        return bought_; 
      }
    }

    public int MobId {
      get {
        return mobId_; 
      }
    }


    #endregion

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, slotId_);
      // A null unit and an empty ability list are omitted, while the three scalars are always
      // written. CalcSerializedSize makes the same choices.
      if (unit_ != null) {
        output.WriteMessage(2, unit_);
      }
      if (abilities_ != null && abilities_.Count > 0) {
        output.WriteMessageArray(3, abilities_);
      }
      output.WriteBool(4, bought_);
      output.WriteInt32(5, mobId_);
    }
    #region Extensions
    #endregion

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size_ = 0;
      size_ += pb::CodedOutputStream.ComputeInt32Size(1, slotId_);
      if (unit_ != null) {
        size_ += pb::CodedOutputStream.ComputeMessageSize(2, unit_);
      }
      // Each ability is counted as its own field-3 entry. Two abilities add two ComputeMessageSize
      // terms, and an empty list adds nothing.
      if (abilities_ != null) {
        foreach (global::Sh.Settings.AbilityEntry element in abilities_) {
          size_ += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      size_ += pb::CodedOutputStream.ComputeBoolSize(4, bought_);
      size_ += pb::CodedOutputStream.ComputeInt32Size(5, mobId_);
      return size_;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      CrusadeMercenaryEntry msg = obj as CrusadeMercenaryEntry;
      if (msg == null) {
        return false;
      }
      if (slotId_ != msg.slotId_) return false;
      // Two null units count as equal, and a null unit against a set one fails. Two set units are
      // compared by BattleUnit.Equals.
      if ((unit_ == null && msg.unit_ != null) || (unit_ != null && !unit_.Equals(msg.unit_))) return false;
      // The same collection instance, such as the shared empty one, counts as equal at once.
      // Otherwise the lists must match in length and element by element, in order.
      if (abilities_ != msg.abilities_) {
        if (abilities_.Count != msg.abilities_.Count) { return false; }
        for (int ix = 0; ix < abilities_.Count; ix++) {
          if (!abilities_[ix].Equals(msg.abilities_[ix])) {
            return false;
          }
        }
      }
      if (bought_ != msg.bought_) return false;
      if (mobId_ != msg.mobId_) return false;
      return true;
    }

    #region MessageLite methods
    
    public override void PrintTo(System.Text.StringBuilder writer) {
      PrintField("slotId", true, slotId_, writer);
      PrintField("unit", true, unit_, writer);
      PrintField("abilities", abilities_, writer);
      PrintField("bought", true, bought_, writer);
      PrintField("mobId", true, mobId_, writer);
    }
    #endregion
  }
  #region Extensions
  #endregion

} 
