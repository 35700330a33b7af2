/*
 * Defines BattleUnit, an immutable protocol-buffer lite message for one unit in a battle: stat
 * lists, equipment slots, default items, sex, name, skeleton and scale, damage and stat modifiers,
 * creature behavior, death sound, and optional source id, type, mob level, name flag and max
 * health. Instances come from the argument constructor, from the stream constructor reached
 * through Create, or from the shared DefaultInstance, and no field changes after construction.
 * Optional scalars pair a value with a has flag that WriteTo, CalcSerializedSize, Equals and
 * PrintTo all consult, while sex, name, skeleton, skeletonScale and deathSound carry no flag and
 * are always written. Field numbers 1 to 18 are used in the same order by the parser, the writer,
 * the size calculation and the printer.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;

namespace Sh.ServerInteraction
{
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BattleUnit : pb::GeneratedMessageLite<BattleUnit> {
    /// <summary>
    /// Built once by the static constructor and returned by both DefaultInstance and
    /// DefaultInstanceForType.
    /// </summary>
    private static readonly BattleUnit defaultInstance;
    /// <summary>
    /// The repeated fields hold a cached empty collection, not null, once a constructor has set a
    /// default for them; the NullOrEmpty getters and Equals read Count on them directly.
    /// </summary>
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.UnitStatValue> baseStats_;
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.UnitStatValue> battleStats_;
    private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.UnitEquipmentSlot> slots_;
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.EquipmentEntry> defaultItems_;
    /// <summary>
    /// The initializer MALE is what a parsed message keeps when tag 40 never appears; the argument
    /// constructor always overwrites it.
    /// </summary>
    private readonly global::Sh.Settings.Sex sex_ = global::Sh.Settings.Sex.MALE;

    /// <summary>
    /// Gives every repeated field the cached empty collection; scalars keep their initializers
    /// (skeleton "man", skeletonScale 0.6, baseEffectsScale 1) and every has flag stays false.
    /// </summary>
    private BattleUnit() {
      baseStats_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>();
      battleStats_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>();
      slots_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.UnitEquipmentSlot>();
      defaultItems_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.EquipmentEntry>();
      damageModifiers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.VariableDamage>();
      statModifiers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.StatValueModifier>();
    }

    /// <summary>
    /// Each non-null list is wrapped in a new ReadOnlyCollection, which is a read-only view over
    /// the caller's list rather than a copy, so later changes to that list show through; a null
    /// list becomes the cached empty collection. Reference and plain value arguments are stored as
    /// given, so a null _skeleton replaces the "man" default. A nullable argument sets its has flag
    /// only when it has a value.
    /// </summary>
    public BattleUnit(global::Sh.Settings.Sex _sex, string _skeleton, float _skeletonScale, global::System.Collections.Generic.IList<global::Sh.Settings.UnitStatValue> _baseStats, global::System.Collections.Generic.IList<global::Sh.Settings.UnitStatValue> _battleStats, global::System.Collections.Generic.IList<global::Sh.ServerInteraction.UnitEquipmentSlot> _slots, global::System.Collections.Generic.IList<global::Sh.Settings.EquipmentEntry> _defaultItems, string _name, global::System.Collections.Generic.IList<global::Sh.Settings.VariableDamage> _damageModifiers, float? _baseEffectsScale, global::Sh.Settings.CreatureBehavior _creatureBehavior, string _deathSound, int? _sourceId, global::System.Collections.Generic.IList<global::Sh.Settings.StatValueModifier> _statModifiers, global::Sh.ServerInteraction.BattleUnit.Types.Type? _type, int? _mobLevel, bool? _nameIsLid, int? _maxHealth) {
      baseStats_ = _baseStats == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>() : new pbc::ReadOnlyCollection<global::Sh.Settings.UnitStatValue>(_baseStats);
      battleStats_ = _battleStats == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>() : new pbc::ReadOnlyCollection<global::Sh.Settings.UnitStatValue>(_battleStats);
      slots_ = _slots == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.UnitEquipmentSlot>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.UnitEquipmentSlot>(_slots);
      defaultItems_ = _defaultItems == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.EquipmentEntry>() : new pbc::ReadOnlyCollection<global::Sh.Settings.EquipmentEntry>(_defaultItems);
      sex_ = _sex;
      name_ = _name;
      damageModifiers_ = _damageModifiers == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.VariableDamage>() : new pbc::ReadOnlyCollection<global::Sh.Settings.VariableDamage>(_damageModifiers);
      skeleton_ = _skeleton;
      skeletonScale_ = _skeletonScale;
      // Example: null leaves baseEffectsScale_ at its initializer 1 with HasBaseEffectsScale
      // false; 1.5 stores 1.5 and sets the flag true.
      if (_baseEffectsScale.HasValue) {
        baseEffectsScale_ = _baseEffectsScale.Value;
        hasBaseEffectsScale = true;
      }
      creatureBehavior_ = _creatureBehavior;
      deathSound_ = _deathSound;
      if (_sourceId.HasValue) {
        sourceId_ = _sourceId.Value;
        hasSourceId = true;
      }
      statModifiers_ = _statModifiers == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.StatValueModifier>() : new pbc::ReadOnlyCollection<global::Sh.Settings.StatValueModifier>(_statModifiers);
      if (_type.HasValue) {
        type_ = _type.Value;
        hasType = true;
      }
      if (_mobLevel.HasValue) {
        mobLevel_ = _mobLevel.Value;
        hasMobLevel = true;
      }
      if (_nameIsLid.HasValue) {
        nameIsLid_ = _nameIsLid.Value;
        hasNameIsLid = true;
      }
      if (_maxHealth.HasValue) {
        maxHealth_ = _maxHealth.Value;
        hasMaxHealth = true;
      }
    }

    /// <summary>
    /// Field initializers run before this body, so any scalar whose tag never appears keeps its
    /// default (sex MALE, skeleton "man", skeletonScale 0.6, baseEffectsScale 1), and its has flag
    /// stays false.
    /// </summary>
    public BattleUnit(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Each tag is the field number times eight plus the wire type: 10 is field 1
      // length-delimited (1*8+2), 77 is field 9 as a 32-bit float (9*8+5), and 144 is field 18 as
      // a varint (18*8+0).
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // A zero tag is not a valid field key, so the input is rejected.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // Each time a list tag is dispatched here, the field is reassigned with whatever
          // ReadMessageArray returns for that tag.
          case 10: {
            baseStats_ = input.ReadMessageArray<global::Sh.Settings.UnitStatValue>(tag, global::Sh.Settings.UnitStatValue.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            battleStats_ = input.ReadMessageArray<global::Sh.Settings.UnitStatValue>(tag, global::Sh.Settings.UnitStatValue.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            slots_ = input.ReadMessageArray<global::Sh.ServerInteraction.UnitEquipmentSlot>(tag, global::Sh.ServerInteraction.UnitEquipmentSlot.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            defaultItems_ = input.ReadMessageArray<global::Sh.Settings.EquipmentEntry>(tag, global::Sh.Settings.EquipmentEntry.DefaultInstance, extensionRegistry);
            break;
          }
          case 40: {
            // The return value is ignored because sex has no presence flag.
            input.ReadEnum<global::Sh.Settings.Sex>(ref sex_);
            break;
          }
          case 50: {
            input.ReadString(out name_);
            break;
          }
          case 58: {
            damageModifiers_ = input.ReadMessageArray<global::Sh.Settings.VariableDamage>(tag, global::Sh.Settings.VariableDamage.DefaultInstance, extensionRegistry);
            break;
          }
          case 66: {
            input.ReadString(out skeleton_);
            break;
          }
          case 77: {
            input.ReadFloat(out skeletonScale_);
            break;
          }
          case 85: {
            // The has flag takes the read's result, so it is true only when the float was read.
            hasBaseEffectsScale = input.ReadFloat(out baseEffectsScale_);
            break;
          }
          case 90: {
            creatureBehavior_ = input.ReadMessage<global::Sh.Settings.CreatureBehavior>(global::Sh.Settings.CreatureBehavior.DefaultInstance, extensionRegistry);
            break;
          }
          case 98: {
            input.ReadString(out deathSound_);
            break;
          }
          case 104: {
            hasSourceId = input.ReadInt32(out sourceId_);
            break;
          }
          case 114: {
            statModifiers_ = input.ReadMessageArray<global::Sh.Settings.StatValueModifier>(tag, global::Sh.Settings.StatValueModifier.DefaultInstance, extensionRegistry);
            break;
          }
          case 120: {
            // hasType turns true only when ReadEnum reports success; otherwise it keeps its
            // earlier value.
            if (input.ReadEnum<global::Sh.ServerInteraction.BattleUnit.Types.Type>(ref type_)) {
              hasType = true;
            }
            break;
          }
          case 128: {
            hasMobLevel = input.ReadInt32(out mobLevel_);
            break;
          }
          case 136: {
            hasNameIsLid = input.ReadBool(out nameIsLid_);
            break;
          }
          case 144: {
            hasMaxHealth = input.ReadInt32(out maxHealth_);
            break;
          }
          default: {
            // An end-group tag ends this message when it is embedded as a group; any other
            // unrecognised tag is handed to ParseUnknownField and the loop goes on.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
        }
      }
      // Lists whose tags never appeared are still null here; the cached empty collection is put in
      // their place so Count-based getters and Equals can read them.
      if (baseStats_ == null) {
        baseStats_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>();
      }
      if (battleStats_ == null) {
        battleStats_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>();
      }
      if (slots_ == null) {
        slots_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.UnitEquipmentSlot>();
      }
      if (defaultItems_ == null) {
        defaultItems_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.EquipmentEntry>();
      }
      if (damageModifiers_ == null) {
        damageModifiers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.VariableDamage>();
      }
      if (statModifiers_ == null) {
        statModifiers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.StatValueModifier>();
      }
      // Reached when ReadTag reports no further tag.
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Passing a value for every nullable argument makes DefaultInstance report
    /// HasBaseEffectsScale, HasSourceId, HasType, HasMobLevel, HasNameIsLid and HasMaxHealth as
    /// true, with values 1, 0, CUSTOM, 0, false and 0, so WriteTo emits all six. The null skeleton
    /// makes HasSkeleton false, and creatureBehavior is null.
    /// </summary>
    static BattleUnit() {
      defaultInstance = new BattleUnit(global::Sh.Settings.Sex.MALE, null, 0.6f, null, null, null, null, null, null, 1F, null, null, 0, null, global::Sh.ServerInteraction.BattleUnit.Types.Type.CUSTOM, 0, false, 0);
      // Reading Battle.Descriptor runs that type's static initialization; the comparison result is
      // discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
    }

    /// <summary>
    /// Parses a new instance from the stream, so any instance, such as DefaultInstanceForType, can
    /// serve as a factory for this message type.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BattleUnit(input, extensionRegistry);
    }

    public static BattleUnit DefaultInstance {
      get { return defaultInstance; }
    }

    public override BattleUnit DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Only Count is tested; this relies on the constructors having replaced null lists with the
    /// empty collection.
    /// </summary>
    public bool BaseStatsNullOrEmpty {
      get { return this.baseStats_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.UnitStatValue> BaseStatsList {
      get { return baseStats_; }
    }
    
    public bool BattleStatsNullOrEmpty {
      get { return this.battleStats_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.UnitStatValue> BattleStatsList {
      get { return battleStats_; }
    }
    
    public bool SlotsNullOrEmpty {
      get { return this.slots_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.UnitEquipmentSlot> SlotsList {
      get { return slots_; }
    }
    
    public bool DefaultItemsNullOrEmpty {
      get { return this.defaultItems_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.EquipmentEntry> DefaultItemsList {
      get { return defaultItems_; }
    }
    
    public global::Sh.Settings.Sex Sex {
      get { return sex_; }
    }

    private readonly string name_;
    public string Name {
      get { return name_; }
    }
    
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.VariableDamage> damageModifiers_;
    public bool DamageModifiersNullOrEmpty {
      get { return this.damageModifiers_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.VariableDamage> DamageModifiersList {
      get { return damageModifiers_; }
    }
    
    /// <summary>
    /// The "man" default holds for parsed messages without tag 66; the argument constructor
    /// replaces it, even with null.
    /// </summary>
    private readonly string skeleton_ = "man";
    public string Skeleton {
      get { return skeleton_; }
    }
    /// <summary>
    /// Presence is inferred from non-null alone, so a parsed message without tag 66 reports true
    /// with "man", while DefaultInstance reports false.
    /// </summary>
    public bool HasSkeleton {
      get { return skeleton_ != null; }
    }
    
    private readonly float skeletonScale_ = 0.6f;
    public float SkeletonScale {
      get { return skeletonScale_; }
    }
    
    /// <summary>
    /// Optional scalars follow one pattern: the has flag records presence, and the value field
    /// holds its initializer or zero when the flag is false.
    /// </summary>
    private readonly bool hasBaseEffectsScale;
    private readonly float baseEffectsScale_ = 1F;
    public bool HasBaseEffectsScale {
      get { return hasBaseEffectsScale; }
    }
    public float BaseEffectsScale {
      get { return baseEffectsScale_; }
    }
    
    private readonly global::Sh.Settings.CreatureBehavior creatureBehavior_;
    /// <summary>
    /// Presence comes from the reference being non-null; there is no separate flag.
    /// </summary>
    public bool HasCreatureBehavior {
      get { return creatureBehavior_ != null; }
    }
    public global::Sh.Settings.CreatureBehavior CreatureBehavior {
      get { return creatureBehavior_; }
    }
    
    private readonly string deathSound_;
    public string DeathSound {
      get { return deathSound_; }
    }
    
    private readonly bool hasSourceId;
    private readonly int sourceId_;
    public bool HasSourceId {
      get { return hasSourceId; }
    }
    public int SourceId {
      get { return sourceId_; }
    }
    
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.StatValueModifier> statModifiers_;
    public bool StatModifiersNullOrEmpty {
      get { return this.statModifiers_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.StatValueModifier> StatModifiersList {
      get { return statModifiers_; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Written as a varint under field 15 and read back through ReadEnum in the parser.
      /// </summary>
      public enum Type {
        CUSTOM = 0,
        UNIT = 1,
        MOB = 2,
      }
      
    }
    #endregion
    
    private readonly bool hasType;
    private readonly global::Sh.ServerInteraction.BattleUnit.Types.Type type_;
    public bool HasType {
      get { return hasType; }
    }
    public global::Sh.ServerInteraction.BattleUnit.Types.Type Type {
      get { return type_; }
    }
    
    private readonly bool hasMobLevel;
    private readonly int mobLevel_;
    public bool HasMobLevel {
      get { return hasMobLevel; }
    }
    public int MobLevel {
      get { return mobLevel_; }
    }
    
    private readonly bool hasNameIsLid;
    private readonly bool nameIsLid_;
    public bool HasNameIsLid {
      get { return hasNameIsLid; }
    }
    public bool NameIsLid {
      get { return nameIsLid_; }
    }
    
    private readonly bool hasMaxHealth;
    private readonly int maxHealth_;
    public bool HasMaxHealth {
      get { return hasMaxHealth; }
    }
    public int MaxHealth {
      get { return maxHealth_; }
    }
    
    /// <summary>
    /// Fields are written in field-number order 1 to 18, skipping exactly the fields that
    /// CalcSerializedSize skips, so the stream length matches SerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Empty lists write nothing, so the field is absent on the wire and parses back to the empty
      // collection.
      if (baseStats_ != null && baseStats_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.UnitStatValue>(1, baseStats_);
      }
      if (battleStats_ != null && battleStats_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.UnitStatValue>(2, battleStats_);
      }
      if (slots_ != null && slots_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.UnitEquipmentSlot>(3, slots_);
      }
      if (defaultItems_ != null && defaultItems_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.EquipmentEntry>(4, defaultItems_);
      }
      // Sex, name, skeleton, skeletonScale and deathSound have no presence check and are written
      // for every instance.
      output.WriteEnum(5, (int) sex_, sex_);
      output.WriteString(6, name_);
      if (damageModifiers_ != null && damageModifiers_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.VariableDamage>(7, damageModifiers_);
      }
      output.WriteString(8, skeleton_);
      output.WriteFloat(9, skeletonScale_);
      // Optional scalars are written only when their has flag is set, whatever the stored value
      // is.
      if (hasBaseEffectsScale) {
        output.WriteFloat(10, baseEffectsScale_);
      }
      if (creatureBehavior_ != null) {
        output.WriteMessage(11, creatureBehavior_);
      }
      output.WriteString(12, deathSound_);
      if (hasSourceId) {
        output.WriteInt32(13, sourceId_);
      }
      if (statModifiers_ != null && statModifiers_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.StatValueModifier>(14, statModifiers_);
      }
      if (hasType) {
        output.WriteEnum(15, (int) type_, type_);
      }
      if (hasMobLevel) {
        output.WriteInt32(16, mobLevel_);
      }
      if (hasNameIsLid) {
        output.WriteBool(17, nameIsLid_);
      }
      if (hasMaxHealth) {
        output.WriteInt32(18, maxHealth_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Adds, for each field that WriteTo emits, the tag bytes plus the payload, recomputing on
    /// every SerializedSize read. Each list element counts its own tag, length prefix and body, so
    /// an empty list adds 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (baseStats_ != null) {
        foreach (global::Sh.Settings.UnitStatValue element in baseStats_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (battleStats_ != null) {
        foreach (global::Sh.Settings.UnitStatValue element in battleStats_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (slots_ != null) {
        foreach (global::Sh.ServerInteraction.UnitEquipmentSlot element in slots_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      if (defaultItems_ != null) {
        foreach (global::Sh.Settings.EquipmentEntry element in defaultItems_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      size += pb::CodedOutputStream.ComputeEnumSize(5, (int) Sex);
      size += pb::CodedOutputStream.ComputeStringSize(6, name_);
      if (damageModifiers_ != null) {
        foreach (global::Sh.Settings.VariableDamage element in damageModifiers_) {
          size += pb::CodedOutputStream.ComputeMessageSize(7, element);
        }
      }
      size += pb::CodedOutputStream.ComputeStringSize(8, skeleton_);
      // A float costs one tag byte (77) plus four data bytes, so skeletonScale always adds 5.
      size += pb::CodedOutputStream.ComputeFloatSize(9, skeletonScale_);
      if (hasBaseEffectsScale) {
        size += pb::CodedOutputStream.ComputeFloatSize(10, baseEffectsScale_);
      }
      if (creatureBehavior_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, creatureBehavior_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(12, deathSound_);
      if (hasSourceId) {
        size += pb::CodedOutputStream.ComputeInt32Size(13, sourceId_);
      }
      if (statModifiers_ != null) {
        foreach (global::Sh.Settings.StatValueModifier element in statModifiers_) {
          size += pb::CodedOutputStream.ComputeMessageSize(14, element);
        }
      }
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(15, (int) Type);
      }
      // Field 16's tag 128 needs two varint bytes, so mobLevel 5 adds 2+1 = 3 bytes, while field
      // 15's tag 120 still fits in one byte.
      if (hasMobLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(16, mobLevel_);
      }
      if (hasNameIsLid) {
        size += pb::CodedOutputStream.ComputeBoolSize(17, nameIsLid_);
      }
      if (hasMaxHealth) {
        size += pb::CodedOutputStream.ComputeInt32Size(18, maxHealth_);
      }
      return size;
    }
    /// <summary>
    /// Always returns 0, so equal instances share a hash code whatever their contents.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Compares every field in field-number order and returns false at the first difference.
    /// </summary>
    public override bool Equals(object obj) {
      BattleUnit other = obj as BattleUnit;
      if(other == null) return false;
      // Lists that are the same reference, such as two cached empty collections, skip the check;
      // otherwise counts must match and elements are compared pairwise in order.
      if (baseStats_ != other.baseStats_) {
        if(baseStats_.Count != other.baseStats_.Count) {
          return false;
        }
        for(int ix=0; ix < baseStats_.Count; ix++) {
          if(!baseStats_[ix].Equals(other.baseStats_[ix])) return false;
        }
      }
      if (battleStats_ != other.battleStats_) {
        if(battleStats_.Count != other.battleStats_.Count) {
          return false;
        }
        for(int ix=0; ix < battleStats_.Count; ix++) {
          if(!battleStats_[ix].Equals(other.battleStats_[ix])) return false;
        }
      }
      if (slots_ != other.slots_) {
        if(slots_.Count != other.slots_.Count) {
          return false;
        }
        for(int ix=0; ix < slots_.Count; ix++) {
          if(!slots_[ix].Equals(other.slots_[ix])) return false;
        }
      }
      if (defaultItems_ != other.defaultItems_) {
        if(defaultItems_.Count != other.defaultItems_.Count) {
          return false;
        }
        for(int ix=0; ix < defaultItems_.Count; ix++) {
          if(!defaultItems_[ix].Equals(other.defaultItems_[ix])) return false;
        }
      }
      if (sex_ != other.sex_) return false;
      // String == compares content, and two nulls count as equal.
      if (name_ != other.name_) return false;
      if (damageModifiers_ != other.damageModifiers_) {
        if(damageModifiers_.Count != other.damageModifiers_.Count) {
          return false;
        }
        for(int ix=0; ix < damageModifiers_.Count; ix++) {
          if(!damageModifiers_[ix].Equals(other.damageModifiers_[ix])) return false;
        }
      }
      if (skeleton_ != other.skeleton_) return false;
      // != on floats treats NaN as unequal to itself, while float.Equals, used for
      // baseEffectsScale_, treats two NaNs as equal.
      if (skeletonScale_ != other.skeletonScale_) return false;
      // Values are compared only when both flags are set; two instances with the flag unset are
      // equal whatever their stored values.
      if (hasBaseEffectsScale != other.hasBaseEffectsScale || (hasBaseEffectsScale && !baseEffectsScale_.Equals(other.baseEffectsScale_))) return false;
      // object.Equals treats two nulls as equal and a single null as a difference, without
      // dereferencing either side.
      if (!object.Equals(creatureBehavior_, other.creatureBehavior_)) return false;
      if (deathSound_ != other.deathSound_) return false;
      if (hasSourceId != other.hasSourceId || (hasSourceId && !sourceId_.Equals(other.sourceId_))) return false;
      if (statModifiers_ != other.statModifiers_) {
        if(statModifiers_.Count != other.statModifiers_.Count) {
          return false;
        }
        for(int ix=0; ix < statModifiers_.Count; ix++) {
          if(!statModifiers_[ix].Equals(other.statModifiers_[ix])) return false;
        }
      }
      if (hasType != other.hasType || (hasType && !type_.Equals(other.type_))) return false;
      if (hasMobLevel != other.hasMobLevel || (hasMobLevel && !mobLevel_.Equals(other.mobLevel_))) return false;
      if (hasNameIsLid != other.hasNameIsLid || (hasNameIsLid && !nameIsLid_.Equals(other.nameIsLid_))) return false;
      if (hasMaxHealth != other.hasMaxHealth || (hasMaxHealth && !maxHealth_.Equals(other.maxHealth_))) return false;
      return true;
    }
    
    /// <summary>
    /// The boolean argument is the presence test for each field: the has flag for optional scalars,
    /// non-null for creatureBehavior, and true for the five fields that WriteTo always emits.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("baseStats", baseStats_, writer);
      PrintField("battleStats", battleStats_, writer);
      PrintField("slots", slots_, writer);
      PrintField("defaultItems", defaultItems_, writer);
      PrintField("sex", true, sex_, writer);
      PrintField("name", true, name_, writer);
      PrintField("damageModifiers", damageModifiers_, writer);
      PrintField("skeleton", true, skeleton_, writer);
      PrintField("skeletonScale", true, skeletonScale_, writer);
      PrintField("baseEffectsScale", hasBaseEffectsScale, baseEffectsScale_, writer);
      PrintField("creatureBehavior", creatureBehavior_ != null, creatureBehavior_, writer);
      PrintField("deathSound", true, deathSound_, writer);
      PrintField("sourceId", hasSourceId, sourceId_, writer);
      PrintField("statModifiers", statModifiers_, writer);
      PrintField("type", hasType, type_, writer);
      PrintField("mobLevel", hasMobLevel, mobLevel_, writer);
      PrintField("nameIsLid", hasNameIsLid, nameIsLid_, writer);
      PrintField("maxHealth", hasMaxHealth, maxHealth_, writer);
    }
    }
}
