/*
 * Defines the protocol buffers lite message for a custom battle start request, plus two nested
 * messages: one describes a single unit and one holds per-side options. Each message is immutable.
 * It is filled either by the constructor taking nullable values and lists or by the constructor
 * that reads tags from an ICodedInputStream; after that, only getters, serialization, equality and
 * printing run. Optional scalars are held as a has-flag plus value pair, optional sub-messages
 * count as present when non-null, and repeated fields are read-only collections. The request can
 * travel inside a BaseRequest through the Cmd extension under field number 405.
 */
using pb=global::Google.ProtocolBuffers;
using sco=global::System.Collections.ObjectModel;
using scg=global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class StartCustomBattleRequest : pb::GeneratedMessageLite<StartCustomBattleRequest> {
    /// <summary>
    /// Shared instance built once in the static constructor and returned by DefaultInstance and
    /// DefaultInstanceForType.
    /// </summary>
    private static readonly StartCustomBattleRequest defaultInstance;
    public const int CmdFieldNumber = 405;
    /// <summary>
    /// Extension handle that places this message inside a BaseRequest under CmdFieldNumber (405),
    /// rather than under one of this message's own field numbers 1 to 9.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.StartCustomBattleRequest> Cmd;
    /// <summary>
    /// Repeated field 1. After either constructor finishes normally it holds a collection rather
    /// than null, which lets AttackersNullOrEmpty read Count directly.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleUnit> attackers_;
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleUnit> defenders_;
    /// <summary>
    /// Each has-flag is set only when a value was supplied to the constructor or read from input.
    /// While it is false, the paired value keeps its type default (false, 0 or the first enum
    /// value) and is not written, compared or printed as set.
    /// </summary>
    private readonly bool hasAddSpells;
    private readonly bool addSpells_;
    private readonly bool hasAddDefenceObjects;
    private readonly bool addDefenceObjects_;
    private readonly bool hasBattleType;
    private readonly global::Sh.Settings.BattleType battleType_;
    /// <summary>
    /// Repeated int field 6, accepted from input in both its single-value and length-delimited
    /// encodings.
    /// </summary>
    private readonly sco::ReadOnlyCollection<int> modifiers_;
    private readonly bool hasRandomSeed;
    private readonly int randomSeed_;
    /// <summary>
    /// Optional sub-messages carry no separate flag: null means absent, which HasAttackerParams,
    /// WriteTo, CalcSerializedSize and Equals all test.
    /// </summary>
    private readonly global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleOpponentParams attackerParams_;
    private readonly global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleOpponentParams defenderParams_;
    /// <summary>
    /// A null value for any nullable argument leaves its field absent. A null list becomes the
    /// cache collection, so callers may pass null for "no units" or "no modifiers".
    /// </summary>
    public StartCustomBattleRequest(scg::IList<global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleUnit> _attackers, scg::IList<global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleUnit> _defenders, bool? _addSpells, bool? _addDefenceObjects, global::Sh.Settings.BattleType? _battleType, scg::IList<int> _modifiers, int? _randomSeed, global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleOpponentParams _attackerParams, global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleOpponentParams _defenderParams) {
      // A ReadOnlyCollection wraps the caller's list without copying it, so later changes to that
      // list are visible through this message.
      attackers_ = _attackers == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleUnit>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleUnit>(_attackers);
      defenders_ = _defenders == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleUnit>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleUnit>(_defenders);
      // Only a non-null argument sets the flag; passing false still marks the field present, which
      // differs from passing null.
      if (_addSpells.HasValue) {
        addSpells_ = _addSpells.Value;
        hasAddSpells = true;
      }
      if (_addDefenceObjects.HasValue) {
        addDefenceObjects_ = _addDefenceObjects.Value;
        hasAddDefenceObjects = true;
      }
      if (_battleType.HasValue) {
        battleType_ = _battleType.Value;
        hasBattleType = true;
      }
      modifiers_ = _modifiers == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_modifiers);
      if (_randomSeed.HasValue) {
        randomSeed_ = _randomSeed.Value;
        hasRandomSeed = true;
      }
      attackerParams_ = _attackerParams;
      defenderParams_ = _defenderParams;
    }
    /// <summary>
    /// Reads fields in any order until the stream reports no more tags. A repeated scalar or
    /// message tag assigns its field again, so the reader calls decide how repeats combine.
    /// </summary>
    public StartCustomBattleRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // A zero tag is never a valid field key, so it aborts parsing with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag marks the end of this message when it is embedded as a group, so
            // parsing stops here after CheckLastTagZero.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags with unlisted field numbers are handed to ParseUnknownField, so input from a
            // sender with extra fields is consumed instead of rejected.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Each tag is the field number shifted left three bits, OR'd with the wire type: 10 =
          // 1<<3 | 2 is field 1 length-delimited, and 18 = 2<<3 | 2 is field 2.
          case 10: {
            attackers_ = input.ReadMessageArray<global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleUnit>(tag, global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleUnit.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            defenders_ = input.ReadMessageArray<global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleUnit>(tag, global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleUnit.DefaultInstance, extensionRegistry);
            break;
          }
          // 24 = 3<<3 | 0 is field 3 as a varint. The boolean returned by ReadBool becomes the
          // has-flag, so the field counts as present only when the read succeeded.
          case 24: {
            hasAddSpells = input.ReadBool(out addSpells_);
            break;
          }
          case 32: {
            hasAddDefenceObjects = input.ReadBool(out addDefenceObjects_);
            break;
          }
          case 40: {
            // 40 = 5<<3 | 0. The value is read into battleType_ by reference, and the flag is
            // raised only when ReadEnum reports success.
            if (input.ReadEnum<global::Sh.Settings.BattleType>(ref battleType_)) {
              hasBattleType = true;
            }
            break;
          }
          // 48 = 6<<3 | 0 is a single unpacked varint, and 50 = 6<<3 | 2 is a packed
          // length-delimited block; both encodings of field 6 reach the same reader.
          case 48:
          case 50: {
            modifiers_ = input.ReadInt32Array(tag);
            break;
          }
          // 56 = 7<<3 | 0, the seed as a plain varint.
          case 56: {
            hasRandomSeed = input.ReadInt32(out randomSeed_);
            break;
          }
          // 66 = 8<<3 | 2 and 74 = 9<<3 | 2, each a nested CustomBattleOpponentParams parsed with
          // the same extension registry.
          case 66: {
            attackerParams_ = input.ReadMessage<global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleOpponentParams>(global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleOpponentParams.DefaultInstance, extensionRegistry);
            break;
          }
          case 74: {
            defenderParams_ = input.ReadMessage<global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleOpponentParams>(global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleOpponentParams.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Repeated fields absent from the input are still null at this point. They are replaced here
      // so the Count-based getters and Equals can use them without null checks.
      if (attackers_ == null) {
        attackers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleUnit>();
      }
      if (defenders_ == null) {
        defenders_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleUnit>();
      }
      if (modifiers_ == null) {
        modifiers_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      // Checks that the last tag read ended the message cleanly before the object is used.
      input.CheckLastTagZero();
    }
    static StartCustomBattleRequest() {
      // The literals false, false, UNKNOWN_BATTLE_TYPE and 0 are non-null nullables, so the
      // default instance reports HasAddSpells, HasAddDefenceObjects, HasBattleType and
      // HasRandomSeed as true, and WriteTo emits those four fields for it. Both params are null
      // and therefore absent.
      defaultInstance = new StartCustomBattleRequest(null, null, false, false, global::Sh.Settings.BattleType.UNKNOWN_BATTLE_TYPE, null, 0, null, null);
      // Reading BattleRequests.Descriptor runs that class's static initialization before this type
      // is first used; the comparison result itself is discarded.
      object.ReferenceEquals(BattleRequests.Descriptor, null);
    }
    /// <summary>
    /// Lets code holding any instance, such as DefaultInstance, parse a fresh message of this type
    /// from a stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new StartCustomBattleRequest(input, extensionRegistry);
    }
    
    public static StartCustomBattleRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override StartCustomBattleRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Reads Count directly, which relies on attackers_ never being null once construction
    /// completes.
    /// </summary>
    public bool AttackersNullOrEmpty {
      get { return attackers_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleUnit> AttackersList {
      get { return attackers_; }
    }
    
    public bool DefendersNullOrEmpty {
      get { return defenders_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleUnit> DefendersList {
      get { return defenders_; }
    }
    
    public bool HasAddSpells {
      get { return hasAddSpells; }
    }
    public bool AddSpells {
      get { return addSpells_; }
    }
    
    public bool HasAddDefenceObjects {
      get { return hasAddDefenceObjects; }
    }
    public bool AddDefenceObjects {
      get { return addDefenceObjects_; }
    }
    
    public bool HasBattleType {
      get { return hasBattleType; }
    }
    public global::Sh.Settings.BattleType BattleType {
      get { return battleType_; }
    }
    
    public bool ModifiersNullOrEmpty {
      get { return modifiers_.Count == 0; }
    }
    public sco::ReadOnlyCollection<int> ModifiersList {
      get { return modifiers_; }
    }
    
    public bool HasRandomSeed {
      get { return hasRandomSeed; }
    }
    public int RandomSeed {
      get { return randomSeed_; }
    }
    
    /// <summary>
    /// Presence of a sub-message is simply a non-null reference; there is no stored flag.
    /// </summary>
    public bool HasAttackerParams {
      get { return attackerParams_ != null; }
    }
    public global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleOpponentParams AttackerParams {
      get { return attackerParams_; }
    }
    
    public bool HasDefenderParams {
      get { return defenderParams_ != null; }
    }
    public global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleOpponentParams DefenderParams {
      get { return defenderParams_; }
    }
    
    /// <summary>
    /// Emits fields in ascending number order. Repeated fields with no elements are skipped, and
    /// scalars are written only when their has-flag is set.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (attackers_ != null) {
        if (attackers_.Count > 0) {
          output.WriteMessageArray(1, attackers_);
        }
      }
      if (defenders_ != null) {
        if (defenders_.Count > 0) {
          output.WriteMessageArray(2, defenders_);
        }
      }
      if (hasAddSpells) {
        output.WriteBool(3, AddSpells);
      }
      if (hasAddDefenceObjects) {
        output.WriteBool(4, AddDefenceObjects);
      }
      if (hasBattleType) {
        // The enum is passed both as its integer wire value and as the typed value.
        output.WriteEnum(5, (int) BattleType, BattleType);
      }
      if (modifiers_ != null) {
        if (modifiers_.Count > 0) {
          output.WriteInt32Array(6, modifiers_);
        }
      }
      if (hasRandomSeed) {
        output.WriteInt32(7, RandomSeed);
      }
      if (attackerParams_ != null) {
        output.WriteMessage(8, attackerParams_);
      }
      if (defenderParams_ != null) {
        output.WriteMessage(9, defenderParams_);
      }
    }
    
    /// <summary>
    /// Recomputed from the fields on every read; no size is cached.
    /// </summary>
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Sums tag plus payload bytes for each field that WriteTo would emit. For example, AddSpells
    /// set to true adds ComputeBoolSize(3, true) = 1 tag byte + 1 value byte = 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (attackers_ != null) {
        foreach (global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleUnit element in AttackersList) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (defenders_ != null) {
        foreach (global::Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleUnit element in DefendersList) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (hasAddSpells) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, AddSpells);
      }
      if (hasAddDefenceObjects) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, AddDefenceObjects);
      }
      if (hasBattleType) {
        size += pb::CodedOutputStream.ComputeEnumSize(5, (int) BattleType);
      }
      {
        // Each modifier costs its own varint size. For [1, 300], that is 1 + 2 = 3 data bytes, and
        // the line below adds 2 more, giving 5. A negative int32 takes 10 bytes as a varint.
        int dataSize = 0;
        foreach (int element in ModifiersList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Adds one tag byte per element, because field 6's tag (48) fits in a single varint byte.
        size += 1 * modifiers_.Count;
      }
      if (hasRandomSeed) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, RandomSeed);
      }
      if (attackerParams_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, attackerParams_);
      }
      if (defenderParams_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, defenderParams_);
      }
      return size;
    }
    /// <summary>
    /// Returns the same value for every instance, which stays consistent with Equals whatever the
    /// field contents.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Compares field by field; any other type, or null, is unequal.
    /// </summary>
    public override bool Equals(object obj) {
      StartCustomBattleRequest other = obj as StartCustomBattleRequest;
      if (other == null) {
        return false;
      }
      
      // When the two references are identical, the element walk is skipped. Otherwise the lists
      // must have the same length and pairwise-equal elements in the same order, so [a, b] and [b,
      // a] differ.
      if (attackers_ != other.attackers_) {
        if (attackers_.Count != other.attackers_.Count) {
          return false;
        }
        for (int ix = 0; ix < attackers_.Count; ix++) {
          if (!attackers_[ix].Equals(other.attackers_[ix])) {
            return false;
          }
        }
      }
      
      if (defenders_ != other.defenders_) {
        if (defenders_.Count != other.defenders_.Count) {
          return false;
        }
        for (int ix = 0; ix < defenders_.Count; ix++) {
          if (!defenders_[ix].Equals(other.defenders_[ix])) {
            return false;
          }
        }
      }
      
      // The has-flags must match. The values are compared only when both flags are set, so an
      // absent field never compares its stored default.
      if (hasAddSpells != other.hasAddSpells || (hasAddSpells && !addSpells_.Equals(other.addSpells_))) return false;
      if (hasAddDefenceObjects != other.hasAddDefenceObjects || (hasAddDefenceObjects && !addDefenceObjects_.Equals(other.addDefenceObjects_))) return false;
      if (hasBattleType != other.hasBattleType || (hasBattleType && !battleType_.Equals(other.battleType_))) return false;
      if (modifiers_ != other.modifiers_) {
        if (modifiers_.Count != other.modifiers_.Count) {
          return false;
        }
        for (int ix = 0; ix < modifiers_.Count; ix++) {
          // Modifiers are plain ints, compared by value.
          if (modifiers_[ix] != other.modifiers_[ix]) {
            return false;
          }
        }
      }
      
      if (hasRandomSeed != other.hasRandomSeed || (hasRandomSeed && !randomSeed_.Equals(other.randomSeed_))) return false;
      // Equal when both params are null, or when both are present and Equals agrees; null against
      // present is unequal in either order.
      if ((attackerParams_ == null && other.attackerParams_ != null) || (attackerParams_ != null && !attackerParams_.Equals(other.attackerParams_))) return false;
      if ((defenderParams_ == null && other.defenderParams_ != null) || (defenderParams_ != null && !defenderParams_.Equals(other.defenderParams_))) return false;
      return true;
    }
    
    /// <summary>
    /// Repeated fields use the list overload, while scalars and sub-messages pass their presence
    /// test so absent fields are printed as unset.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("attackers", attackers_, writer);
      PrintField("defenders", defenders_, writer);
      PrintField("addSpells", hasAddSpells, addSpells_, writer);
      PrintField("addDefenceObjects", hasAddDefenceObjects, addDefenceObjects_, writer);
      PrintField("battleType", hasBattleType, battleType_, writer);
      PrintField("modifiers", modifiers_, writer);
      PrintField("randomSeed", hasRandomSeed, randomSeed_, writer);
      PrintField("attackerParams", attackerParams_ != null, attackerParams_, writer);
      PrintField("defenderParams", defenderParams_ != null, defenderParams_, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// Message for one unit in a custom battle. It combines an optional mob level, an optional
      /// unit id, a name, equipment ids, abilities, stat values, an optional wave number and
      /// optional boss settings. Like the outer request, it is built from nullable arguments or
      /// parsed from tags. The name has no has-flag: it is written, sized, compared and printed on
      /// every instance.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public sealed class CustomBattleUnit : pb::GeneratedMessageLite<CustomBattleUnit> {
        private static readonly CustomBattleUnit defaultInstance;
        private readonly global::Sh.Settings.MobLevel mob_;
        private readonly bool hasUnitId;
        private readonly int unitId_;
        /// <summary>
        /// Has no has-flag, so null stands for "not set". It stays null when the input has no field
        /// 3.
        /// </summary>
        private readonly string unitName_;
        private readonly sco::ReadOnlyCollection<int> equipmentIds_;
        private readonly sco::ReadOnlyCollection<global::Sh.Settings.AbilityRef> abilities_;
        private readonly sco::ReadOnlyCollection<global::Sh.Settings.UnitStatValue> stats_;
        private readonly bool hasWaveNum;
        private readonly int waveNum_;
        private readonly global::Sh.Settings.BossBattleSettings bossSettings_;
        /// <summary>
        /// Null lists become cache collections, nullable ints set their has-flags only when
        /// non-null, and mob and boss settings are stored as given, so null leaves them absent.
        /// </summary>
        public CustomBattleUnit(global::Sh.Settings.MobLevel _mob, int? _unitId, string _unitName, scg::IList<int> _equipmentIds, scg::IList<global::Sh.Settings.AbilityRef> _abilities, scg::IList<global::Sh.Settings.UnitStatValue> _stats, int? _waveNum, global::Sh.Settings.BossBattleSettings _bossSettings) {
          mob_ = _mob;
          if (_unitId.HasValue) {
            unitId_ = _unitId.Value;
            hasUnitId = true;
          }
          unitName_ = _unitName;
          equipmentIds_ = _equipmentIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_equipmentIds);
          abilities_ = _abilities == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AbilityRef>() : new sco::ReadOnlyCollection<global::Sh.Settings.AbilityRef>(_abilities);
          stats_ = _stats == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>() : new sco::ReadOnlyCollection<global::Sh.Settings.UnitStatValue>(_stats);
          if (_waveNum.HasValue) {
            waveNum_ = _waveNum.Value;
            hasWaveNum = true;
          }
          bossSettings_ = _bossSettings;
        }
        /// <summary>
        /// Tag mapping: 10 = mob (field 1, length-delimited), 16 = unit id (2, varint), 26 = name
        /// (3), 32 or 34 = equipment ids (4, unpacked or packed), 42 = abilities (5), 50 = stats
        /// (6), 56 = wave (7) and 66 = boss settings (8).
        /// </summary>
        public CustomBattleUnit(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                mob_ = input.ReadMessage<global::Sh.Settings.MobLevel>(global::Sh.Settings.MobLevel.DefaultInstance, extensionRegistry);
                break;
              }
              case 16: {
                hasUnitId = input.ReadInt32(out unitId_);
                break;
              }
              case 26: {
                // The success result is not kept because the name has no flag; a read name
                // replaces any earlier one.
                input.ReadString(out unitName_);
                break;
              }
              case 32:
              case 34: {
                equipmentIds_ = input.ReadInt32Array(tag);
                break;
              }
              case 42: {
                abilities_ = input.ReadMessageArray<global::Sh.Settings.AbilityRef>(tag, global::Sh.Settings.AbilityRef.DefaultInstance, extensionRegistry);
                break;
              }
              case 50: {
                stats_ = input.ReadMessageArray<global::Sh.Settings.UnitStatValue>(tag, global::Sh.Settings.UnitStatValue.DefaultInstance, extensionRegistry);
                break;
              }
              case 56: {
                hasWaveNum = input.ReadInt32(out waveNum_);
                break;
              }
              case 66: {
                bossSettings_ = input.ReadMessage<global::Sh.Settings.BossBattleSettings>(global::Sh.Settings.BossBattleSettings.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          // Fills any repeated field the input never mentioned, so the Count-based getters below
          // can run.
          if (equipmentIds_ == null) {
            equipmentIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
          }
          if (abilities_ == null) {
            abilities_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AbilityRef>();
          }
          if (stats_ == null) {
            stats_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>();
          }
          input.CheckLastTagZero();
        }
        static CustomBattleUnit() {
          // Unit id and wave number are passed as 0 rather than null, so the default instance has
          // HasUnitId and HasWaveNum true, while mob, name, boss settings and all lists are unset
          // or empty.
          defaultInstance = new CustomBattleUnit(null, 0, null, null, null, null, 0, null);
          object.ReferenceEquals(BattleRequests.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new CustomBattleUnit(input, extensionRegistry);
        }
        
        public static CustomBattleUnit DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override CustomBattleUnit DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public bool HasMob {
          get { return mob_ != null; }
        }
        public global::Sh.Settings.MobLevel Mob {
          get { return mob_; }
        }
        
        public bool HasUnitId {
          get { return hasUnitId; }
        }
        public int UnitId {
          get { return unitId_; }
        }
        
        public string UnitName {
          get { return unitName_; }
        }
        
        public bool EquipmentIdsNullOrEmpty {
          get { return equipmentIds_.Count == 0; }
        }
        public sco::ReadOnlyCollection<int> EquipmentIdsList {
          get { return equipmentIds_; }
        }
        
        public bool AbilitiesNullOrEmpty {
          get { return abilities_.Count == 0; }
        }
        public sco::ReadOnlyCollection<global::Sh.Settings.AbilityRef> AbilitiesList {
          get { return abilities_; }
        }
        
        public bool StatsNullOrEmpty {
          get { return stats_.Count == 0; }
        }
        public sco::ReadOnlyCollection<global::Sh.Settings.UnitStatValue> StatsList {
          get { return stats_; }
        }
        
        public bool HasWaveNum {
          get { return hasWaveNum; }
        }
        public int WaveNum {
          get { return waveNum_; }
        }
        
        public bool HasBossSettings {
          get { return bossSettings_ != null; }
        }
        public global::Sh.Settings.BossBattleSettings BossSettings {
          get { return bossSettings_; }
        }
        
        /// <summary>
        /// Fields 1 to 8 are written in order. Only the name at field 3 is written with no presence
        /// test.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          if (mob_ != null) {
            output.WriteMessage(1, mob_);
          }
          if (hasUnitId) {
            output.WriteInt32(2, UnitId);
          }
          output.WriteString(3, UnitName);
          if (equipmentIds_ != null) {
            if (equipmentIds_.Count > 0) {
              output.WriteInt32Array(4, equipmentIds_);
            }
          }
          if (abilities_ != null) {
            if (abilities_.Count > 0) {
              output.WriteMessageArray(5, abilities_);
            }
          }
          if (stats_ != null) {
            if (stats_.Count > 0) {
              output.WriteMessageArray(6, stats_);
            }
          }
          if (hasWaveNum) {
            output.WriteInt32(7, WaveNum);
          }
          if (bossSettings_ != null) {
            output.WriteMessage(8, bossSettings_);
          }
        }
        
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          if (mob_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, mob_);
          }
          if (hasUnitId) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, UnitId);
          }
          // Counted unconditionally, matching WriteTo's unconditional WriteString for field 3.
          size += pb::CodedOutputStream.ComputeStringSize(3, UnitName);
          {
            // Same scheme as the outer modifiers: varint bytes per id, plus one tag byte each,
            // because field 4's tag (32) fits one byte. For ids [5, 1000], that is 1 + 2 + 2 = 5
            // bytes.
            int dataSize = 0;
            foreach (int element in EquipmentIdsList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * equipmentIds_.Count;
          }
          if (abilities_ != null) {
            foreach (global::Sh.Settings.AbilityRef element in AbilitiesList) {
              size += pb::CodedOutputStream.ComputeMessageSize(5, element);
            }
          }
          if (stats_ != null) {
            foreach (global::Sh.Settings.UnitStatValue element in StatsList) {
              size += pb::CodedOutputStream.ComputeMessageSize(6, element);
            }
          }
          if (hasWaveNum) {
            size += pb::CodedOutputStream.ComputeInt32Size(7, WaveNum);
          }
          if (bossSettings_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(8, bossSettings_);
          }
          return size;
        }
        public override int GetHashCode() {
          return 0;
        }
        
        public override bool Equals(object obj) {
          CustomBattleUnit other = obj as CustomBattleUnit;
          if (other == null) {
            return false;
          }
          
          if ((mob_ == null && other.mob_ != null) || (mob_ != null && !mob_.Equals(other.mob_))) return false;
          if (hasUnitId != other.hasUnitId || (hasUnitId && !unitId_.Equals(other.unitId_))) return false;
          // For string operands, != compares contents, so two null names are equal and a null name
          // differs from an empty one.
          if (unitName_ != other.unitName_) return false;
          if (equipmentIds_ != other.equipmentIds_) {
            if (equipmentIds_.Count != other.equipmentIds_.Count) {
              return false;
            }
            for (int ix = 0; ix < equipmentIds_.Count; ix++) {
              if (equipmentIds_[ix] != other.equipmentIds_[ix]) {
                return false;
              }
            }
          }
          
          // Abilities and stats are compared element by element with each element's Equals, in
          // list order.
          if (abilities_ != other.abilities_) {
            if (abilities_.Count != other.abilities_.Count) {
              return false;
            }
            for (int ix = 0; ix < abilities_.Count; ix++) {
              if (!abilities_[ix].Equals(other.abilities_[ix])) {
                return false;
              }
            }
          }
          
          if (stats_ != other.stats_) {
            if (stats_.Count != other.stats_.Count) {
              return false;
            }
            for (int ix = 0; ix < stats_.Count; ix++) {
              if (!stats_[ix].Equals(other.stats_[ix])) {
                return false;
              }
            }
          }
          
          if (hasWaveNum != other.hasWaveNum || (hasWaveNum && !waveNum_.Equals(other.waveNum_))) return false;
          // Boss settings follow the same null-or-Equals rule as mob.
          if ((bossSettings_ == null && other.bossSettings_ != null) || (bossSettings_ != null && !bossSettings_.Equals(other.bossSettings_))) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("mob", mob_ != null, mob_, writer);
          PrintField("unitId", hasUnitId, unitId_, writer);
          // Passes true as presence, so the name is always printed, even when null.
          PrintField("unitName", true, unitName_, writer);
          PrintField("equipmentIds", equipmentIds_, writer);
          PrintField("abilities", abilities_, writer);
          PrintField("stats", stats_, writer);
          PrintField("waveNum", hasWaveNum, waveNum_, writer);
          PrintField("bossSettings", bossSettings_ != null, bossSettings_, writer);
        }
      }
      
      /// <summary>
      /// Per-side options holding one optional boolean with a has-flag. The outer request keeps one
      /// instance for attackers and one for defenders. Its default instance is built with false, so
      /// HasAddLocationHero is true on that default.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public sealed class CustomBattleOpponentParams : pb::GeneratedMessageLite<CustomBattleOpponentParams> {
        private static readonly CustomBattleOpponentParams defaultInstance;
        private readonly bool hasAddLocationHero;
        private readonly bool addLocationHero_;
        public CustomBattleOpponentParams(bool? _addLocationHero) {
          if (_addLocationHero.HasValue) {
            addLocationHero_ = _addLocationHero.Value;
            hasAddLocationHero = true;
          }
        }
        public CustomBattleOpponentParams(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                // 8 = 1<<3 | 0, field 1 as a varint; the read result becomes the has-flag.
                hasAddLocationHero = input.ReadBool(out addLocationHero_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        static CustomBattleOpponentParams() {
          // False is a non-null bool?, so the default instance marks AddLocationHero as present
          // with value false.
          defaultInstance = new CustomBattleOpponentParams(false);
          object.ReferenceEquals(BattleRequests.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new CustomBattleOpponentParams(input, extensionRegistry);
        }
        
        public static CustomBattleOpponentParams DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override CustomBattleOpponentParams DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public bool HasAddLocationHero {
          get { return hasAddLocationHero; }
        }
        public bool AddLocationHero {
          get { return addLocationHero_; }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          if (hasAddLocationHero) {
            output.WriteBool(1, AddLocationHero);
          }
        }
        
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        
        /// <summary>
        /// Either 0 when the flag is unset, or 2 (one tag byte plus one bool byte) when it is set.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          if (hasAddLocationHero) {
            size += pb::CodedOutputStream.ComputeBoolSize(1, AddLocationHero);
          }
          return size;
        }
        public override int GetHashCode() {
          return 0;
        }
        
        public override bool Equals(object obj) {
          CustomBattleOpponentParams other = obj as CustomBattleOpponentParams;
          if (other == null) {
            return false;
          }
          
          // Equal when both lack the field, or when both have it with the same value.
          if (hasAddLocationHero != other.hasAddLocationHero || (hasAddLocationHero && !addLocationHero_.Equals(other.addLocationHero_))) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("addLocationHero", hasAddLocationHero, addLocationHero_, writer);
        }
      }
      
    }
    #endregion
    
  }
}
