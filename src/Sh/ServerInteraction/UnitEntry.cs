/*
 * Defines immutable protocol-buffer message types for a unit record and its nested states, built
 * on the lite runtime of the Google.ProtocolBuffers library. Each type is built either from plain
 * values through its public constructor or by decoding an ICodedInputStream in its parsing
 * constructor, which Create forwards to; after that, fields can only be read through getters.
 * WriteTo and SerializedSize both rely on CalcSerializedSize, and WriteTo, Equals and PrintTo walk
 * the fields in ascending field-number order. UnitEntry holds PregnancyState, QueueState,
 * ChildState and PregnancyCooldown as single nested messages, and holds lists of stat values,
 * equipment entries and slots; PregnancyState in turn holds a FatherInfo.
 */
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  /// <summary>
  /// The unit record. Every repeated field is held as a ReadOnlyCollection that is non-null once
  /// any constructor has run to completion, so the NullOrEmpty properties read Count directly.
  /// Single nested messages are null when absent, and the two optional ints, workingRoomId and
  /// lastHealTimeStamp, carry separate has-flags.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UnitEntry : pb::GeneratedMessageLite<UnitEntry> {
    /// <summary>
    /// Shared instance with every field at its zero value; the null lists become empty cached
    /// collections in the constructor. Because 0 rather than null is passed for workingRoomId and
    /// lastHealTimeStamp, HasWorkingRoomId and HasLastHealTimeStamp are both true on this instance.
    /// </summary>
    private static readonly UnitEntry defaultInstance = new UnitEntry(0, global::Sh.Settings.Sex.MALE, false, null, 0, null, null, 0, null, null, null, null, 0, null, null, null);
    /// <summary>
    /// Reading the Unit descriptor forces that type's static initialisation before this class is
    /// first used; the comparison result itself is discarded.
    /// </summary>
    static UnitEntry() { object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Unit.Descriptor, null); }
    
    /// <summary>
    /// Builds a message from plain values. Each non-null list is wrapped in a new
    /// ReadOnlyCollection, which is a view over the caller's list, so later changes to that list
    /// show through; a null list becomes the shared empty collection from ReadOnlyCollectionsCache.
    /// The nullable ints set their has-flags only when a value is given: passing 0 for
    /// _workingRoomId gives WorkingRoomId 0 with HasWorkingRoomId true and field 6 is written,
    /// while passing null leaves 0 with the flag false and field 6 omitted.
    /// </summary>
    public UnitEntry(int _id, global::Sh.Settings.Sex _sex, bool _accepted, string _name, int _potentialId, scg::IList<global::Sh.Settings.UnitStatValue> _baseStats, global::Sh.ServerInteraction.UnitEntry.Types.ChildState _childState, int? _workingRoomId, global::Sh.ServerInteraction.UnitEntry.Types.PregnancyState _pregnancy, scg::IList<global::Sh.Settings.UnitStatValue> _currentStats, scg::IList<global::Sh.ServerInteraction.UnitEquipmentSlot> _slots, scg::IList<global::Sh.Settings.EquipmentEntry> _baseEquipments, int? _lastHealTimeStamp = null, global::Sh.ServerInteraction.UnitEntry.Types.QueueState _queueState = null, scg::IList<global::Sh.ServerInteraction.UnitEntry.Types.EquipmentSlot> _acceptedSlots = null, global::Sh.ServerInteraction.UnitEntry.Types.PregnancyCooldown _pregnancyCooldown = null) {
      id_ = _id;
      baseStats_ = _baseStats == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>() : new sco::ReadOnlyCollection<global::Sh.Settings.UnitStatValue>(_baseStats);
      sex_ = _sex;
      childState_ = _childState;
      accepted_ = _accepted;
      if (_workingRoomId != null) {
        workingRoomId_ = (int) _workingRoomId;
        hasWorkingRoomId = true;
      }
      name_ = _name;
      pregnancy_ = _pregnancy;
      currentStats_ = _currentStats == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>() : new sco::ReadOnlyCollection<global::Sh.Settings.UnitStatValue>(_currentStats);
      slots_ = _slots == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.UnitEquipmentSlot>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.UnitEquipmentSlot>(_slots);
      baseEquipments_ = _baseEquipments == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.EquipmentEntry>() : new sco::ReadOnlyCollection<global::Sh.Settings.EquipmentEntry>(_baseEquipments);
      if (_lastHealTimeStamp != null) {
        lastHealTimeStamp_ = (int) _lastHealTimeStamp;
        hasLastHealTimeStamp = true;
      }
      queueState_ = _queueState;
      potentialId_ = _potentialId;
      acceptedSlots_ = _acceptedSlots == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.UnitEntry.Types.EquipmentSlot>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.UnitEntry.Types.EquipmentSlot>(_acceptedSlots);
      pregnancyCooldown_ = _pregnancyCooldown;
    }
    /// <summary>
    /// Leaves scalars at their defaults and points every list at the shared empty collection,
    /// keeping the non-null rule that the Count-based properties depend on.
    /// </summary>
    private UnitEntry() {
      baseStats_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>();
      currentStats_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>();
      slots_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.UnitEquipmentSlot>();
      baseEquipments_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.EquipmentEntry>();
      acceptedSlots_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.UnitEntry.Types.EquipmentSlot>();
    }
    
    /// <summary>
    /// Decodes a message field by field until ReadTag reports no more tags. Each case label is a
    /// wire tag, field number times 8 plus wire type: 8 is field 1 as a varint, 18 is field 2
    /// length-delimited (2*8+2). A scalar field seen twice keeps the last value read, and a field
    /// never seen keeps its initial value, so sex stays MALE when field 3 is absent.
    /// </summary>
    public UnitEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Tag 0 is never a valid tag in the wire format, so decoding stops with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is embedded as a group; the constructor
            // returns at once after checking the last tag.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any tag not matched by a case belongs to a field this type does not read, and
            // ParseUnknownField consumes it.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 18: {
            // Field 2 holds length-delimited UnitStatValue messages; the array read here replaces
            // whatever baseStats_ held.
            baseStats_ = input.ReadMessageArray(tag, global::Sh.Settings.UnitStatValue.DefaultInstance, extensionRegistry);
            break;
          }
          case 24: {
            // ReadEnum updates sex_ by reference, so the MALE initial value is the starting point
            // for the read.
            input.ReadEnum(ref sex_);
            break;
          }
          case 34: {
            childState_ = input.ReadMessage(global::Sh.ServerInteraction.UnitEntry.Types.ChildState.DefaultInstance, extensionRegistry);
            break;
          }
          case 40: {
            input.ReadBool(out accepted_);
            break;
          }
          case 48: {
            // The has-flag takes ReadInt32's boolean result instead of being set to true directly.
            hasWorkingRoomId = input.ReadInt32(out workingRoomId_);
            break;
          }
          case 58: {
            input.ReadString(out name_);
            break;
          }
          case 66: {
            pregnancy_ = input.ReadMessage(global::Sh.ServerInteraction.UnitEntry.Types.PregnancyState.DefaultInstance, extensionRegistry);
            break;
          }
          case 74: {
            // Tag 74 is field 9 (9*8+2); currentStats uses the same element type as baseStats but
            // a different field number.
            currentStats_ = input.ReadMessageArray(tag, global::Sh.Settings.UnitStatValue.DefaultInstance, extensionRegistry);
            break;
          }
          case 82: {
            // Tag 82 is field 10 (10*8+2), read as UnitEquipmentSlot messages.
            slots_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.UnitEquipmentSlot.DefaultInstance, extensionRegistry);
            break;
          }
          case 90: {
            // Tag 90 is field 11 (11*8+2), read as EquipmentEntry messages.
            baseEquipments_ = input.ReadMessageArray(tag, global::Sh.Settings.EquipmentEntry.DefaultInstance, extensionRegistry);
            break;
          }
          case 104: {
            // Tag 104 is field 13 as a varint (13*8+0); no case handles field 12, so a field 12
            // would go to ParseUnknownField.
            hasLastHealTimeStamp = input.ReadInt32(out lastHealTimeStamp_);
            break;
          }
          case 114: {
            // Tag 114 is field 14 (14*8+2), a single nested QueueState.
            queueState_ = input.ReadMessage(global::Sh.ServerInteraction.UnitEntry.Types.QueueState.DefaultInstance, extensionRegistry);
            break;
          }
          case 120: {
            // Tag 120 is field 15 (15*8+0); potentialId has no has-flag, so an absent field leaves
            // 0.
            input.ReadInt32(out potentialId_);
            break;
          }
          case 130: {
            // Tag 130 is field 16 (16*8+2); from field 16 upward a tag no longer fits in one
            // varint byte, so it is encoded as the two bytes 0x82 0x01.
            acceptedSlots_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.UnitEntry.Types.EquipmentSlot.DefaultInstance, extensionRegistry);
            break;
          }
          case 138: {
            // Tag 138 is field 17 (17*8+2), a single nested PregnancyCooldown.
            pregnancyCooldown_ = input.ReadMessage(global::Sh.ServerInteraction.UnitEntry.Types.PregnancyCooldown.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // A list field absent from the input is still null here; swapping in the shared empty
      // collection keeps the non-null rule the NullOrEmpty properties rely on.
      if (baseStats_ == null) {
        baseStats_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>();
      }
      if (currentStats_ == null) {
        currentStats_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>();
      }
      if (slots_ == null) {
        slots_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.UnitEquipmentSlot>();
      }
      if (baseEquipments_ == null) {
        baseEquipments_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.EquipmentEntry>();
      }
      if (acceptedSlots_ == null) {
        acceptedSlots_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.UnitEntry.Types.EquipmentSlot>();
      }
      // Throws unless the last tag read was zero, meaning the loop ended at the end of input
      // rather than on a pending end-group marker.
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Lets the base type decode a new UnitEntry from a stream by forwarding to the parsing
    /// constructor.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input,
        pb::ExtensionRegistry extensionRegistry) {
      return new UnitEntry(input, extensionRegistry);
    }

    /// <summary>
    /// Returns the one shared all-defaults instance built when the type loads.
    /// </summary>
    public static UnitEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    /// <summary>
    /// Instance-level access to the same shared default, as the base type requires.
    /// </summary>
    public override UnitEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    // required int32 id = 1;
    private int id_;
    public int Id {
      get { return id_; }
    }
    
    // repeated .Settings.UnitStatValue baseStats = 2;
    private sco::ReadOnlyCollection<global::Sh.Settings.UnitStatValue> baseStats_;
    /// <summary>
    /// True when the list has no entries; despite the name, only Count is checked, because the list
    /// is non-null after construction.
    /// </summary>
    public bool BaseStatsNullOrEmpty {
      get { return baseStats_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.UnitStatValue> BaseStatsList {
      get { return baseStats_; }
    }

    // optional .Settings.Sex sex = 3 [default = MALE];
    private global::Sh.Settings.Sex sex_ = global::Sh.Settings.Sex.MALE;
    /// <summary>
    /// Stays MALE when field 3 was absent from decoded input.
    /// </summary>
    public global::Sh.Settings.Sex Sex {
      get { return sex_; }
    }
    
    // optional .UnitEntry.ChildState childState = 4;
    private global::Sh.ServerInteraction.UnitEntry.Types.ChildState childState_;
    /// <summary>
    /// Presence of an optional nested message is tracked by null alone; there is no separate flag.
    /// </summary>
    public bool HasChildState {
      get { return childState_ != null; }
    }
    public global::Sh.ServerInteraction.UnitEntry.Types.ChildState ChildState {
      get { return childState_; }
    }
    
    // optional bool accepted = 5;
    private bool accepted_;
    public bool Accepted {
      get { return accepted_; }
    }
    
    // optional int32 workingRoomId = 6;
    private bool hasWorkingRoomId;
    /// <summary>
    /// Meaningful only when hasWorkingRoomId is true.
    /// </summary>
    private int workingRoomId_;
    public bool HasWorkingRoomId {
      get { return hasWorkingRoomId; }
    }
    public int WorkingRoomId {
      get { return workingRoomId_; }
    }
    
    // optional string name = 7;
    private string name_;
    /// <summary>
    /// Can be null, both on the default instance and after decoding input that lacks field 7.
    /// </summary>
    public string Name {
      get { return name_; }
    }
    
    // optional .UnitEntry.PregnancyState pregnancy = 8;
    private global::Sh.ServerInteraction.UnitEntry.Types.PregnancyState pregnancy_;
    public bool HasPregnancy {
      get { return pregnancy_ != null; }
    }
    public global::Sh.ServerInteraction.UnitEntry.Types.PregnancyState Pregnancy {
      get { return pregnancy_; }
    }
    
    // repeated .Settings.UnitStatValue currentStats = 9;
    private sco::ReadOnlyCollection<global::Sh.Settings.UnitStatValue> currentStats_;
    public bool CurrentStatsNullOrEmpty {
      get { return currentStats_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.UnitStatValue> CurrentStatsList {
      get { return currentStats_; }
    }
    
    // repeated .UnitEquipmentSlot slots = 10;
    private sco::ReadOnlyCollection<global::Sh.ServerInteraction.UnitEquipmentSlot> slots_;
    public bool SlotsNullOrEmpty {
      get { return slots_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.UnitEquipmentSlot> SlotsList {
      get { return slots_; }
    }
    
    // repeated .Settings.EquipmentEntry baseEquipments = 11;
    private sco::ReadOnlyCollection<global::Sh.Settings.EquipmentEntry> baseEquipments_;
    public bool BaseEquipmentsNullOrEmpty {
      get { return baseEquipments_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.EquipmentEntry> BaseEquipmentsList {
      get { return baseEquipments_; }
    }
    
    // optional int32 lastHealTimeStamp = 13;
    private bool hasLastHealTimeStamp;
    private int lastHealTimeStamp_;
    /// <summary>
    /// True after decoding only when field 13 was present, or after construction when a non-null
    /// value was passed.
    /// </summary>
    public bool HasLastHealTimeStamp {
      get { return hasLastHealTimeStamp; }
    }
    public int LastHealTimeStamp {
      get { return lastHealTimeStamp_; }
    }
    
    // optional .UnitEntry.QueueState queueState = 14;
    private global::Sh.ServerInteraction.UnitEntry.Types.QueueState queueState_;
    public bool HasQueueState {
      get { return queueState_ != null; }
    }
    public global::Sh.ServerInteraction.UnitEntry.Types.QueueState QueueState {
      get { return queueState_; }
    }
    
    // optional int32 potentialId = 15;
    private int potentialId_;
    /// <summary>
    /// Has no presence flag, so 0 from absent input cannot be told apart from an explicit 0.
    /// </summary>
    public int PotentialId {
      get { return potentialId_; }
    }
    
    // repeated .UnitEntry.EquipmentSlot acceptedSlots = 16;
    private sco::ReadOnlyCollection<global::Sh.ServerInteraction.UnitEntry.Types.EquipmentSlot> acceptedSlots_;
    public bool AcceptedSlotsNullOrEmpty {
      get { return acceptedSlots_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.UnitEntry.Types.EquipmentSlot> AcceptedSlotsList {
      get { return acceptedSlots_; }
    }
    
    // optional .UnitEntry.PregnancyCooldown pregnancyCooldown = 17;
    private global::Sh.ServerInteraction.UnitEntry.Types.PregnancyCooldown pregnancyCooldown_;
    public bool HasPregnancyCooldown {
      get { return pregnancyCooldown_ != null; }
    }
    public global::Sh.ServerInteraction.UnitEntry.Types.PregnancyCooldown PregnancyCooldown {
      get { return pregnancyCooldown_; }
    }
    
    /// <summary>
    /// Writes fields in ascending field-number order. id, sex, accepted, name and potentialId are
    /// always written, even at default values; workingRoomId and lastHealTimeStamp only when their
    /// flags are set, nested messages only when non-null, and lists only when non-empty, so an
    /// empty list and an absent one encode identically.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      if (baseStats_ != null && baseStats_.Count > 0) {
        output.WriteMessageArray(2, baseStats_);
      }
      output.WriteEnum(3, (int) sex_, sex_);
      if (childState_ != null) {
        output.WriteMessage(4, childState_);
      }
      output.WriteBool(5, accepted_);
      if (hasWorkingRoomId) {
        output.WriteInt32(6, workingRoomId_);
      }
      output.WriteString(7, name_);
      if (pregnancy_ != null) {
        output.WriteMessage(8, pregnancy_);
      }
      if (currentStats_ != null && currentStats_.Count > 0) {
        output.WriteMessageArray(9, currentStats_);
      }
      if (slots_ != null && slots_.Count > 0) {
        output.WriteMessageArray(10, slots_);
      }
      if (baseEquipments_ != null && baseEquipments_.Count > 0) {
        output.WriteMessageArray(11, baseEquipments_);
      }
      if (hasLastHealTimeStamp) {
        output.WriteInt32(13, lastHealTimeStamp_);
      }
      if (queueState_ != null) {
        output.WriteMessage(14, queueState_);
      }
      output.WriteInt32(15, potentialId_);
      if (acceptedSlots_ != null && acceptedSlots_.Count > 0) {
        output.WriteMessageArray(16, acceptedSlots_);
      }
      if (pregnancyCooldown_ != null) {
        output.WriteMessage(17, pregnancyCooldown_);
      }
    }
    
    /// <summary>
    /// Recomputed on every read; nothing is cached, so each access walks all lists again.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Sums tag bytes plus payload for each field under the same conditions WriteTo uses. For
    /// example id 300 costs 1 tag byte plus 2 varint bytes, 3 in all, while a negative int32 costs
    /// 1 plus 10 because it is sign-extended to 64 bits. Repeated message fields add one tagged
    /// entry per element, so an empty list adds nothing, matching WriteTo skipping it.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      if (baseStats_ != null) {
        foreach(global::Sh.Settings.UnitStatValue element in baseStats_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      size += pb::CodedOutputStream.ComputeEnumSize(3, (int) Sex);
      if (childState_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, childState_);
      }
      size += pb::CodedOutputStream.ComputeBoolSize(5, accepted_);
      if (hasWorkingRoomId) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, workingRoomId_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(7, name_);
      if (pregnancy_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, pregnancy_);
      }
      if (currentStats_ != null) {
        foreach(global::Sh.Settings.UnitStatValue element in currentStats_) {
          size += pb::CodedOutputStream.ComputeMessageSize(9, element);
        }
      }
      if (slots_ != null) {
        foreach(global::Sh.ServerInteraction.UnitEquipmentSlot element in slots_) {
          size += pb::CodedOutputStream.ComputeMessageSize(10, element);
        }
      }
      if (baseEquipments_ != null) {
        foreach(global::Sh.Settings.EquipmentEntry element in baseEquipments_) {
          size += pb::CodedOutputStream.ComputeMessageSize(11, element);
        }
      }
      if (hasLastHealTimeStamp) {
        size += pb::CodedOutputStream.ComputeInt32Size(13, lastHealTimeStamp_);
      }
      if (queueState_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(14, queueState_);
      }
      size += pb::CodedOutputStream.ComputeInt32Size(15, potentialId_);
      if (acceptedSlots_ != null) {
        foreach(global::Sh.ServerInteraction.UnitEntry.Types.EquipmentSlot element in acceptedSlots_) {
          size += pb::CodedOutputStream.ComputeMessageSize(16, element);
        }
      }
      if (pregnancyCooldown_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(17, pregnancyCooldown_);
      }
      return size;
    }
    /// <summary>
    /// Returns a constant, so any two instances share a hash code; this keeps the rule that
    /// instances equal under Equals must hash alike.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Compares field by field in field-number order and stops at the first difference. Lists are
    /// compared by reference first, so two shared empty collections match at once, then by count
    /// and element-wise Equals in order, so the same entries in a different order are unequal.
    /// </summary>
    public override bool Equals(object obj) {
      UnitEntry other = obj as UnitEntry;
      if (other == null)
        return false;
      if (id_ != other.id_) return false;
      if (baseStats_ != other.baseStats_) {
        if (baseStats_.Count != other.baseStats_.Count) return false;
        for (int i = 0; i < baseStats_.Count; i++) {
          if (!baseStats_[i].Equals(other.baseStats_[i])) return false;
        }
      }
      if (sex_ != other.sex_) return false;
      // When either side is null, object.Equals makes them equal only if both are null; otherwise
      // the nested message's own Equals decides.
      if (childState_ == null || other.childState_ == null) {
          if (!object.Equals(childState_, other.childState_)) return false;
      } else if (!childState_.Equals(other.childState_)) return false;
      if (accepted_ != other.accepted_) return false;
      // The has-flags must match first, and stored values are compared only when set, so two
      // entries that both lack workingRoomId are equal whatever the backing fields hold.
      if (hasWorkingRoomId != other.hasWorkingRoomId) return false;
      if (hasWorkingRoomId) {
        if (!workingRoomId_.Equals(other.workingRoomId_)) return false;
      }
      // String != in C# compares content rather than reference and treats two nulls as equal.
      if (name_ != other.name_) return false;
      if (pregnancy_ == null || other.pregnancy_ == null) {
          if (!object.Equals(pregnancy_, other.pregnancy_)) return false;
      } else if (!pregnancy_.Equals(other.pregnancy_)) return false;
      if (currentStats_ != other.currentStats_) {
        if (currentStats_.Count != other.currentStats_.Count) return false;
        for (int i = 0; i < currentStats_.Count; i++) {
          if (!currentStats_[i].Equals(other.currentStats_[i])) return false;
        }
      }
      if (slots_ != other.slots_) {
        if (slots_.Count != other.slots_.Count) return false;
        for (int i = 0; i < slots_.Count; i++) {
          if (!slots_[i].Equals(other.slots_[i])) return false;
        }
      }
      if (baseEquipments_ != other.baseEquipments_) {
        if (baseEquipments_.Count != other.baseEquipments_.Count) return false;
        for (int i = 0; i < baseEquipments_.Count; i++) {
          if (!baseEquipments_[i].Equals(other.baseEquipments_[i])) return false;
        }
      }
      if (hasLastHealTimeStamp != other.hasLastHealTimeStamp) return false;
      if (hasLastHealTimeStamp) {
        if (!lastHealTimeStamp_.Equals(other.lastHealTimeStamp_)) return false;
      }
      if (queueState_ == null || other.queueState_ == null) {
          if (!object.Equals(queueState_, other.queueState_)) return false;
      } else if (!queueState_.Equals(other.queueState_)) return false;
      if (potentialId_ != other.potentialId_) return false;
      if (acceptedSlots_ != other.acceptedSlots_) {
        if (acceptedSlots_.Count != other.acceptedSlots_.Count) return false;
        for (int i = 0; i < acceptedSlots_.Count; i++) {
          if (!acceptedSlots_[i].Equals(other.acceptedSlots_[i])) return false;
        }
      }
      if (pregnancyCooldown_ == null || other.pregnancyCooldown_ == null) {
          if (!object.Equals(pregnancyCooldown_, other.pregnancyCooldown_)) return false;
      } else if (!pregnancyCooldown_.Equals(other.pregnancyCooldown_)) return false;
      return true;
    }

    /// <summary>
    /// Appends a text form of each field to writer through the base PrintField helpers; the boolean
    /// argument decides whether a field is printed, following the same presence tests WriteTo uses,
    /// and lists go through an overload without that flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("baseStats", baseStats_, writer);
      PrintField("sex", true, sex_, writer);
      PrintField("childState", childState_ != null, childState_, writer);
      PrintField("accepted", true, accepted_, writer);
      PrintField("workingRoomId", hasWorkingRoomId, workingRoomId_, writer);
      PrintField("name", true, name_, writer);
      PrintField("pregnancy", pregnancy_ != null, pregnancy_, writer);
      PrintField("currentStats", currentStats_, writer);
      PrintField("slots", slots_, writer);
      PrintField("baseEquipments", baseEquipments_, writer);
      PrintField("lastHealTimeStamp", hasLastHealTimeStamp, lastHealTimeStamp_, writer);
      PrintField("queueState", queueState_ != null, queueState_, writer);
      PrintField("potentialId", true, potentialId_, writer);
      PrintField("acceptedSlots", acceptedSlots_, writer);
      PrintField("pregnancyCooldown", pregnancyCooldown_ != null, pregnancyCooldown_, writer);
    }
    
    #region Nested types
    /// <summary>
    /// Static holder for the message types nested under UnitEntry; it has no members beyond them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      
      /// <summary>
      /// Holds a pregnancy record: a start time, a duration, a sex value, a potentialId, an
      /// optional name, a stats list and an optional FatherInfo. Its only list, stats_, follows the
      /// same non-null rule as UnitEntry's lists.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class PregnancyState : pb::GeneratedMessageLite<PregnancyState> {
        /// <summary>
        /// Shared all-zero instance; the null stats list becomes the cached empty collection and
        /// fatherInfo and name stay null.
        /// </summary>
        private static readonly PregnancyState defaultInstance = new PregnancyState(0, global::Sh.Settings.Sex.MALE, 0, 0, null, null, null);
        static PregnancyState() { object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Unit.Descriptor, null); }
        
        /// <summary>
        /// Unlike UnitEntry there are no has-flags here: every int is stored as given, and
        /// FatherInfo is null when not supplied.
        /// </summary>
        public PregnancyState(int _startTime, global::Sh.Settings.Sex _sex, int _potentialId, int _duration, global::Sh.ServerInteraction.UnitEntry.Types.FatherInfo _fatherInfo, string _name, scg::IList<global::Sh.Settings.UnitStatValue> _stats) {
          startTime_ = _startTime;
          stats_ = _stats == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>() : new sco::ReadOnlyCollection<global::Sh.Settings.UnitStatValue>(_stats);
          sex_ = _sex;
          potentialId_ = _potentialId;
          duration_ = _duration;
          fatherInfo_ = _fatherInfo;
          name_ = _name;
        }
        /// <summary>
        /// Only the list needs setting up; scalars keep their defaults, with sex at MALE.
        /// </summary>
        private PregnancyState() {
          stats_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>();
        }
        
        /// <summary>
        /// Same decoding loop as UnitEntry: 8 startTime, 18 stats, 24 sex, 32 potentialId (4*8+0),
        /// 40 duration (5*8+0), 50 fatherInfo (6*8+2) and 58 name (7*8+2).
        /// </summary>
        public PregnancyState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out startTime_);
                break;
              }
              case 18: {
                stats_ = input.ReadMessageArray(tag, global::Sh.Settings.UnitStatValue.DefaultInstance, extensionRegistry);
                break;
              }
              case 24: {
                input.ReadEnum(ref sex_);
                break;
              }
              case 32: {
                input.ReadInt32(out potentialId_);
                break;
              }
              case 40: {
                input.ReadInt32(out duration_);
                break;
              }
              case 50: {
                fatherInfo_ = input.ReadMessage(global::Sh.ServerInteraction.UnitEntry.Types.FatherInfo.DefaultInstance, extensionRegistry);
                break;
              }
              case 58: {
                input.ReadString(out name_);
                break;
              }
            }
          }
          
          // Replaces a still-null stats list with the shared empty collection so StatsNullOrEmpty
          // can read Count.
          if (stats_ == null) {
            stats_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>();
          }
          input.CheckLastTagZero();
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input,
            pb::ExtensionRegistry extensionRegistry) {
          return new PregnancyState(input, extensionRegistry);
        }

        public static PregnancyState DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override PregnancyState DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        // required int32 startTime = 1;
        private int startTime_;
        public int StartTime {
          get { return startTime_; }
        }
        
        // repeated .Settings.UnitStatValue stats = 2;
        private sco::ReadOnlyCollection<global::Sh.Settings.UnitStatValue> stats_;
        public bool StatsNullOrEmpty {
          get { return stats_.Count == 0; }
        }
        public sco::ReadOnlyCollection<global::Sh.Settings.UnitStatValue> StatsList {
          get { return stats_; }
        }

        // required .Settings.Sex sex = 3 [default = MALE];
        private global::Sh.Settings.Sex sex_ = global::Sh.Settings.Sex.MALE;
        public global::Sh.Settings.Sex Sex {
          get { return sex_; }
        }
        
        // required int32 potentialId = 4;
        private int potentialId_;
        public int PotentialId {
          get { return potentialId_; }
        }
        
        // required int32 duration = 5;
        private int duration_;
        public int Duration {
          get { return duration_; }
        }
        
        // optional .UnitEntry.FatherInfo fatherInfo = 6;
        private global::Sh.ServerInteraction.UnitEntry.Types.FatherInfo fatherInfo_;
        /// <summary>
        /// Null when field 6 was absent; there is no HasFatherInfo, so callers test for null.
        /// </summary>
        public global::Sh.ServerInteraction.UnitEntry.Types.FatherInfo FatherInfo {
          get { return fatherInfo_; }
        }
        
        // optional string name = 7;
        private string name_;
        public string Name {
          get { return name_; }
        }
        
        /// <summary>
        /// Every field except stats and fatherInfo is written unconditionally; stats is skipped
        /// when empty and fatherInfo when null.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, startTime_);
          if (stats_ != null && stats_.Count > 0) {
            output.WriteMessageArray(2, stats_);
          }
          output.WriteEnum(3, (int) sex_, sex_);
          output.WriteInt32(4, potentialId_);
          output.WriteInt32(5, duration_);
          if (fatherInfo_ != null) {
            output.WriteMessage(6, fatherInfo_);
          }
          output.WriteString(7, name_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Same terms and conditions as WriteTo; the stats loop adds nothing for an empty list.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, startTime_);
          if (stats_ != null) {
            foreach(global::Sh.Settings.UnitStatValue element in stats_) {
              size += pb::CodedOutputStream.ComputeMessageSize(2, element);
            }
          }
          size += pb::CodedOutputStream.ComputeEnumSize(3, (int) Sex);
          size += pb::CodedOutputStream.ComputeInt32Size(4, potentialId_);
          size += pb::CodedOutputStream.ComputeInt32Size(5, duration_);
          if (fatherInfo_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(6, fatherInfo_);
          }
          size += pb::CodedOutputStream.ComputeStringSize(7, name_);
          return size;
        }
        public override int GetHashCode() {
          return 0;
        }

        /// <summary>
        /// Same comparison rules as UnitEntry.Equals: scalars by value, the stats list by reference
        /// then element-wise in order, and fatherInfo null-safely.
        /// </summary>
        public override bool Equals(object obj) {
          PregnancyState other = obj as PregnancyState;
          if (other == null)
            return false;
          if (startTime_ != other.startTime_) return false;
          if (stats_ != other.stats_) {
            if (stats_.Count != other.stats_.Count) return false;
            for (int i = 0; i < stats_.Count; i++) {
              if (!stats_[i].Equals(other.stats_[i])) return false;
            }
          }
          if (sex_ != other.sex_) return false;
          if (potentialId_ != other.potentialId_) return false;
          if (duration_ != other.duration_) return false;
          if (fatherInfo_ == null || other.fatherInfo_ == null) {
              if (!object.Equals(fatherInfo_, other.fatherInfo_)) return false;
          } else if (!fatherInfo_.Equals(other.fatherInfo_)) return false;
          if (name_ != other.name_) return false;
          return true;
        }

        /// <summary>
        /// Prints the fields in field-number order; stats goes through the list overload.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("startTime", true, startTime_, writer);
          PrintField("stats", stats_, writer);
          PrintField("sex", true, sex_, writer);
          PrintField("potentialId", true, potentialId_, writer);
          PrintField("duration", true, duration_, writer);
          PrintField("fatherInfo", true, fatherInfo_, writer);
          PrintField("name", true, name_, writer);
        }
      }
      
      /// <summary>
      /// Holds an id, a name and a list of int equipment ids; the list is the only repeated field
      /// and is non-null after construction.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class FatherInfo : pb::GeneratedMessageLite<FatherInfo> {
        /// <summary>
        /// Shared instance with id 0, a null name and the cached empty id list.
        /// </summary>
        private static readonly FatherInfo defaultInstance = new FatherInfo(0, null, null);
        static FatherInfo() { object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Unit.Descriptor, null); }
        
        /// <summary>
        /// A non-null id list is wrapped, not copied, so later changes to the caller's list show
        /// through.
        /// </summary>
        public FatherInfo(int _id, string _name, scg::IList<int> _baseEquipmentIds) {
          id_ = _id;
          name_ = _name;
          baseEquipmentIds_ = _baseEquipmentIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_baseEquipmentIds);
        }
        private FatherInfo() {
          baseEquipmentIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
        }
        
        /// <summary>
        /// Field 3 may arrive as tag 24 (3*8+0, a varint) or 26 (3*8+2, length-delimited), and both
        /// go to ReadInt32Array, which is passed the tag that was seen. Tag 8 is the id and tag 18
        /// the name (2*8+2).
        /// </summary>
        public FatherInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              case 18: {
                input.ReadString(out name_);
                break;
              }
              case 24:
              case 26: {
                baseEquipmentIds_ = input.ReadInt32Array(tag);
                break;
              }
            }
          }
          
          // Keeps the id list non-null when field 3 was absent, so BaseEquipmentIdsNullOrEmpty and
          // CalcSerializedSize can iterate it.
          if (baseEquipmentIds_ == null) {
            baseEquipmentIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
          }
          input.CheckLastTagZero();
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input,
            pb::ExtensionRegistry extensionRegistry) {
          return new FatherInfo(input, extensionRegistry);
        }

        public static FatherInfo DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override FatherInfo DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        // required int32 id = 1;
        private int id_;
        public int Id {
          get { return id_; }
        }
        
        // required string name = 2;
        private string name_;
        public string Name {
          get { return name_; }
        }
        
        // repeated int32 baseEquipmentIds = 3;
        private sco::ReadOnlyCollection<int> baseEquipmentIds_;
        public bool BaseEquipmentIdsNullOrEmpty {
          get { return baseEquipmentIds_.Count == 0; }
        }
        public sco::ReadOnlyCollection<int> BaseEquipmentIdsList {
          get { return baseEquipmentIds_; }
        }
        
        /// <summary>
        /// Writes id and name unconditionally and the id list only when it has entries.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, id_);
          output.WriteString(2, name_);
          if (baseEquipmentIds_ != null && baseEquipmentIds_.Count > 0) {
            output.WriteInt32Array(3, baseEquipmentIds_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Field 3's tag, 24, fits in one byte, so the list costs the summed varint lengths of the
        /// ids plus one byte per id. For ids 5 and 300 that is 1 + 2 data bytes plus 2 tag bytes, 5
        /// in all; an empty list adds 0.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
          size += pb::CodedOutputStream.ComputeStringSize(2, name_);
          int dataSize = 0;
          foreach (int element in BaseEquipmentIdsList) {
            dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          size += 1 * baseEquipmentIds_.Count;
          return size;
        }
        public override int GetHashCode() {
          return 0;
        }

        /// <summary>
        /// Equal when id and name match and the id lists hold the same values in the same order.
        /// </summary>
        public override bool Equals(object obj) {
          FatherInfo other = obj as FatherInfo;
          if (other == null)
            return false;
          if (id_ != other.id_) return false;
          if (name_ != other.name_) return false;
          if (baseEquipmentIds_ != other.baseEquipmentIds_) {
            if (baseEquipmentIds_.Count != other.baseEquipmentIds_.Count) return false;
            for (int i = 0; i < baseEquipmentIds_.Count; i++) {
              if (!baseEquipmentIds_[i].Equals(other.baseEquipmentIds_[i])) return false;
            }
          }
          return true;
        }

        /// <summary>
        /// Prints id, name and the id list in field order.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("id", true, id_, writer);
          PrintField("name", true, name_, writer);
          PrintField("baseEquipmentIds", baseEquipmentIds_, writer);
        }
      }
      
      /// <summary>
      /// A pair of ints, startTime and duration, with no optional parts. ChildState and
      /// PregnancyCooldown below share this shape and encoding but are distinct types, so Equals
      /// never matches an instance of one against another.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class QueueState : pb::GeneratedMessageLite<QueueState> {
        /// <summary>
        /// Shared instance with both ints at 0.
        /// </summary>
        private static readonly QueueState defaultInstance = new QueueState(0, 0);
        static QueueState() { object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Unit.Descriptor, null); }
        
        public QueueState(int _startTime, int _duration) {
          startTime_ = _startTime;
          duration_ = _duration;
        }
        /// <summary>
        /// Leaves both ints at 0; there are no lists to set up.
        /// </summary>
        private QueueState() {
        }
        
        /// <summary>
        /// Tag 8 is field 1 and tag 16 is field 2 (2*8+0), both varints; any other non-zero tag is
        /// passed to ParseUnknownField.
        /// </summary>
        public QueueState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out startTime_);
                break;
              }
              case 16: {
                input.ReadInt32(out duration_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input,
            pb::ExtensionRegistry extensionRegistry) {
          return new QueueState(input, extensionRegistry);
        }

        public static QueueState DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override QueueState DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        // required int32 startTime = 1;
        private int startTime_;
        public int StartTime {
          get { return startTime_; }
        }
        
        // required int32 duration = 2;
        private int duration_;
        public int Duration {
          get { return duration_; }
        }
        
        /// <summary>
        /// Both fields are always written, even when 0.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, startTime_);
          output.WriteInt32(2, duration_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Two tagged varints: startTime 0 and duration 3600 cost 2 + 3 = 5 bytes, since 3600 needs
        /// two varint bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, startTime_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, duration_);
          return size;
        }
        public override int GetHashCode() {
          return 0;
        }

        /// <summary>
        /// Equal only when both startTime and duration match.
        /// </summary>
        public override bool Equals(object obj) {
          QueueState other = obj as QueueState;
          if (other == null)
            return false;
          if (startTime_ != other.startTime_) return false;
          if (duration_ != other.duration_) return false;
          return true;
        }

        /// <summary>
        /// Prints both fields unconditionally.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("startTime", true, startTime_, writer);
          PrintField("duration", true, duration_, writer);
        }
      }
      
      /// <summary>
      /// Same startTime and duration shape as QueueState; UnitEntry holds it in field 4, and null
      /// there means absent.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ChildState : pb::GeneratedMessageLite<ChildState> {
        /// <summary>
        /// Shared instance with both ints at 0.
        /// </summary>
        private static readonly ChildState defaultInstance = new ChildState(0, 0);
        static ChildState() { object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Unit.Descriptor, null); }
        
        public ChildState(int _startTime, int _duration) {
          startTime_ = _startTime;
          duration_ = _duration;
        }
        private ChildState() {
        }
        
        /// <summary>
        /// Tags 8 and 16 map to fields 1 and 2 as varints; a repeated tag overwrites the earlier
        /// value.
        /// </summary>
        public ChildState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out startTime_);
                break;
              }
              case 16: {
                input.ReadInt32(out duration_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input,
            pb::ExtensionRegistry extensionRegistry) {
          return new ChildState(input, extensionRegistry);
        }

        public static ChildState DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override ChildState DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        // required int32 startTime = 1;
        private int startTime_;
        public int StartTime {
          get { return startTime_; }
        }
        
        // required int32 duration = 2;
        private int duration_;
        public int Duration {
          get { return duration_; }
        }
        
        /// <summary>
        /// Both fields are always written, so a zero duration still costs two bytes.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, startTime_);
          output.WriteInt32(2, duration_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// A negative startTime costs 1 + 10 bytes here, since int32 varints are sign-extended to
        /// 64 bits.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, startTime_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, duration_);
          return size;
        }
        public override int GetHashCode() {
          return 0;
        }

        /// <summary>
        /// Equal only when both startTime and duration match.
        /// </summary>
        public override bool Equals(object obj) {
          ChildState other = obj as ChildState;
          if (other == null)
            return false;
          if (startTime_ != other.startTime_) return false;
          if (duration_ != other.duration_) return false;
          return true;
        }

        /// <summary>
        /// Prints both fields unconditionally.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("startTime", true, startTime_, writer);
          PrintField("duration", true, duration_, writer);
        }
      }
      
      /// <summary>
      /// A third startTime and duration pair, held by UnitEntry in field 17, whose tag 138 (17*8+2)
      /// takes two bytes.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class PregnancyCooldown : pb::GeneratedMessageLite<PregnancyCooldown> {
        /// <summary>
        /// Shared instance with both ints at 0.
        /// </summary>
        private static readonly PregnancyCooldown defaultInstance = new PregnancyCooldown(0, 0);
        static PregnancyCooldown() { object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Unit.Descriptor, null); }
        
        public PregnancyCooldown(int _startTime, int _duration) {
          startTime_ = _startTime;
          duration_ = _duration;
        }
        private PregnancyCooldown() {
        }
        
        /// <summary>
        /// Tags 8 and 16 map to fields 1 and 2 as varints, as in QueueState and ChildState.
        /// </summary>
        public PregnancyCooldown(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out startTime_);
                break;
              }
              case 16: {
                input.ReadInt32(out duration_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input,
            pb::ExtensionRegistry extensionRegistry) {
          return new PregnancyCooldown(input, extensionRegistry);
        }

        public static PregnancyCooldown DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override PregnancyCooldown DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        // required int32 startTime = 1;
        private int startTime_;
        public int StartTime {
          get { return startTime_; }
        }
        
        // required int32 duration = 2;
        private int duration_;
        public int Duration {
          get { return duration_; }
        }
        
        /// <summary>
        /// Both fields are always written.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, startTime_);
          output.WriteInt32(2, duration_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Each field costs one tag byte plus its varint length.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, startTime_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, duration_);
          return size;
        }
        public override int GetHashCode() {
          return 0;
        }

        /// <summary>
        /// Equal only when both startTime and duration match.
        /// </summary>
        public override bool Equals(object obj) {
          PregnancyCooldown other = obj as PregnancyCooldown;
          if (other == null)
            return false;
          if (startTime_ != other.startTime_) return false;
          if (duration_ != other.duration_) return false;
          return true;
        }

        /// <summary>
        /// Prints both fields unconditionally.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("startTime", true, startTime_, writer);
          PrintField("duration", true, duration_, writer);
        }
      }
      
      /// <summary>
      /// Names one slot by an equipment type and an index; UnitEntry lists these in acceptedSlots.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class EquipmentSlot : pb::GeneratedMessageLite<EquipmentSlot> {
        /// <summary>
        /// Shared instance with UNKNOWN_EQUIPMENT and index 0.
        /// </summary>
        private static readonly EquipmentSlot defaultInstance = new EquipmentSlot(global::Sh.Settings.EquipmentType.UNKNOWN_EQUIPMENT, 0);
        static EquipmentSlot() { object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Unit.Descriptor, null); }
        
        public EquipmentSlot(global::Sh.Settings.EquipmentType _equipmentType, int _slotIndex) {
          equipmentType_ = _equipmentType;
          slotIndex_ = _slotIndex;
        }
        private EquipmentSlot() {
        }
        
        /// <summary>
        /// Tag 8 carries the enum as a varint read through ReadEnum by reference; tag 16 carries
        /// the index.
        /// </summary>
        public EquipmentSlot(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadEnum(ref equipmentType_);
                break;
              }
              case 16: {
                input.ReadInt32(out slotIndex_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input,
            pb::ExtensionRegistry extensionRegistry) {
          return new EquipmentSlot(input, extensionRegistry);
        }

        public static EquipmentSlot DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override EquipmentSlot DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        // required .Settings.EquipmentType equipmentType = 1;
        private global::Sh.Settings.EquipmentType equipmentType_;
        public global::Sh.Settings.EquipmentType EquipmentType {
          get { return equipmentType_; }
        }
        
        // required int32 slotIndex = 2;
        private int slotIndex_;
        public int SlotIndex {
          get { return slotIndex_; }
        }
        
        /// <summary>
        /// Both fields are always written, the enum as its numeric value.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteEnum(1, (int) equipmentType_, equipmentType_);
          output.WriteInt32(2, slotIndex_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// The enum is sized through the EquipmentType property, which returns equipmentType_.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) EquipmentType);
          size += pb::CodedOutputStream.ComputeInt32Size(2, slotIndex_);
          return size;
        }
        public override int GetHashCode() {
          return 0;
        }

        /// <summary>
        /// Two slots are equal when type and index both match; UnitEntry's element-wise list
        /// comparison relies on this.
        /// </summary>
        public override bool Equals(object obj) {
          EquipmentSlot other = obj as EquipmentSlot;
          if (other == null)
            return false;
          if (equipmentType_ != other.equipmentType_) return false;
          if (slotIndex_ != other.slotIndex_) return false;
          return true;
        }

        /// <summary>
        /// Prints the type and index unconditionally.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("equipmentType", true, equipmentType_, writer);
          PrintField("slotIndex", true, slotIndex_, writer);
        }
      }
    }
    #endregion
    
  }
  #endregion
  
}
