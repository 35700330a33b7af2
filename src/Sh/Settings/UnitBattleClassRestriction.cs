/*
 * Immutable lite protobuf message pairing a battle class with a list of equipment types, typed as
 * an extension of Restriction with field number 135. The value constructor and the stream
 * constructor that Create calls each fall back to a shared empty collection when no list is given.
 * That fallback lets WriteTo, CalcSerializedSize and Equals read the list's Count without checking
 * for null. Writing and sizing always include field 1 and skip field 2 when the list is empty.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using pb = Google.ProtocolBuffers;
using pbc = Google.ProtocolBuffers;
using pbd = Google.ProtocolBuffers.Descriptors;
using scg = System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UnitBattleClassRestriction : pb::GeneratedMessageLite<UnitBattleClassRestriction> {
    private UnitBattleClassRestriction() {
      equipmentsSlots_ = pbc::ReadOnlyCollectionsCache.Get<global::Sh.Settings.EquipmentType>();
    }
    /// <summary>
    /// The default holds UNKNOWN_BATTLE_CLASS_TYPE and an empty slot list.
    /// </summary>
    private static readonly UnitBattleClassRestriction defaultInstance = new UnitBattleClassRestriction(global::Sh.Settings.BattleClassType.UNKNOWN_BATTLE_CLASS_TYPE, null);
    /// <summary>
    /// Evaluating Restriction.Descriptor forces that type's static initialization before this one
    /// is used; the result is discarded.
    /// </summary>
    static UnitBattleClassRestriction() { object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null); }
    
    public UnitBattleClassRestriction(global::Sh.Settings.BattleClassType _battleClass, scg::IList<global::Sh.Settings.EquipmentType> _equipmentsSlots) {
      battleClass_ = _battleClass;
      // ReadOnlyCollection wraps the caller's list rather than copying it, so later edits to that
      // list are visible here.
      equipmentsSlots_ = _equipmentsSlots == null ? pbc::ReadOnlyCollectionsCache.Get<global::Sh.Settings.EquipmentType>() : new ReadOnlyCollection<global::Sh.Settings.EquipmentType>(_equipmentsSlots);
    }
    public UnitBattleClassRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // Tag 8 is field 1 as a varint, and when it is absent battleClass_ keeps
            // default(BattleClassType), the enum's 0 value.
            input.ReadEnum(ref battleClass_);
            break;
          }
          // Field 2 accepts one value per tag (tag 16) or a packed length-prefixed run (tag 18),
          // and the array read replaces the list held so far.
          case 16:
          case 18: {
            equipmentsSlots_ = input.ReadEnumArray<global::Sh.Settings.EquipmentType>(tag);
            break;
          }
        }
      }
      // Input without field 2 leaves the list null, so the shared empty collection replaces it.
      if (equipmentsSlots_ == null) {
        equipmentsSlots_ = pbc::ReadOnlyCollectionsCache.Get<global::Sh.Settings.EquipmentType>();
      }
      
      input.CheckLastTagZero();
    }
    
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input,
        pb::ExtensionRegistry extensionRegistry) {
      return new UnitBattleClassRestriction(input, extensionRegistry);
    }
    
    public override UnitBattleClassRestriction DefaultInstanceForType { get { return DefaultInstance; } }
    
    public const int ExtFieldNumber = 135;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, UnitBattleClassRestriction> Ext;

    public static UnitBattleClassRestriction DefaultInstance {
      get { return defaultInstance; }
    }

    private readonly global::Sh.Settings.BattleClassType battleClass_;
    public global::Sh.Settings.BattleClassType BattleClass {
      get { return battleClass_; }
    }
    
    private readonly ReadOnlyCollection<global::Sh.Settings.EquipmentType> equipmentsSlots_;
    public bool EquipmentsSlotsNullOrEmpty {
      get { return equipmentsSlots_.Count == 0; }
    }
    public ReadOnlyCollection<global::Sh.Settings.EquipmentType> EquipmentsSlotsList {
      get { return equipmentsSlots_; }
      
    }
    
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Field 1 is written even for the default battle class.
      output.WriteEnum(1, (int) battleClass_, battleClass_);
      if (equipmentsSlots_.Count > 0) {
        output.WriteEnumArray(2, equipmentsSlots_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) BattleClass);
      }
      {
        int dataSize = 0;
        // An empty list adds nothing, matching WriteTo; otherwise each element adds its varint
        // size plus one byte, so two elements of one value byte each give 2 + 2, for 4.
        if (equipmentsSlots_.Count > 0) {
          foreach (global::Sh.Settings.EquipmentType element in equipmentsSlots_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          size += equipmentsSlots_.Count;
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      // A constant hash for all instances, consistent with Equals because equal instances share
      // it.
      return 0;
    }

    public override bool Equals(object obj) {
      UnitBattleClassRestriction other = obj as UnitBattleClassRestriction;
      if (other == null) return false;
      if (battleClass_ != other.battleClass_) return false;
      // Shared references skip the loop; otherwise the counts and then each element in order must
      // match, so slot order matters.
      if (equipmentsSlots_ != other.equipmentsSlots_) {
        if (equipmentsSlots_.Count != other.equipmentsSlots_.Count) return false;
        for (int i = 0; i < equipmentsSlots_.Count; i++) {
          if (!equipmentsSlots_[i].Equals(other.equipmentsSlots_[i])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(StringBuilder writer) {
      // The battle class is printed with a true flag, while the list goes through the overload
      // that takes no flag.
      PrintField("battleClass", true, battleClass_, writer);
      PrintField("equipmentsSlots", equipmentsSlots_, writer);
    }
    
  }
  
  #endregion
  
}
