/*
 * Declares immutable protocol-buffer "lite" message types for reward payloads: an equipment
 * reward, a unit reward with its unit description and random-unit form, and a happiness reward.
 * Each type is built either from field values or by parsing a coded input stream. Each one writes
 * itself back in ascending field-number order, reports its encoded size by recomputing it on every
 * call, compares by value and prints its fields. EquipmentReward, UnitReward and HappinessReward
 * each expose an extension handle and field number for attaching to Sh.Settings.Reward. UnitReward
 * nests UnitInfo and UnitInfoRandom, and parses them through their DefaultInstance prototypes.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  
  /// <summary>
  /// Immutable message holding an optional fixed equipment entry (field 1) and an optional
  /// randomized equipment entry (field 2); presence of either is tracked only by the reference
  /// being non-null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EquipmentReward : pb::GeneratedMessageLite<EquipmentReward> {
    /// <summary>
    /// Prototype instance with both fields null; parsers use DefaultInstance as the starting
    /// template, and WriteTo emits zero bytes for it because both null checks skip.
    /// </summary>
    private static readonly EquipmentReward defaultInstance = new EquipmentReward((global::Sh.Settings.EquipmentEntry) null, (global::Sh.Settings.EquipmentEntryRandom) null);
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.EquipmentReward> Ext; //101
    /// <summary>
    /// Extension field number on Sh.Settings.Reward; the three reward types in this namespace use
    /// 101, 102 and 103, so each must stay distinct.
    /// </summary>
    public const int ExtFieldNumber = 101;
    static EquipmentReward() {
      // The comparison result is discarded; reading Proto.Reward.Descriptor only forces that
      // type's static initialization to run before this message is used.
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Reward.Descriptor, null);
    }
    
    private EquipmentReward() {}
    /// <summary>
    /// Stores the given references as they are, with no copy; null leaves the field absent, so it
    /// is neither written nor counted in the size.
    /// </summary>
    public EquipmentReward(global::Sh.Settings.EquipmentEntry _equipment, global::Sh.Settings.EquipmentEntryRandom _equipmentRandom) {
      equipment_ = _equipment;
      equipmentRandom_ = _equipmentRandom;
    }
    /// <summary>
    /// Reads tag after tag until the stream reports none left, and dispatches on the raw tag value,
    /// which is (field number &lt;&lt; 3) | wire type: tag 10 is field 1 and tag 18 is field 2,
    /// both length-delimited.
    /// </summary>
    public EquipmentReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // A tag of zero is never valid on the wire, so parsing stops with an exception instead
          // of treating it as a field.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is parsed as a group, so the constructor
            // returns immediately without reading further.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags this message does not know, including known field numbers sent with a different
            // wire type, are handed to the base class instead of failing the parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // If field 1 appears more than once, each occurrence replaces the earlier value; the two
          // are not merged.
          case 10: {
            equipment_ = input.ReadMessage<global::Sh.Settings.EquipmentEntry>(global::Sh.Settings.EquipmentEntry.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            equipmentRandom_ = input.ReadMessage<global::Sh.Settings.EquipmentEntryRandom>(global::Sh.Settings.EquipmentEntryRandom.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Verifies that the last tag read was zero, meaning the input ended cleanly rather than
      // partway through a group.
      input.CheckLastTagZero();
    }
    
    public static EquipmentReward DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EquipmentReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new EquipmentReward(input, extensionRegistry);
    }
    
    private readonly global::Sh.Settings.EquipmentEntry equipment_;
    public global::Sh.Settings.EquipmentEntry Equipment {
      get { return equipment_; }
    }
    
    // optional .Sh.Settings.EquipmentEntryRandom equipmentRandom = 2;
    public bool HasEquipmentRandom {
      // Presence is derived from the reference, so a message built with null here reports false.
      get { return equipmentRandom_ != null; }
    }
    private readonly global::Sh.Settings.EquipmentEntryRandom equipmentRandom_;
    public global::Sh.Settings.EquipmentEntryRandom EquipmentRandom {
      get { return equipmentRandom_; }
    }
    
    /// <summary>
    /// Fields go out in field-number order, and null sub-messages are skipped entirely rather than
    /// written as empty.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (equipment_ != null) {
        output.WriteMessage(1, equipment_);
      }
      if (equipmentRandom_ != null) {
        output.WriteMessage(2, equipmentRandom_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// The total is the sum of each present field's tag, length prefix and body size, and the
    /// result must match exactly what WriteTo produces.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (equipment_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, equipment_);
      }
      if (equipmentRandom_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, equipmentRandom_);
      }
      return size;
    }
    
    /// <summary>
    /// Returning a constant keeps the hash consistent with Equals for any pair of instances, though
    /// every instance lands in the same bucket of a hashed collection.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Two instances are equal when each field is null in both or equal by the nested message's
    /// Equals; anything that is not an EquipmentReward compares unequal.
    /// </summary>
    public override bool Equals(object obj) {
      EquipmentReward other = obj as EquipmentReward;
      if (other == null) return false;
      if (equipment_ == null) { if (other.equipment_ != null) return false; }
      else if (!equipment_.Equals(other.equipment_)) return false;
      if (equipmentRandom_ == null) { if (other.equipmentRandom_ != null) return false; }
      else if (!equipmentRandom_.Equals(other.equipmentRandom_)) return false;
      return true;
    }
    
    /// <summary>
    /// The equipment field is always passed as present, while equipmentRandom is printed only when
    /// non-null.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("equipment", true, equipment_, writer);
      PrintField("equipmentRandom", equipmentRandom_ != null, equipmentRandom_, writer);
    }
    
  }
  
  
  /// <summary>
  /// Immutable description of a unit: repeated base stats (field 1), sex (2), name (3), potential
  /// id (4), repeated base equipment (5) and repeated equipment slots (6).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UnitInfo : pb::GeneratedMessageLite<UnitInfo> {
    /// <summary>
    /// Prototype with MALE, a null name and potential id 0; the null lists become shared empty
    /// read-only collections in the field constructor.
    /// </summary>
    private static readonly UnitInfo defaultInstance = new UnitInfo(global::Sh.Settings.Sex.MALE, null, 0, null, null, null);
    static UnitInfo() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Reward.Descriptor, null);
    }
    
    /// <summary>
    /// Sets every list to the cached empty collection so the Count-based properties can read them
    /// without a null check.
    /// </summary>
    private UnitInfo() {
      baseStats_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>();
      baseEquipments_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.EquipmentEntry>();
      equipmentSlots_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.UnitEquipmentSlot>();
    }
    
    /// <summary>
    /// Wraps each non-null caller list in a ReadOnlyCollection, which is a view rather than a copy,
    /// so later changes to the caller's list show through this message; a null list becomes the
    /// shared empty collection.
    /// </summary>
    public UnitInfo(global::Sh.Settings.Sex _sex, string _name, int _potentialId, scg::IList<global::Sh.Settings.UnitStatValue> _baseStats, scg::IList<global::Sh.Settings.EquipmentEntry> _baseEquipments, scg::IList<global::Sh.ServerInteraction.UnitEquipmentSlot> _equipmentSlots) {
      baseStats_ = _baseStats == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>() : new pbc::ReadOnlyCollection<global::Sh.Settings.UnitStatValue>(_baseStats);
      sex_ = _sex;
      name_ = _name;
      potentialId_ = _potentialId;
      baseEquipments_ = _baseEquipments == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.EquipmentEntry>() : new pbc::ReadOnlyCollection<global::Sh.Settings.EquipmentEntry>(_baseEquipments);
      equipmentSlots_ = _equipmentSlots == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.UnitEquipmentSlot>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.UnitEquipmentSlot>(_equipmentSlots);
    }
    /// <summary>
    /// Tags decode as field and wire type: 10, 42 and 50 are the length-delimited repeated fields
    /// 1, 5 and 6; 16 and 32 are the varint fields 2 and 4; 26 is the length-delimited string field
    /// 3.
    /// </summary>
    public UnitInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // ReadMessageArray is given the current tag so it can read the elements belonging to
            // this repeated field; the result replaces any list read earlier for the same field.
            baseStats_ = input.ReadMessageArray<global::Sh.Settings.UnitStatValue>(tag, global::Sh.Settings.UnitStatValue.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            // Sex is read into the field by reference; if tag 16 never appears, the field keeps
            // the MALE value from its initializer.
            input.ReadEnum(ref sex_);
            break;
          }
          case 26: {
            input.ReadString(out name_);
            break;
          }
          case 32: {
            input.ReadInt32(out potentialId_);
            break;
          }
          case 42: {
            baseEquipments_ = input.ReadMessageArray<global::Sh.Settings.EquipmentEntry>(tag, global::Sh.Settings.EquipmentEntry.DefaultInstance, extensionRegistry);
            break;
          }
          case 50: {
            equipmentSlots_ = input.ReadMessageArray<global::Sh.ServerInteraction.UnitEquipmentSlot>(tag, global::Sh.ServerInteraction.UnitEquipmentSlot.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // After the loop ends normally, any list that no tag filled is set to the shared empty
      // collection, so Count and iteration do not meet null.
      if (baseStats_ == null) {
        baseStats_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>();
      }
      if (baseEquipments_ == null) {
        baseEquipments_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.EquipmentEntry>();
      }
      if (equipmentSlots_ == null) {
        equipmentSlots_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.UnitEquipmentSlot>();
      }
      input.CheckLastTagZero();
    }
    
    public static UnitInfo DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override UnitInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new UnitInfo(input, extensionRegistry);
    }
    
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.UnitStatValue> baseStats_;
    /// <summary>
    /// True when the list has no elements; the property reads Count directly and does not check for
    /// null.
    /// </summary>
    public bool BaseStatsNullOrEmpty {
      get { return baseStats_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.UnitStatValue> BaseStatsList {
      get { return baseStats_; }
    }
    
    /// <summary>
    /// MALE is the value a parsed message keeps when the sex field is absent from the input.
    /// </summary>
    private readonly global::Sh.Settings.Sex sex_ = global::Sh.Settings.Sex.MALE;
    public global::Sh.Settings.Sex Sex {
      get { return sex_; }
    }
    
    private readonly string name_;
    public string Name {
      get { return name_; }
    }
    
    private readonly int potentialId_;
    public int PotentialId {
      get { return potentialId_; }
    }
    
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.EquipmentEntry> baseEquipments_;
    public bool BaseEquipmentsNullOrEmpty {
      get { return baseEquipments_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.EquipmentEntry> BaseEquipmentsList {
      get { return baseEquipments_; }
    }
    
    private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.UnitEquipmentSlot> equipmentSlots_;
    public bool EquipmentSlotsNullOrEmpty {
      get { return equipmentSlots_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.UnitEquipmentSlot> EquipmentSlotsList {
      get { return equipmentSlots_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Repeated fields are written only when they have elements, while sex, name and potential id
      // are written every time, even at their default values.
      if (baseStats_ != null && baseStats_.Count > 0) {
        output.WriteMessageArray(1, baseStats_);
      }
      // The enum goes out as its integer value under field 2, so MALE is still encoded and costs
      // bytes.
      output.WriteEnum(2, (int) Sex, Sex);
      output.WriteString(3, name_);
      output.WriteInt32(4, potentialId_);
      if (baseEquipments_ != null && baseEquipments_.Count > 0) {
        output.WriteMessageArray(5, baseEquipments_);
      }
      if (equipmentSlots_ != null && equipmentSlots_.Count > 0) {
        output.WriteMessageArray(6, equipmentSlots_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each list element is sized with its own tag, and the scalars are always counted. Example: no
    /// lists, sex 0, name "Ann" and potential id 5 gives 2 + (1 + 1 + 3) + 2 = 9 bytes, assuming
    /// one-byte tags and varints.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (baseStats_ != null) {
        foreach (global::Sh.Settings.UnitStatValue element in baseStats_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Sex);
      size += pb::CodedOutputStream.ComputeStringSize(3, name_);
      size += pb::CodedOutputStream.ComputeInt32Size(4, potentialId_);
      if (baseEquipments_ != null) {
        foreach (global::Sh.Settings.EquipmentEntry element in baseEquipments_) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
      }
      if (equipmentSlots_ != null) {
        foreach (global::Sh.ServerInteraction.UnitEquipmentSlot element in equipmentSlots_) {
          size += pb::CodedOutputStream.ComputeMessageSize(6, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      UnitInfo other = obj as UnitInfo;
      if (other == null) return false;
      // Lists are equal when they are the same instance, or when they have the same count and are
      // equal element by element in order; the same elements in a different order compare unequal.
      if (baseStats_ != other.baseStats_) {
        if (baseStats_.Count != other.baseStats_.Count) {
          return false;
        }
        for (int ix = 0; ix < baseStats_.Count; ix++) {
          if (!baseStats_[ix].Equals(other.baseStats_[ix])) return false;
        }
      }
      if (sex_ != other.sex_) return false;
      // The string == operator compares contents, so two separately parsed names with the same
      // characters are equal.
      if (name_ != other.name_) return false;
      if (potentialId_ != other.potentialId_) return false;
      if (baseEquipments_ != other.baseEquipments_) {
        if (baseEquipments_.Count != other.baseEquipments_.Count) {
          return false;
        }
        for (int ix = 0; ix < baseEquipments_.Count; ix++) {
          if (!baseEquipments_[ix].Equals(other.baseEquipments_[ix])) return false;
        }
      }
      if (equipmentSlots_ != other.equipmentSlots_) {
        if (equipmentSlots_.Count != other.equipmentSlots_.Count) {
          return false;
        }
        for (int ix = 0; ix < equipmentSlots_.Count; ix++) {
          if (!equipmentSlots_[ix].Equals(other.equipmentSlots_[ix])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // The generic PrintField overload prints a repeated field from its collection, without a
      // presence flag.
      PrintField<global::Sh.Settings.UnitStatValue>("baseStats", baseStats_, writer);
      PrintField("sex", true, sex_, writer);
      PrintField("name", true, name_, writer);
      PrintField("potentialId", true, potentialId_, writer);
      PrintField<global::Sh.Settings.EquipmentEntry>("baseEquipments", baseEquipments_, writer);
      PrintField<global::Sh.ServerInteraction.UnitEquipmentSlot>("equipmentSlots", equipmentSlots_, writer);
    }
    
  }
  
  
  /// <summary>
  /// Immutable message carrying a single unit id (field 1, varint), used by UnitReward as its
  /// randomized-unit form.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UnitInfoRandom : pb::GeneratedMessageLite<UnitInfoRandom> {
    private static readonly UnitInfoRandom defaultInstance = new UnitInfoRandom(0);
    static UnitInfoRandom() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Reward.Descriptor, null);
    }
    
    private UnitInfoRandom() {}
    public UnitInfoRandom(int _unitId) {
      unitId_ = _unitId;
    }
    public UnitInfoRandom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8 is field 1 with the varint wire type.
          case 8: {
            input.ReadInt32(out unitId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public static UnitInfoRandom DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override UnitInfoRandom DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new UnitInfoRandom(input, extensionRegistry);
    }
    
    private readonly int unitId_;
    public int UnitId {
      get { return unitId_; }
    }
    
    /// <summary>
    /// The unit id is written even when it is 0. Example: id 7 costs 1 tag byte + 1 value byte = 2
    /// bytes, and a negative id costs 1 + 10 = 11 bytes, because int32 negatives are sign-extended
    /// to 64-bit varints.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, unitId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, unitId_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Equality depends only on the unit id.
    /// </summary>
    public override bool Equals(object obj) {
      UnitInfoRandom other = obj as UnitInfoRandom;
      if (other == null) return false;
      if (unitId_ != other.unitId_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("unitId", true, unitId_, writer);
    }
    
  }
  
  
  /// <summary>
  /// Immutable message holding an optional fixed unit (field 1), an optional random unit (field 2),
  /// an optional queue max duration (field 3, int32) and an optional render stat (field 4, enum);
  /// the two scalars track presence with separate flags.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UnitReward : pb::GeneratedMessageLite<UnitReward> {
    /// <summary>
    /// The prototype passes 0 and UNKNOWN_UNIT_STAT as non-null values, so the default instance
    /// reports HasQueueMaxDuration and HasRenderStat as true and writes both fields: 2 bytes each
    /// if UNKNOWN_UNIT_STAT is 0.
    /// </summary>
    private static readonly UnitReward defaultInstance = new UnitReward(null, null, 0, global::Sh.Settings.UnitStat.UNKNOWN_UNIT_STAT);
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.UnitReward> Ext; //102
    public const int ExtFieldNumber = 102;
    static UnitReward() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Reward.Descriptor, null);
    }
    
    private UnitReward() {}
    /// <summary>
    /// A null nullable argument leaves its flag false and its value at the type default; a non-null
    /// argument, even 0, sets the flag, so the value is written.
    /// </summary>
    public UnitReward(global::Sh.ServerInteraction.UnitInfo _unit, global::Sh.ServerInteraction.UnitInfoRandom _unitRandom, int? _queueMaxDuration, global::Sh.Settings.UnitStat? _renderStat) {
      unit_ = _unit;
      unitRandom_ = _unitRandom;
      if (_queueMaxDuration != null) {
        queueMaxDuration_ = (int) _queueMaxDuration;
        hasQueueMaxDuration = true;
      }
      if (_renderStat != null) {
        renderStat_ = (global::Sh.Settings.UnitStat) _renderStat;
        hasRenderStat = true;
      }
    }
    public UnitReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            unit_ = input.ReadMessage<global::Sh.ServerInteraction.UnitInfo>(global::Sh.ServerInteraction.UnitInfo.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            unitRandom_ = input.ReadMessage<global::Sh.ServerInteraction.UnitInfoRandom>(global::Sh.ServerInteraction.UnitInfoRandom.DefaultInstance, extensionRegistry);
            break;
          }
          case 24: {
            // Presence comes from the success result of ReadInt32 rather than from the value, so a
            // duration of 0 read from the stream still counts as present.
            hasQueueMaxDuration = input.ReadInt32(out queueMaxDuration_);
            break;
          }
          case 32: {
            // The flag is raised only when ReadEnum reports success; otherwise the field stays
            // absent even though the tag was seen.
            if (input.ReadEnum(ref renderStat_)) {
              hasRenderStat = true;
            }
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public static UnitReward DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override UnitReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new UnitReward(input, extensionRegistry);
    }
    
    private readonly global::Sh.ServerInteraction.UnitInfo unit_;
    public global::Sh.ServerInteraction.UnitInfo Unit {
      get { return unit_; }
    }
    
    // optional .Sh.ServerInteraction.UnitInfoRandom unitRandom = 2;
    public bool HasUnitRandom {
      get { return unitRandom_ != null; }
    }
    private readonly global::Sh.ServerInteraction.UnitInfoRandom unitRandom_;
    public global::Sh.ServerInteraction.UnitInfoRandom UnitRandom {
      get { return unitRandom_; }
    }
    
    /// <summary>
    /// Each scalar field is paired with a flag, because 0 is a legal duration and cannot mark
    /// absence; readers should check HasQueueMaxDuration before trusting QueueMaxDuration.
    /// </summary>
    private readonly bool hasQueueMaxDuration;
    private readonly int queueMaxDuration_;
    public bool HasQueueMaxDuration {
      get { return hasQueueMaxDuration; }
    }
    public int QueueMaxDuration {
      get { return queueMaxDuration_; }
    }
    
    private readonly bool hasRenderStat;
    private readonly global::Sh.Settings.UnitStat renderStat_;
    public bool HasRenderStat {
      get { return hasRenderStat; }
    }
    public global::Sh.Settings.UnitStat RenderStat {
      get { return renderStat_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (unit_ != null) {
        output.WriteMessage(1, unit_);
      }
      if (unitRandom_ != null) {
        output.WriteMessage(2, unitRandom_);
      }
      // Scalars are written only when flagged, which keeps WriteTo and CalcSerializedSize in step
      // on what each one includes.
      if (hasQueueMaxDuration) {
        output.WriteInt32(3, queueMaxDuration_);
      }
      if (hasRenderStat) {
        output.WriteEnum(4, (int) renderStat_, renderStat_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (unit_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, unit_);
      }
      if (unitRandom_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, unitRandom_);
      }
      if (hasQueueMaxDuration) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, queueMaxDuration_);
      }
      if (hasRenderStat) {
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) RenderStat);
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      UnitReward other = obj as UnitReward;
      if (other == null) return false;
      if (unit_ == null) { if (other.unit_ != null) return false; }
      else if (!unit_.Equals(other.unit_)) return false;
      if (unitRandom_ == null) { if (other.unitRandom_ != null) return false; }
      else if (!unitRandom_.Equals(other.unitRandom_)) return false;
      // The flags must match, and the values are compared only when the field is set. Example: two
      // instances both without a duration are equal whatever their stored values, while a set
      // duration of 0 and an unset one are not equal.
      if (hasQueueMaxDuration != other.hasQueueMaxDuration || (hasQueueMaxDuration && !queueMaxDuration_.Equals(other.queueMaxDuration_))) return false;
      if (hasRenderStat != other.hasRenderStat || (hasRenderStat && !renderStat_.Equals(other.renderStat_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("unit", true, unit_, writer);
      PrintField("unitRandom", unitRandom_ != null, unitRandom_, writer);
      // PrintField receives the presence flags, so unset scalars are treated as absent rather than
      // printed as 0.
      PrintField("queueMaxDuration", hasQueueMaxDuration, queueMaxDuration_, writer);
      PrintField("renderStat", hasRenderStat, renderStat_, writer);
    }
    
  }
  
  
  /// <summary>
  /// Immutable message holding a fixed happiness delta (field 1, int32, always written) and an
  /// optional randomized delta range (field 2, an IntRange message).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class HappinessReward : pb::GeneratedMessageLite<HappinessReward> {
    /// <summary>
    /// The prototype has a delta of 0 and no range, and it still encodes the delta: 2 bytes.
    /// </summary>
    private static readonly HappinessReward defaultInstance = new HappinessReward(0, null);
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.HappinessReward> Ext; //103
    public const int ExtFieldNumber = 103;
    static HappinessReward() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Reward.Descriptor, null);
    }
    
    private HappinessReward() {}
    /// <summary>
    /// The range reference is stored unchanged; null means no random range, which
    /// HasDeltaHappinessRandom reports as false.
    /// </summary>
    public HappinessReward(int _deltaHappiness, global::Sh.Settings.IntRange _deltaHappinessRandom) {
      deltaHappiness_ = _deltaHappiness;
      deltaHappinessRandom_ = _deltaHappinessRandom;
    }
    public HappinessReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8 is field 1 as a varint; if it is absent, the delta stays 0.
          case 8: {
            input.ReadInt32(out deltaHappiness_);
            break;
          }
          case 18: {
            deltaHappinessRandom_ = input.ReadMessage<global::Sh.Settings.IntRange>(global::Sh.Settings.IntRange.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public static HappinessReward DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override HappinessReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new HappinessReward(input, extensionRegistry);
    }
    
    private readonly int deltaHappiness_;
    public int DeltaHappiness {
      get { return deltaHappiness_; }
    }
    
    // optional .Sh.Settings.IntRange deltaHappinessRandom = 2;
    public bool HasDeltaHappinessRandom {
      get { return deltaHappinessRandom_ != null; }
    }
    private readonly global::Sh.Settings.IntRange deltaHappinessRandom_;
    public global::Sh.Settings.IntRange DeltaHappinessRandom {
      get { return deltaHappinessRandom_; }
    }
    
    /// <summary>
    /// The delta has no presence flag, so it is written even when 0; the range is written only when
    /// non-null.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, deltaHappiness_);
      if (deltaHappinessRandom_ != null) {
        output.WriteMessage(2, deltaHappinessRandom_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: a delta of 3 and no range gives 2 bytes, while a delta of -3 gives 11 bytes,
    /// because negative int32 values take a ten-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, deltaHappiness_);
      if (deltaHappinessRandom_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, deltaHappinessRandom_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// The deltas must be equal, and the ranges must be both null or equal by IntRange.Equals.
    /// </summary>
    public override bool Equals(object obj) {
      HappinessReward other = obj as HappinessReward;
      if (other == null) return false;
      if (deltaHappiness_ != other.deltaHappiness_) return false;
      if (deltaHappinessRandom_ == null) { if (other.deltaHappinessRandom_ != null) return false; }
      else if (!deltaHappinessRandom_.Equals(other.deltaHappinessRandom_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("deltaHappiness", true, deltaHappiness_, writer);
      PrintField("deltaHappinessRandom", deltaHappinessRandom_ != null, deltaHappinessRandom_, writer);
    }
    
  }
  
}

#endregion
