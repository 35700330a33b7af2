/*
 * Holds the starting description of a battle as an immutable protocol-buffers lite message, with
 * two nested messages (Summon and BattleTourneySettings) built on the same pattern. An instance is
 * made in one of two ways: from plain values through the public constructor, or by reading a coded
 * stream tag by tag. Scalar fields record whether they are present in separate boolean flags.
 * Message fields count as present when they are non-null, and list fields are wrapped as read-only
 * collections. WriteTo and CalcSerializedSize visit the fields in the same order under the same
 * presence checks, so the computed size matches the bytes written. Attacker and
 * GetAttackerInfoForId combine the newer attackers list with the older single-attacker field.
 */
namespace Sh.ServerInteraction {
  
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BattleInitialState : Google.ProtocolBuffers.GeneratedMessageLite<BattleInitialState> {
    #region  Static variables 
    /// <summary>
    /// Built once in the static constructor. DefaultInstance and DefaultInstanceForType both return
    /// this one object.
    /// </summary>
    private static readonly BattleInitialState defaultInstance;

    static BattleInitialState()
    {
      // Passing non-null values for the nullable parameters sets their presence flags. So 0, 0,
      // true, 0 and false make the default instance report HasTravelPointId, HasRandomSeed,
      // HasSyncRequired, HasClanWarBattleSlots and HasUseNewChangeWaveVisualizer as true, and
      // WriteTo emits those fields for it.
      defaultInstance = new BattleInitialState(global::Sh.Settings.BattleType.UNKNOWN_BATTLE_TYPE, null, null, 0, null, null, 0, true, null, null, null, 0, null, null, false, null);
      // Force the referenced type to be loaded
      global::System.Object static_dummy_variable = Battle.Descriptor;
    }
    #endregion 

    /// <summary>
    /// Wire field 1. WriteTo and CalcSerializedSize include it without any presence check, so it is
    /// written even when it holds the enum's default value.
    /// </summary>
    private readonly global::Sh.Settings.BattleType battleType_;
    /// <summary>
    /// Wire field 2. The Attacker property reads it only when attackers_ has no elements.
    /// </summary>
    private readonly global::Sh.ServerInteraction.OpponentInfo attackerDEPRECATED_;
    private readonly global::Sh.ServerInteraction.OpponentInfo defender_;
    /// <summary>
    /// Scalar fields cannot tell absent from zero or false by value alone, so each one has a
    /// has-flag next to it. Equals, WriteTo, CalcSerializedSize and PrintTo all look at the flag
    /// before the value.
    /// </summary>
    private readonly bool hasTravelPointId;
    private readonly int travelPointId_;
    /// <summary>
    /// Repeated fields 5, 6, 13 and 18. The Count checks in WriteTo and the NullOrEmpty properties
    /// read these collections directly, so they must hold a collection rather than null.
    /// </summary>
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.BattleObject> objects_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.BattleInitialState.Types.Summon> summons_;
    private readonly bool hasRandomSeed;
    private readonly int randomSeed_;
    private readonly bool hasSyncRequired;
    /// <summary>
    /// Wire field 9, with no presence flag. It is null when the stream did not carry field 9 or
    /// when the caller passed null.
    /// </summary>
    private readonly string backgroundId_;
    /// <summary>
    /// Message-typed fields such as this one, customizeItems_ and bossBattle_ use null to mean
    /// absent, and their Has properties test for null.
    /// </summary>
    private readonly global::Sh.ServerInteraction.BattleInitialState.Types.BattleTourneySettings tourneySettings_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.BattleModifier> modifiers_;
    private readonly bool hasClanWarBattleSlots;
    private readonly int clanWarBattleSlots_;
    private readonly global::Sh.ServerInteraction.CurrentCustomizeItems customizeItems_;
    private readonly global::Sh.ServerInteraction.BossBattle bossBattle_;
    private readonly bool hasUseNewChangeWaveVisualizer;
    private readonly bool useNewChangeWaveVisualizer_;
    /// <summary>
    /// Wire field 18, the list that Attacker and GetAttackerInfoForId search first.
    /// </summary>
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.OpponentInfo> attackers_;
    /// <summary>
    /// The initializer runs before any constructor body. If field 8 is missing from the stream, or
    /// the caller passes null for _syncRequired, SyncRequired reads true while HasSyncRequired
    /// stays false.
    /// </summary>
    private readonly bool syncRequired_ = true;

    /// <summary>
    /// Sets only the four list fields, each to the collection that ReadOnlyCollectionsCache.Get
    /// returns. Every scalar stays zero or false, and every message field stays null.
    /// </summary>
    private BattleInitialState() {
      objects_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleObject>();
      summons_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleInitialState.Types.Summon>();
      modifiers_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.BattleModifier>();
      attackers_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.OpponentInfo>();
    }
    
    /// <summary>
    /// The parameter order does not follow the wire numbers: _defender (field 3) comes before
    /// _attackerDEPRECATED (field 2). Callers must pass them in this order. Nullable scalars map to
    /// the presence flags: null leaves the flag false.
    /// </summary>
    public BattleInitialState(global::Sh.Settings.BattleType _battleType, global::Sh.ServerInteraction.OpponentInfo _defender, global::Sh.ServerInteraction.OpponentInfo _attackerDEPRECATED, int? _travelPointId, global::System.Collections.Generic.IList<global::Sh.ServerInteraction.BattleObject> _objects, global::System.Collections.Generic.IList<global::Sh.ServerInteraction.BattleInitialState.Types.Summon> _summons, int? _randomSeed, bool? _syncRequired, string _backgroundId, global::Sh.ServerInteraction.BattleInitialState.Types.BattleTourneySettings _tourneySettings, global::System.Collections.Generic.IList<global::Sh.Settings.BattleModifier> _modifiers, int? _clanWarBattleSlots, global::Sh.ServerInteraction.CurrentCustomizeItems _customizeItems, global::Sh.ServerInteraction.BossBattle _bossBattle, bool? _useNewChangeWaveVisualizer, global::System.Collections.Generic.IList<global::Sh.ServerInteraction.OpponentInfo> _attackers) {
      this.battleType_ = _battleType;
      this.attackerDEPRECATED_ = _attackerDEPRECATED;
      this.defender_ = _defender;
      if (_travelPointId != null) {
        this.travelPointId_ = _travelPointId.Value;
        this.hasTravelPointId = true;
      }
      // A ReadOnlyCollection wraps the given list without copying it. Any change the caller later
      // makes to _objects shows through ObjectsList and alters what WriteTo and Equals see. A null
      // list gets the cached collection instead.
      this.objects_ = _objects == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleObject>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.BattleObject>(_objects);
      this.summons_ = _summons == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleInitialState.Types.Summon>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.BattleInitialState.Types.Summon>(_summons);
      if (_randomSeed != null) {
        this.randomSeed_ = _randomSeed.Value;
        this.hasRandomSeed = true;
      }
      // A null argument skips this block, so syncRequired_ keeps its initializer value of true.
      if (_syncRequired != null) {
        this.syncRequired_ = _syncRequired.Value;
        this.hasSyncRequired = true;
      }
      this.backgroundId_ = _backgroundId;
      this.tourneySettings_ = _tourneySettings;
      this.modifiers_ = _modifiers == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.BattleModifier>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.BattleModifier>(_modifiers);
      if (_clanWarBattleSlots != null) {
        this.clanWarBattleSlots_ = _clanWarBattleSlots.Value;
        this.hasClanWarBattleSlots = true;
      }
      this.customizeItems_ = _customizeItems;
      this.bossBattle_ = _bossBattle;
      if (_useNewChangeWaveVisualizer != null) {
        this.useNewChangeWaveVisualizer_ = _useNewChangeWaveVisualizer.Value;
        this.hasUseNewChangeWaveVisualizer = true;
      }
      this.attackers_ = _attackers == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.OpponentInfo>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.OpponentInfo>(_attackers);
    }

    /// <summary>
    /// Each tag is the field number shifted left by three bits, combined with the wire type. For
    /// example, 8 = (1 &lt;&lt; 3) | 0 is field 1 as a varint, and 26 = (3 &lt;&lt; 3) | 2 is field
    /// 3 as a length-delimited message. The loop runs until ReadTag returns false.
    /// </summary>
    public BattleInitialState(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch (tag) {
          // A tag of zero names no field, so the parse fails with an exception rather than
          // looping.
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes this message when it was read as a group. The constructor
            // returns at once, right after the same final check used at the bottom.
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any tag this switch does not list goes to ParseUnknownField instead of failing the
            // parse. This covers field numbers 10 and 11, which this message does not name.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // If field 1 never appears, battleType_ keeps the zero value of the enum.
            input.ReadEnum(ref battleType_);
            break;
          }
          // 18 = (2 << 3) | 2, so this is field 2 as a length-delimited message.
          // OpponentInfo.DefaultInstance is the prototype used to build the parsed value.
          case 18: {
            attackerDEPRECATED_ = input.ReadMessage(global::Sh.ServerInteraction.OpponentInfo.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            defender_ = input.ReadMessage(global::Sh.ServerInteraction.OpponentInfo.DefaultInstance, extensionRegistry);
            break;
          }
          case 32: {
            // The presence flag is taken from ReadInt32's return value, so it is set only by the
            // read itself.
            hasTravelPointId = input.ReadInt32(out travelPointId_);
            break;
          }
          case 42: {
            // 42 = (5 << 3) | 2. The tag is passed along so the reader can match repeated
            // occurrences of field 5.
            objects_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.BattleObject.DefaultInstance, extensionRegistry);
            break;
          }
          case 50: {
            summons_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.BattleInitialState.Types.Summon.DefaultInstance, extensionRegistry);
            break;
          }
          case 56: {
            hasRandomSeed = input.ReadInt32(out randomSeed_);
            break;
          }
          // 64 = (8 << 3) | 0, a varint-encoded bool.
          case 64: {
            hasSyncRequired = input.ReadBool(out syncRequired_);
            break;
          }
          case 74: {
            // The return value is not kept, so there is no flag for this field. backgroundId_
            // stays null if field 9 is absent.
            input.ReadString(out backgroundId_);
            break;
          }
          // 98 = (12 << 3) | 2.
          case 98: {
            tourneySettings_ = input.ReadMessage(global::Sh.ServerInteraction.BattleInitialState.Types.BattleTourneySettings.DefaultInstance, extensionRegistry);
            break;
          }
          case 106: {
            modifiers_ = input.ReadMessageArray(tag, global::Sh.Settings.BattleModifier.DefaultInstance, extensionRegistry);
            break;
          }
          case 112: {
            hasClanWarBattleSlots = input.ReadInt32(out clanWarBattleSlots_);
            break;
          }
          case 122: {
            customizeItems_ = input.ReadMessage(global::Sh.ServerInteraction.CurrentCustomizeItems.DefaultInstance, extensionRegistry);
            break;
          }
          // 130 = (16 << 3) | 2. Any tag above 127 takes two bytes as a varint, which is why field
          // numbers 16 and up cost one extra byte per field.
          case 130: {
            bossBattle_ = input.ReadMessage(global::Sh.ServerInteraction.BossBattle.DefaultInstance, extensionRegistry);
            break;
          }
          case 136: {
            hasUseNewChangeWaveVisualizer = input.ReadBool(out useNewChangeWaveVisualizer_);
            break;
          }
          // 146 = (18 << 3) | 2, the repeated attackers list.
          case 146: {
            attackers_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.OpponentInfo.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // This constructor does not run the private parameterless one. Any list field whose tag
      // never appeared is therefore still null here, and gets the cached collection so later Count
      // reads work.
      if (objects_ == null) {
        objects_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleObject>();
      }
      if (summons_ == null) {
        summons_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleInitialState.Types.Summon>();
      }
      if (modifiers_ == null) {
        modifiers_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.BattleModifier>();
      }
      if (attackers_ == null) {
        attackers_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.OpponentInfo>();
      }

      // Runs after ReadTag reports no more tags, as the final check on how the stream ended.
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Lets code that holds only an instance, such as DefaultInstance, parse a new message of this
    /// type from a stream.
    /// </summary>
    public override global::Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new BattleInitialState(input, extensionRegistry);
    }

    public static BattleInitialState DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BattleInitialState DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public global::Sh.Settings.BattleType BattleType {
      get { return battleType_; }
    }

    /// <summary>
    /// Presence is derived from null. A message parsed without field 2 and one built with a null
    /// argument both report false.
    /// </summary>
    public bool HasAttackerDEPRECATED {
      get { return attackerDEPRECATED_ != null; }
    }

    public global::Sh.ServerInteraction.OpponentInfo AttackerDEPRECATED {
      get { return attackerDEPRECATED_; }
    }

    public global::Sh.ServerInteraction.OpponentInfo Defender {
      get { return defender_; }
    }

    /// <summary>
    /// Check this flag before trusting TravelPointId. A value of 0 with the flag false means the
    /// field was absent, not that it was set to 0.
    /// </summary>
    public bool HasTravelPointId {
      get { return hasTravelPointId; }
    }

    public int TravelPointId {
      get { return travelPointId_; }
    }

    /// <summary>
    /// Tests only Count. It gives true for an empty list, and relies on objects_ not being null.
    /// </summary>
    public bool ObjectsNullOrEmpty {
      get { return (objects_.Count == 0); }
    }

    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.BattleObject> ObjectsList {
      get { return objects_; }
    }

    public bool SummonsNullOrEmpty {
      get { return (summons_.Count == 0); }
    }

    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.BattleInitialState.Types.Summon> SummonsList {
      get { return summons_; }
    }

    public bool HasRandomSeed {
      get { return hasRandomSeed; }
    }

    public int RandomSeed {
      get { return randomSeed_; }
    }

    public bool HasSyncRequired {
      get { return hasSyncRequired; }
    }

    /// <summary>
    /// Returns true when the field is absent, because of the field initializer. Use HasSyncRequired
    /// to tell an explicit true from a missing value.
    /// </summary>
    public bool SyncRequired {
      get { return syncRequired_; }
    }

    /// <summary>
    /// May be null, because no presence flag guards this field.
    /// </summary>
    public string BackgroundId {
      get { return backgroundId_; }
    }

    public bool HasTourneySettings {
      get { return tourneySettings_ != null; }
    }

    public global::Sh.ServerInteraction.BattleInitialState.Types.BattleTourneySettings TourneySettings {
      get { return tourneySettings_; }
    }

    public bool ModifiersNullOrEmpty {
      get { return (modifiers_.Count == 0); }
    }

    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.BattleModifier> ModifiersList {
      get { return modifiers_; }
    }

    public bool HasClanWarBattleSlots {
      get { return hasClanWarBattleSlots; }
    }

    public int ClanWarBattleSlots {
      get { return clanWarBattleSlots_; }
    }

    public bool HasCustomizeItems {
      get { return customizeItems_ != null; }
    }

    public global::Sh.ServerInteraction.CurrentCustomizeItems CustomizeItems {
      get { return customizeItems_; }
    }

    public bool HasBossBattle {
      get { return bossBattle_ != null; }
    }

    public global::Sh.ServerInteraction.BossBattle BossBattle {
      get { return bossBattle_; }
    }

    public bool HasUseNewChangeWaveVisualizer {
      get { return hasUseNewChangeWaveVisualizer; }
    }

    public bool UseNewChangeWaveVisualizer {
      get { return useNewChangeWaveVisualizer_; }
    }

    public bool AttackersNullOrEmpty {
      get { return (attackers_.Count == 0); }
    }

    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.OpponentInfo> AttackersList {
      get { return attackers_; }
    }

    /// <summary>
    /// The first of the attackers, or the single attacker of older data.
    /// </summary>
    public global::Sh.ServerInteraction.OpponentInfo Attacker {
      // For example, with attackers [A (Id 5), B (Id 7)] this returns A, whatever the legacy field
      // holds. With an empty list it returns attackerDEPRECATED_, and with both absent it returns
      // null.
      get { return attackers_.Count > 0 ? attackers_[0] : attackerDEPRECATED_; }
    }

    /// <summary>
    /// The attacker with the given player id; the first attacker when none has it.
    /// </summary>
    public global::Sh.ServerInteraction.OpponentInfo GetAttackerInfoForId(int id) {
      // Searches in list order, and the first match wins when ids repeat. For example, with [A (Id
      // 5), B (Id 7)]: id 7 gives B, and id 9 falls through to Attacker and gives A. With an empty
      // list the legacy attacker comes back without its Id being compared.
      foreach (global::Sh.ServerInteraction.OpponentInfo attacker in attackers_) {
        if (attacker.Id == id) return attacker;
      }
      return Attacker;
    }
    
    /// <summary>
    /// Fields are written in ascending field-number order, 1 through 18. Each condition here must
    /// stay the same as in CalcSerializedSize so the reported size matches the bytes written.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      // The enum goes out both as its int value and as the enum itself, and is written whether or
      // not it holds the default.
      output.WriteEnum(1, (int)battleType_, battleType_);
      if (attackerDEPRECATED_ != null) {
        output.WriteMessage(2, attackerDEPRECATED_);
      }
      if (defender_ != null) {
        output.WriteMessage(3, defender_);
      }
      if (hasTravelPointId) {
        output.WriteInt32(4, travelPointId_);
      }
      if (objects_.Count > 0) {
        output.WriteMessageArray(5, objects_);
      }
      if (summons_.Count > 0) {
        output.WriteMessageArray(6, summons_);
      }
      if (hasRandomSeed) {
        output.WriteInt32(7, randomSeed_);
      }
      if (hasSyncRequired) {
        output.WriteBool(8, syncRequired_);
      }
      // Unlike the other optional fields, this call has no presence or null check around it.
      output.WriteString(9, backgroundId_);
      if (tourneySettings_ != null) {
        output.WriteMessage(12, tourneySettings_);
      }
      if (modifiers_.Count > 0) {
        output.WriteMessageArray(13, modifiers_);
      }
      if (hasClanWarBattleSlots) {
        output.WriteInt32(14, clanWarBattleSlots_);
      }
      if (customizeItems_ != null) {
        output.WriteMessage(15, customizeItems_);
      }
      if (bossBattle_ != null) {
        output.WriteMessage(16, bossBattle_);
      }
      if (hasUseNewChangeWaveVisualizer) {
        output.WriteBool(17, useNewChangeWaveVisualizer_);
      }

      // An empty list writes nothing. A parser then sees no field 18, and Attacker falls back to
      // the legacy field.
      if (attackers_.Count > 0) {
        output.WriteMessageArray(18, attackers_);
      }
    }
    /// <summary>
    /// Recomputed on every read, by walking the whole message, including each nested message.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Adds tag-plus-payload sizes under the same conditions WriteTo uses. An empty list adds
    /// nothing because its loop runs zero times, which matches the Count &gt; 0 checks in WriteTo.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(1, (int) BattleType);
      if (attackerDEPRECATED_ != null) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(2, attackerDEPRECATED_);
      }
      if (defender_ != null) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(3, defender_);
      }
      if (hasTravelPointId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, travelPointId_);
      }
      // Each element is sized on its own, with its own field-5 tag, length prefix and body, so the
      // total grows with each object in the list.
      foreach (global::Sh.ServerInteraction.BattleObject element in ObjectsList) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(5, element);
      }
      foreach (global::Sh.ServerInteraction.BattleInitialState.Types.Summon element in SummonsList) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(6, element);
      }
      if (hasRandomSeed) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(7, randomSeed_);
      }
      if (hasSyncRequired) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeBoolSize(8, syncRequired_);
      }
      // Reads the same backingId_ value through the BackgroundId property, sized without a
      // condition to match the unconditional write.
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(9, BackgroundId);
      if (tourneySettings_ != null) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(12, tourneySettings_);
      }
      foreach (global::Sh.Settings.BattleModifier element in ModifiersList) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(13, element);
      }
      if (hasClanWarBattleSlots) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(14, clanWarBattleSlots_);
      }
      if (customizeItems_ != null) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(15, customizeItems_);
      }
      if (bossBattle_ != null) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(16, bossBattle_);
      }
      if (hasUseNewChangeWaveVisualizer) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeBoolSize(17, useNewChangeWaveVisualizer_);
      }

      foreach (global::Sh.ServerInteraction.OpponentInfo element in AttackersList) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(18, element);
      }

      return size;
    }
    
    /// <summary>
    /// Every instance hashes to 0, so in hash-based collections the result of any lookup rests
    /// entirely on Equals.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Compares field by field in wire order and stops at the first difference. Scalar values are
    /// compared only when their presence flag is set, and lists are compared element by element, in
    /// order.
    /// </summary>
    public override bool Equals(object obj) {
      BattleInitialState other = obj as BattleInitialState;
      if (other == null) return false;
      if (battleType_ != other.battleType_) return false;
      if (attackerDEPRECATED_ == null ? other.attackerDEPRECATED_ != null : !attackerDEPRECATED_.Equals(other.attackerDEPRECATED_)) return false;
      if (defender_ == null ? other.defender_ != null : !defender_.Equals(other.defender_)) return false;
      // For example, two messages both lacking travelPointId are equal even if their stored values
      // differ (0 and 3). One with the flag set and one without are unequal even when both values
      // are 0.
      if (hasTravelPointId != other.hasTravelPointId || (hasTravelPointId && !travelPointId_.Equals(other.travelPointId_))) return false;
      // Lists with the same elements in a different order are unequal, because index ix is
      // compared with index ix.
      if(objects_.Count != other.objects_.Count) return false;
      for (int ix = 0; ix < objects_.Count; ix++)
        if(!objects_[ix].Equals(other.objects_[ix])) return false;
      if(summons_.Count != other.summons_.Count) return false;
      for (int ix = 0; ix < summons_.Count; ix++)
        if(!summons_[ix].Equals(other.summons_[ix])) return false;
      if (hasRandomSeed != other.hasRandomSeed || (hasRandomSeed && !randomSeed_.Equals(other.randomSeed_))) return false;
      if (hasSyncRequired != other.hasSyncRequired || (hasSyncRequired && !syncRequired_.Equals(other.syncRequired_))) return false;
      // The C# string operator compares by value, and two null background ids count as equal.
      if (backgroundId_ != other.backgroundId_) return false;
      if (tourneySettings_ == null ? other.tourneySettings_ != null : !tourneySettings_.Equals(other.tourneySettings_)) return false;
      if(modifiers_.Count != other.modifiers_.Count) return false;
      for (int ix = 0; ix < modifiers_.Count; ix++)
        if(!modifiers_[ix].Equals(other.modifiers_[ix])) return false;
      if (hasClanWarBattleSlots != other.hasClanWarBattleSlots || (hasClanWarBattleSlots && !clanWarBattleSlots_.Equals(other.clanWarBattleSlots_))) return false;
      if (customizeItems_ == null ? other.customizeItems_ != null : !customizeItems_.Equals(other.customizeItems_)) return false;
      if (bossBattle_ == null ? other.bossBattle_ != null : !bossBattle_.Equals(other.bossBattle_)) return false;
      if (hasUseNewChangeWaveVisualizer != other.hasUseNewChangeWaveVisualizer || (hasUseNewChangeWaveVisualizer && !useNewChangeWaveVisualizer_.Equals(other.useNewChangeWaveVisualizer_))) return false;
      if(attackers_.Count != other.attackers_.Count) return false;
      for (int ix = 0; ix < attackers_.Count; ix++)
        if(!attackers_[ix].Equals(other.attackers_[ix])) return false;
      return true;
    }
    
    /// <summary>
    /// Follows the same field order as WriteTo. The flag passed to PrintField mirrors each field's
    /// presence test, except for defender_ and backgroundId_.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("battleType", true, battleType_, writer);
      // The printed label, attacker_DEPRECATED, differs from the property name AttackerDEPRECATED.
      PrintField("attacker_DEPRECATED", attackerDEPRECATED_ != null, attackerDEPRECATED_, writer);
      // The flag is true even when defender_ is null, so PrintField is always asked to print this
      // field.
      PrintField("defender", true, defender_, writer);
      PrintField("travelPointId", hasTravelPointId, travelPointId_, writer);
      PrintField("objects", objects_, writer);
      PrintField("summons", summons_, writer);
      PrintField("randomSeed", hasRandomSeed, randomSeed_, writer);
      PrintField("syncRequired", hasSyncRequired, syncRequired_, writer);
      PrintField("backgroundId", true, backgroundId_, writer);
      PrintField("tourneySettings", tourneySettings_ != null, tourneySettings_, writer);
      PrintField("modifiers", modifiers_, writer);
      PrintField("clanWarBattleSlots", hasClanWarBattleSlots, clanWarBattleSlots_, writer);
      PrintField("customizeItems", customizeItems_ != null, customizeItems_, writer);
      PrintField("bossBattle", bossBattle_ != null, bossBattle_, writer);
      PrintField("useNewChangeWaveVisualizer", hasUseNewChangeWaveVisualizer, useNewChangeWaveVisualizer_, writer);
      PrintField("attackers", attackers_, writer);
    }
    #region Nested types
    /// <summary>
    /// Only a container that groups the nested message classes under BattleInitialState.Types. It
    /// has no state of its own.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// One summoned battle object, with the ids of its summoner and of the summoning ability. It
      /// is carried as repeated field 6 of the outer message.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Summon : Google.ProtocolBuffers.GeneratedMessageLite<Summon> {
        #region  Static variables 
        private static readonly Summon defaultInstance;
        
        static Summon()
        {
          // Both ids start at 0 and the object is null, so HasObject is false on the default
          // instance.
          defaultInstance = new Summon(0, 0, null);
          // Force the referenced type to be loaded
          global::System.Object static_dummy_variable = Battle.Descriptor;
        }
        #endregion 

        private readonly int summonerId_;
        private readonly int summonerAbilityId_;
        private readonly global::Sh.ServerInteraction.BattleObject object_;
                      
        /// <summary>
        /// Leaves both ids at 0 and object_ null.
        /// </summary>
        private Summon() {
        }
        
        public Summon(int _summonerId, int _summonerAbilityId, global::Sh.ServerInteraction.BattleObject _object) {
          this.summonerId_ = _summonerId;
          this.summonerAbilityId_ = _summonerAbilityId;
          this.object_ = _object;
        }

        /// <summary>
        /// Reads tag 8 (field 1, varint), tag 16 (field 2, varint) and tag 26 (field 3,
        /// length-delimited), following the same loop and error rules as the outer message.
        /// </summary>
        public Summon(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
          switch (tag) {
              case 0: {
                throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 8: {
                // Neither id has a presence flag. A missing field leaves the id at 0, the same as
                // an explicit 0.
                input.ReadInt32(out summonerId_);
                break;
              }
              case 16: {
                input.ReadInt32(out summonerAbilityId_);
                break;
              }
              case 26: {
                object_ = input.ReadMessage(global::Sh.ServerInteraction.BattleObject.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }

          input.CheckLastTagZero();
        }

        public override global::Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          return new Summon(input, extensionRegistry);
        }

        public static Summon DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override Summon DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public int SummonerId {
          get { return summonerId_; }
        }

        public int SummonerAbilityId {
          get { return summonerAbilityId_; }
        }

        public global::Sh.ServerInteraction.BattleObject Object {
          get { return object_; }
        }
        public bool HasObject {
          get { return object_ != null; }
        }
        
        /// <summary>
        /// Both ids are written every time, zeros included. The object is written only when
        /// non-null, matching the checks in CalcSerializedSize.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, summonerId_);
          output.WriteInt32(2, summonerAbilityId_);
          if (object_ != null) {
            output.WriteMessage(3, object_);
          }
        }
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, summonerId_);
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, summonerAbilityId_);
          if (object_ != null) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(3, object_);
          }
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        /// <summary>
        /// Ids are compared directly, with no presence flags. The nested object is compared by its
        /// own Equals, and two nulls count as equal.
        /// </summary>
        public override bool Equals(object obj) {
          Summon other = obj as Summon;
          if (other == null) return false;
          if (summonerId_ != other.summonerId_) return false;
          if (summonerAbilityId_ != other.summonerAbilityId_) return false;
          if (object_ == null ? other.object_ != null : !object_.Equals(other.object_)) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("summonerId", true, summonerId_, writer);
          PrintField("summonerAbilityId", true, summonerAbilityId_, writer);
          // Passes true even when object_ is null, unlike the HasObject test.
          PrintField("object", true, object_, writer);
        }
      }
      
      /// <summary>
      /// Optional field 12 of the outer message. It holds a score range and two integer timing
      /// values, and both integers are written whether or not they are zero.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class BattleTourneySettings : Google.ProtocolBuffers.GeneratedMessageLite<BattleTourneySettings> {
        #region  Static variables 
        private static readonly BattleTourneySettings defaultInstance;

        static BattleTourneySettings()
        {
          // The default instance has no score range (null) and both integers at 0.
          defaultInstance = new BattleTourneySettings(null, 0, 0);
          // Force the referenced type to be loaded
          global::System.Object static_dummy_variable = Battle.Descriptor;
        }
        #endregion 

        private readonly global::Sh.Settings.IntRange scores_;
        private readonly int descentDelay_;
        private readonly int descentPeriod_;
                      
        private BattleTourneySettings() {
        }
        
        public BattleTourneySettings(global::Sh.Settings.IntRange _scores, int _descentDelay, int _descentPeriod) {
          this.scores_ = _scores;
          this.descentDelay_ = _descentDelay;
          this.descentPeriod_ = _descentPeriod;
        }

        /// <summary>
        /// Tag 10 = (1 &lt;&lt; 3) | 2 is the score range message. Tags 16 and 24 are fields 2 and
        /// 3 as varints.
        /// </summary>
        public BattleTourneySettings(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
          switch (tag) {
              case 0: {
                throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 10: {
                scores_ = input.ReadMessage(global::Sh.Settings.IntRange.DefaultInstance, extensionRegistry);
                break;
              }
              case 16: {
                input.ReadInt32(out descentDelay_);
                break;
              }
              case 24: {
                input.ReadInt32(out descentPeriod_);
                break;
              }
            }
          }

          input.CheckLastTagZero();
        }

        public override global::Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          return new BattleTourneySettings(input, extensionRegistry);
        }

        public static BattleTourneySettings DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override BattleTourneySettings DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public global::Sh.Settings.IntRange Scores {
          get { return scores_; }
        }

        public int DescentDelay {
          get { return descentDelay_; }
        }

        public int DescentPeriod {
          get { return descentPeriod_; }
        }
        
        /// <summary>
        /// scores_ is emitted only when non-null. descentDelay_ and descentPeriod_ are written
        /// every time, matching the size calculation below.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
          CalcSerializedSize();
          if (scores_ != null) {
            output.WriteMessage(1, scores_);
          }
          output.WriteInt32(2, descentDelay_);
          output.WriteInt32(3, descentPeriod_);
        }
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          if (scores_ != null) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(1, scores_);
          }
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, descentDelay_);
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, descentPeriod_);
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        /// <summary>
        /// A null score range equals only another null range. The two integers must match exactly.
        /// </summary>
        public override bool Equals(object obj) {
          BattleTourneySettings other = obj as BattleTourneySettings;
          if (other == null) return false;
          if (scores_ == null ? other.scores_ != null : !scores_.Equals(other.scores_)) return false;
          if (descentDelay_ != other.descentDelay_) return false;
          if (descentPeriod_ != other.descentPeriod_) return false;
          return true;
        }
        
        /// <summary>
        /// Prints all three fields with a true flag, including a null scores_.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("scores", true, scores_, writer);
          PrintField("descentDelay", true, descentDelay_, writer);
          PrintField("descentPeriod", true, descentPeriod_, writer);
        }
      }
      
    }
    #endregion
    
  }
  #endregion
}
