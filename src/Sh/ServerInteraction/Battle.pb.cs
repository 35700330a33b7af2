/*
 * Defines immutable protocol buffer messages that describe one object in a battle: its id and
 * side, the abilities it carries, optional wave, summoner and owner ids, per-ability drop
 * settings, and optional unit, defence and hero sub-messages. Each type is built either from
 * values through a public constructor or by a constructor that reads a coded input stream tag by
 * tag, and WriteTo writes it back in ascending field-number order. Optional numbers keep a
 * presence flag beside the value, optional sub-messages use null for absence, and the value
 * constructor replaces a missing list with a shared empty collection. ObjectAbility and
 * AbilityDropSettings are read and written as repeated elements of BattleObject fields 3 and 5.
 * Each static constructor builds a shared DefaultInstance and then touches Battle.Descriptor so
 * that Battle's static initialization runs.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {

  #region Messages
  /// <summary>
  /// Every field is readonly and set only inside a constructor, so changing any value means
  /// building a new instance with the value constructor.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BattleObject : pb::GeneratedMessageLite<BattleObject> {
    /// <summary>
    /// Shared instance built by the static constructor and returned by both DefaultInstance and
    /// DefaultInstanceForType.
    /// </summary>
    private static readonly BattleObject defaultInstance;

    /// <summary>
    /// Points both lists at shared empty read-only collections so that their Count can be read
    /// without a null check.
    /// </summary>
    private BattleObject() {
      abilities_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleObject.Types.ObjectAbility>();
      abilitiesDropSettings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleObject.Types.AbilityDropSettings>();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Wire values run from 0 to 4; PRIMARY is the zero value, so SourceType reads PRIMARY
      /// whenever HasSourceType is false.
      /// </summary>
      public enum AbilitySourceType {
        PRIMARY = 0,
        LOCATION = 1,
        PORTAL = 2,
        CRUSADE_PREPARED = 3,
        CRUSADE_PURCHASED = 4,
      }
  #region Nested types
      /// <summary>
      /// One ability held by a battle object and carried as an element of BattleObject field 3; Id
      /// has no presence flag, while UseLimit, ParentAbilityId, SourceType and UsageRule are
      /// optional.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ObjectAbility : pb::GeneratedMessageLite<ObjectAbility> {
        private static readonly ObjectAbility defaultInstance;

        private ObjectAbility() {}

        public static ObjectAbility DefaultInstance {
          get { return defaultInstance; }
        }

        public override ObjectAbility DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        /// <summary>
        /// Compares field by field and stops at the first difference; an optional number matches
        /// only when both presence flags agree and, if set, the values agree, and a sub-message
        /// matches when both are null or its Equals agrees.
        /// </summary>
        public override bool Equals(object obj) {
          ObjectAbility other = obj as ObjectAbility;
          if (other == null)
            return false;
      if (id_ != other.id_) return false;
      if (ability_ == null) {
        if (other.ability_ != null) return false;
      } else if (!ability_.Equals(other.ability_)) return false;
      if (hasUseLimit != other.hasUseLimit || hasUseLimit && !useLimit_.Equals(other.useLimit_)) return false;
      if (hasParentAbilityId != other.hasParentAbilityId || hasParentAbilityId && !parentAbilityId_.Equals(other.parentAbilityId_)) return false;
      if (hasSourceType != other.hasSourceType || hasSourceType && !sourceType_.Equals(other.sourceType_)) return false;
      if (usageRule_ == null) {
        if (other.usageRule_ != null) return false;
      } else if (!usageRule_.Equals(other.usageRule_)) return false;
          return true;
        }

        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }

        /// <summary>
        /// The bool passed to PrintField decides whether a field is printed: id and ability pass
        /// true, the optional numbers pass their presence flag and usageRule passes a null check.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("id", true, id_, writer);
          PrintField("ability", true, ability_, writer);
          PrintField("useLimit", hasUseLimit, useLimit_, writer);
          PrintField("parentAbilityId", hasParentAbilityId, parentAbilityId_, writer);
          PrintField("sourceType", hasSourceType, sourceType_, writer);
          PrintField("usageRule", usageRule_ != null, usageRule_, writer);
        }

        private readonly int id_;
        public int Id {
          get { return id_; }
        }

        private readonly global::Sh.Settings.AbilityEntry ability_;
        public global::Sh.Settings.AbilityEntry Ability {
          get { return ability_; }
        }
        public bool HasAbility {
          get { return ability_ != null; }
        }

        /// <summary>
        /// hasUseLimit separates an absent limit from an explicit 0, since useLimit_ stays 0 when
        /// absent.
        /// </summary>
        private readonly bool hasUseLimit;
        private readonly int useLimit_;
        public bool HasUseLimit {
          get { return hasUseLimit; }
        }
        public int UseLimit {
          get { return useLimit_; }
        }

        private readonly bool hasParentAbilityId;
        private readonly int parentAbilityId_;
        public bool HasParentAbilityId {
          get { return hasParentAbilityId; }
        }
        public int ParentAbilityId {
          get { return parentAbilityId_; }
        }

        private readonly bool hasSourceType;
        private readonly global::Sh.ServerInteraction.BattleObject.Types.AbilitySourceType sourceType_;
        public bool HasSourceType {
          get { return hasSourceType; }
        }
        public global::Sh.ServerInteraction.BattleObject.Types.AbilitySourceType SourceType {
          get { return sourceType_; }
        }

        private readonly global::Sh.Settings.ObjectAbilityUsage usageRule_;
        public bool HasUsageRule {
          get { return usageRule_ != null; }
        }
        public global::Sh.Settings.ObjectAbilityUsage UsageRule {
          get { return usageRule_; }
        }

        /// <summary>
        /// A null nullable argument leaves its field absent, and any value, 0 included, marks it
        /// present: _useLimit = 0 gives HasUseLimit true and UseLimit 0, while null gives
        /// HasUseLimit false. A null message argument makes HasAbility or HasUsageRule false.
        /// </summary>
        public ObjectAbility(int _id, global::Sh.Settings.AbilityEntry _ability, int? _useLimit, int? _parentAbilityId, global::Sh.ServerInteraction.BattleObject.Types.AbilitySourceType? _sourceType, global::Sh.Settings.ObjectAbilityUsage _usageRule) {
          id_ = _id;
          ability_ = _ability;
          if (_useLimit != null) {
            useLimit_ = _useLimit.Value;
            hasUseLimit = true;
          }
          if (_parentAbilityId != null) {
            parentAbilityId_ = _parentAbilityId.Value;
            hasParentAbilityId = true;
          }
          if (_sourceType != null) {
            sourceType_ = _sourceType.Value;
            hasSourceType = true;
          }
          usageRule_ = _usageRule;
        }
        /// <summary>
        /// Field 1 is written even when it is 0, because id has no presence flag; every other field
        /// is written only when its flag is set or its reference is non-null.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, id_);
          if (ability_ != null) {
            output.WriteMessage(2, ability_);
          }
          if (hasUseLimit) {
            output.WriteInt32(3, useLimit_);
          }
          if (hasParentAbilityId) {
            output.WriteInt32(4, parentAbilityId_);
          }
          if (hasSourceType) {
            output.WriteEnum(5, (int) sourceType_, sourceType_);
          }
          if (usageRule_ != null) {
            output.WriteMessage(6, usageRule_);
          }
        }
    
        /// <summary>
        /// Recomputed on every read; nothing is cached.
        /// </summary>
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
    
        /// <summary>
        /// Sums tag plus payload bytes for exactly the fields that WriteTo writes, so the result
        /// matches the emitted length. For example, id 300 costs 1 tag byte plus 2 varint bytes,
        /// giving 3; a negative int32 is encoded as a 10-byte varint, so a negative id costs 11.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
          if (ability_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, ability_);
          }
          if (hasUseLimit) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, useLimit_);
          }
          if (hasParentAbilityId) {
            size += pb::CodedOutputStream.ComputeInt32Size(4, parentAbilityId_);
          }
          if (hasSourceType) {
            size += pb::CodedOutputStream.ComputeEnumSize(5, (int) SourceType);
          }
          if (usageRule_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(6, usageRule_);
          }
          return size;
        }

        /// <summary>
        /// Lets an existing instance, such as DefaultInstance, build a new instance by parsing
        /// input.
        /// </summary>
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new global::Sh.ServerInteraction.BattleObject.Types.ObjectAbility(input, extensionRegistry);
        }
        
        /// <summary>
        /// Each tag is the field number times 8 plus the wire type: 8 is field 1 as a varint, 18 is
        /// field 2 length-delimited, 40 is field 5 as a varint and 50 is field 6 length-delimited.
        /// Fields whose tags never appear keep zero, null or false, and a repeated tag overwrites
        /// the value read before it.
        /// </summary>
        public ObjectAbility(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch(tag) {
            // A tag of 0 carries no field number, so the input is rejected with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is parsed as a group, and the
              // constructor returns without reading further.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }
              // Unrecognised tags go to ParseUnknownField instead of failing, so input that
              // carries extra fields still parses.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 8: {
              // The return value is ignored because id has no presence flag.
              input.ReadInt32(out id_);
              break;
            }
            case 18: {
              ability_ = input.ReadMessage<global::Sh.Settings.AbilityEntry>(global::Sh.Settings.AbilityEntry.DefaultInstance, extensionRegistry);
              break;
            }
            case 24: {
              // ReadInt32 reports whether a value was read, and that result becomes the presence
              // flag.
              hasUseLimit = input.ReadInt32(out useLimit_);
              break;
            }
            case 32: {
              hasParentAbilityId = input.ReadInt32(out parentAbilityId_);
              break;
            }
            case 40: {
              // hasSourceType is set only when ReadEnum reports success; otherwise sourceType_
              // keeps its earlier value.
              if (input.ReadEnum(ref sourceType_)) {
                hasSourceType = true;
              }
              break;
            }
            case 50: {
              usageRule_ = input.ReadMessage<global::Sh.Settings.ObjectAbilityUsage>(global::Sh.Settings.ObjectAbilityUsage.DefaultInstance, extensionRegistry);
              break;
            }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        /// <summary>
        /// Builds the default instance, then evaluates ReferenceEquals only for the side effect of
        /// touching Battle.Descriptor, which runs Battle's static initialization; the result is
        /// discarded.
        /// </summary>
        static ObjectAbility() {
          defaultInstance = new ObjectAbility(0, null, 0, 0, global::Sh.ServerInteraction.BattleObject.Types.AbilitySourceType.PRIMARY, null);
          object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
        }
      }
      /// <summary>
      /// Drop settings for one object ability, carried as an element of BattleObject field 5. None
      /// of the four fields has a presence flag, so a 0 that was sent cannot be told apart from a
      /// field that was absent.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class AbilityDropSettings : pb::GeneratedMessageLite<AbilityDropSettings> {
        private static readonly AbilityDropSettings defaultInstance;

        private AbilityDropSettings() {}

        public static AbilityDropSettings DefaultInstance {
          get { return defaultInstance; }
        }

        public override AbilityDropSettings DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        /// <summary>
        /// All four fields must match exactly, including the two floats, which are compared with no
        /// tolerance.
        /// </summary>
        public override bool Equals(object obj) {
          AbilityDropSettings other = obj as AbilityDropSettings;
          if (other == null)
            return false;
      if (objectAbilityId_ != other.objectAbilityId_) return false;
      if (capacityLimit_ != other.capacityLimit_) return false;
      if (bossDropChance_ != other.bossDropChance_) return false;
      if (mobDropChance_ != other.mobDropChance_) return false;
          return true;
        }

        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("objectAbilityId", true, objectAbilityId_, writer);
          PrintField("capacityLimit", true, capacityLimit_, writer);
          PrintField("bossDropChance", true, bossDropChance_, writer);
          PrintField("mobDropChance", true, mobDropChance_, writer);
        }

        private readonly int objectAbilityId_;
        public int ObjectAbilityId {
          get { return objectAbilityId_; }
        }

        private readonly int capacityLimit_;
        public int CapacityLimit {
          get { return capacityLimit_; }
        }

        private readonly float bossDropChance_;
        public float BossDropChance {
          get { return bossDropChance_; }
        }

        private readonly float mobDropChance_;
        public float MobDropChance {
          get { return mobDropChance_; }
        }

        public AbilityDropSettings(int _objectAbilityId, int _capacityLimit, float _bossDropChance, float _mobDropChance) {
          objectAbilityId_ = _objectAbilityId;
          capacityLimit_ = _capacityLimit;
          bossDropChance_ = _bossDropChance;
          mobDropChance_ = _mobDropChance;
        }
        /// <summary>
        /// Always writes all four fields in field order, whatever their values.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, objectAbilityId_);
          output.WriteInt32(2, capacityLimit_);
          output.WriteFloat(3, bossDropChance_);
          output.WriteFloat(4, mobDropChance_);
        }
    
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
    
        /// <summary>
        /// Each float costs a fixed 1 tag byte plus 4 data bytes. For objectAbilityId 5 and
        /// capacityLimit 2, the size is 2 + 2 + 5 + 5 = 14 bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, objectAbilityId_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, capacityLimit_);
          size += pb::CodedOutputStream.ComputeFloatSize(3, bossDropChance_);
          size += pb::CodedOutputStream.ComputeFloatSize(4, mobDropChance_);
          return size;
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new global::Sh.ServerInteraction.BattleObject.Types.AbilityDropSettings(input, extensionRegistry);
        }
        
        /// <summary>
        /// Tags 29 and 37 are fields 3 and 4 with wire type 5, the 32-bit fixed encoding used for
        /// floats (3 × 8 + 5 = 29). The read results are ignored because none of these fields has a
        /// presence flag.
        /// </summary>
        public AbilityDropSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              input.ReadInt32(out objectAbilityId_);
              break;
            }
            case 16: {
              input.ReadInt32(out capacityLimit_);
              break;
            }
            case 29: {
              input.ReadFloat(out bossDropChance_);
              break;
            }
            case 37: {
              input.ReadFloat(out mobDropChance_);
              break;
            }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        /// <summary>
        /// Every field of the default instance is 0.
        /// </summary>
        static AbilityDropSettings() {
          defaultInstance = new AbilityDropSettings(0, 0, 0f, 0f);
          object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
        }
      }
  #endregion
    }

    public static BattleObject DefaultInstance {
      get { return defaultInstance; }
    }

    public override BattleObject DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Lists are compared by length and then element by element in order, so the same abilities in
    /// a different order make two objects unequal. Optional numbers need matching flags and values,
    /// and unit, defence and hero match when both are null or their Equals agrees.
    /// </summary>
    public override bool Equals(object obj) {
      BattleObject other = obj as BattleObject;
      if (other == null)
        return false;
      if (id_ != other.id_) return false;
      if (side_ != other.side_) return false;
      if (abilities_.Count != other.abilities_.Count) return false;
      for (int i = 0; i < abilities_.Count; i++) {
        if (!abilities_[i].Equals(other.abilities_[i])) return false;
      }
      if (hasWaveNum != other.hasWaveNum || hasWaveNum && !waveNum_.Equals(other.waveNum_)) return false;
      if (abilitiesDropSettings_.Count != other.abilitiesDropSettings_.Count) return false;
      for (int i = 0; i < abilitiesDropSettings_.Count; i++) {
        if (!abilitiesDropSettings_[i].Equals(other.abilitiesDropSettings_[i])) return false;
      }
      if (hasSummonerId != other.hasSummonerId || hasSummonerId && !summonerId_.Equals(other.summonerId_)) return false;
      if (hasOwnerId != other.hasOwnerId || hasOwnerId && !ownerId_.Equals(other.ownerId_)) return false;
      if (unit_ == null) {
        if (other.unit_ != null) return false;
      } else if (!unit_.Equals(other.unit_)) return false;
      if (defence_ == null) {
        if (other.defence_ != null) return false;
      } else if (!defence_.Equals(other.defence_)) return false;
      if (hero_ == null) {
        if (other.hero_ != null) return false;
      } else if (!hero_.Equals(other.hero_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// The list overloads of PrintField take the collection itself and no presence flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("side", true, side_, writer);
      PrintField("abilities", abilities_, writer);
      PrintField("waveNum", hasWaveNum, waveNum_, writer);
      PrintField("abilitiesDropSettings", abilitiesDropSettings_, writer);
      PrintField("summonerId", hasSummonerId, summonerId_, writer);
      PrintField("ownerId", hasOwnerId, ownerId_, writer);
      PrintField("unit", unit_ != null, unit_, writer);
      PrintField("defence", defence_ != null, defence_, writer);
      PrintField("hero", hero_ != null, hero_, writer);
    }

    private readonly int id_;
    public int Id {
      get { return id_; }
    }

    /// <summary>
    /// Has no presence flag, so WriteTo writes it even when it is SIDE_NONE.
    /// </summary>
    private readonly global::Sh.Settings.Side side_;
    public global::Sh.Settings.Side Side {
      get { return side_; }
    }

    /// <summary>
    /// Non-null after the value constructor and after a parse that reaches the end of input, which
    /// is why AbilitiesNullOrEmpty checks only Count.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.BattleObject.Types.ObjectAbility> abilities_;
    public bool AbilitiesNullOrEmpty {
      get { return abilities_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.BattleObject.Types.ObjectAbility> AbilitiesList {
      get { return abilities_; }
    }

    private readonly bool hasWaveNum;
    private readonly int waveNum_;
    public bool HasWaveNum {
      get { return hasWaveNum; }
    }
    public int WaveNum {
      get { return waveNum_; }
    }

    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.BattleObject.Types.AbilityDropSettings> abilitiesDropSettings_;
    public bool AbilitiesDropSettingsNullOrEmpty {
      get { return abilitiesDropSettings_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.BattleObject.Types.AbilityDropSettings> AbilitiesDropSettingsList {
      get { return abilitiesDropSettings_; }
    }

    private readonly bool hasSummonerId;
    private readonly int summonerId_;
    public bool HasSummonerId {
      get { return hasSummonerId; }
    }
    public int SummonerId {
      get { return summonerId_; }
    }

    private readonly bool hasOwnerId;
    private readonly int ownerId_;
    public bool HasOwnerId {
      get { return hasOwnerId; }
    }
    public int OwnerId {
      get { return ownerId_; }
    }

    /// <summary>
    /// unit_, defence_ and hero_ are separate optional sub-messages with null meaning absent;
    /// nothing here prevents more than one of them from being set.
    /// </summary>
    private readonly global::Sh.ServerInteraction.BattleUnit unit_;
    public bool HasUnit {
      get { return unit_ != null; }
    }
    public global::Sh.ServerInteraction.BattleUnit Unit {
      get { return unit_; }
    }

    private readonly global::Sh.ServerInteraction.DefenceObject defence_;
    public bool HasDefence {
      get { return defence_ != null; }
    }
    public global::Sh.ServerInteraction.DefenceObject Defence {
      get { return defence_; }
    }

    private readonly global::Sh.ServerInteraction.BattleHero hero_;
    public bool HasHero {
      get { return hero_ != null; }
    }
    public global::Sh.ServerInteraction.BattleHero Hero {
      get { return hero_; }
    }

    /// <summary>
    /// Wraps each non-null list in a ReadOnlyCollection, which gives a view of the caller's list
    /// rather than a copy, so later changes to that list show through this message; a null list
    /// becomes the shared cached empty collection. Nullable ints follow the same rule as
    /// ObjectAbility: null means absent, and any value, 0 included, means present.
    /// </summary>
    public BattleObject(int _id, global::Sh.Settings.Side _side, scg::IList<global::Sh.ServerInteraction.BattleObject.Types.ObjectAbility> _abilities, int? _waveNum, scg::IList<global::Sh.ServerInteraction.BattleObject.Types.AbilityDropSettings> _abilitiesDropSettings, int? _summonerId, int? _ownerId, global::Sh.ServerInteraction.BattleUnit _unit, global::Sh.ServerInteraction.DefenceObject _defence, global::Sh.ServerInteraction.BattleHero _hero) {
      id_ = _id;
      side_ = _side;
      abilities_ = _abilities == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleObject.Types.ObjectAbility>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.BattleObject.Types.ObjectAbility>(_abilities);
      if (_waveNum != null) {
        waveNum_ = _waveNum.Value;
        hasWaveNum = true;
      }
      abilitiesDropSettings_ = _abilitiesDropSettings == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleObject.Types.AbilityDropSettings>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.BattleObject.Types.AbilityDropSettings>(_abilitiesDropSettings);
      if (_summonerId != null) {
        summonerId_ = _summonerId.Value;
        hasSummonerId = true;
      }
      if (_ownerId != null) {
        ownerId_ = _ownerId.Value;
        hasOwnerId = true;
      }
      unit_ = _unit;
      defence_ = _defence;
      hero_ = _hero;
    }
    /// <summary>
    /// Id and side are always written; a list writes nothing when empty, and otherwise each element
    /// goes out as its own length-delimited entry under the same field number.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteEnum(2, (int) side_, side_);
      if (abilities_ != null && abilities_.Count > 0) {
        output.WriteMessageArray(3, abilities_);
      }
      if (hasWaveNum) {
        output.WriteInt32(4, waveNum_);
      }
      if (abilitiesDropSettings_ != null && abilitiesDropSettings_.Count > 0) {
        output.WriteMessageArray(5, abilitiesDropSettings_);
      }
      if (hasSummonerId) {
        output.WriteInt32(6, summonerId_);
      }
      if (hasOwnerId) {
        output.WriteInt32(7, ownerId_);
      }
      if (unit_ != null) {
        output.WriteMessage(10, unit_);
      }
      if (defence_ != null) {
        output.WriteMessage(11, defence_);
      }
      if (hero_ != null) {
        output.WriteMessage(12, hero_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Each list element adds its own tag, length prefix and body, so an empty list adds nothing,
    /// which matches WriteTo skipping empty lists. For example, two abilities with 4-byte bodies
    /// each cost 1 + 1 + 4 = 6 bytes, adding 12.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Side);
      if (abilities_ != null) {
        foreach (global::Sh.ServerInteraction.BattleObject.Types.ObjectAbility element in abilities_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      if (hasWaveNum) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, waveNum_);
      }
      if (abilitiesDropSettings_ != null) {
        foreach (global::Sh.ServerInteraction.BattleObject.Types.AbilityDropSettings element in abilitiesDropSettings_) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
      }
      if (hasSummonerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, summonerId_);
      }
      if (hasOwnerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, ownerId_);
      }
      if (unit_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, unit_);
      }
      if (defence_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, defence_);
      }
      if (hero_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, hero_);
      }
      return size;
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.BattleObject(input, extensionRegistry);
    }
    
    /// <summary>
    /// Tag 26 is field 3 (3 × 8 + 2), 42 is field 5, and 82, 90 and 98 are fields 10, 11 and 12,
    /// all length-delimited. Fields whose tags never appear keep zero, null or false, and a later
    /// occurrence of a sub-message tag replaces the earlier sub-message rather than merging with
    /// it.
    /// </summary>
    public BattleObject(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // The result of ReadEnum is ignored because side has no presence flag.
            input.ReadEnum(ref side_);
            break;
          }
          case 26: {
            // The current tag is passed along so that the reader knows which field's elements it
            // is collecting; the assignment replaces any list read for an earlier tag 26.
            abilities_ = input.ReadMessageArray<global::Sh.ServerInteraction.BattleObject.Types.ObjectAbility>(tag, global::Sh.ServerInteraction.BattleObject.Types.ObjectAbility.DefaultInstance, extensionRegistry);
            break;
          }
          case 32: {
            hasWaveNum = input.ReadInt32(out waveNum_);
            break;
          }
          case 42: {
            abilitiesDropSettings_ = input.ReadMessageArray<global::Sh.ServerInteraction.BattleObject.Types.AbilityDropSettings>(tag, global::Sh.ServerInteraction.BattleObject.Types.AbilityDropSettings.DefaultInstance, extensionRegistry);
            break;
          }
          case 48: {
            hasSummonerId = input.ReadInt32(out summonerId_);
            break;
          }
          case 56: {
            hasOwnerId = input.ReadInt32(out ownerId_);
            break;
          }
          case 82: {
            unit_ = input.ReadMessage<global::Sh.ServerInteraction.BattleUnit>(global::Sh.ServerInteraction.BattleUnit.DefaultInstance, extensionRegistry);
            break;
          }
          case 90: {
            defence_ = input.ReadMessage<global::Sh.ServerInteraction.DefenceObject>(global::Sh.ServerInteraction.DefenceObject.DefaultInstance, extensionRegistry);
            break;
          }
          case 98: {
            hero_ = input.ReadMessage<global::Sh.ServerInteraction.BattleHero>(global::Sh.ServerInteraction.BattleHero.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // The parsing constructor does not run the private constructor, so a message without field 3
      // or 5 would leave these lists null. Substituting the cached empty collection keeps Count,
      // Equals and CalcSerializedSize from dereferencing null.
      if (abilities_ == null) abilities_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleObject.Types.ObjectAbility>();
      if (abilitiesDropSettings_ == null) abilitiesDropSettings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleObject.Types.AbilityDropSettings>();
      
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Builds DefaultInstance with side SIDE_NONE, empty lists and no sub-messages, then touches
    /// Battle.Descriptor so that Battle's static initialization runs.
    /// </summary>
    static BattleObject() {
      defaultInstance = new BattleObject(0, global::Sh.Settings.Side.SIDE_NONE, null, 0, null, 0, 0, null, null, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
    }
  }
  #endregion
  
}

#endregion Designer generated code
