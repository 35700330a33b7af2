/*
 * Defines four immutable protocol-buffer-lite messages that describe a tournament. TourneyInfo
 * carries a version plus lists of TourneyParticipant and TourneyPhase, and each TourneyPhase
 * carries a list of TourneyBattle records. Each class can be built directly from field values or
 * parsed from an ICodedInputStream, whose constructor loops over wire tags and assigns the
 * readonly fields in place. WriteTo emits the same field numbers back out, and CalcSerializedSize
 * mirrors it so that SerializedSize matches the bytes written. Each static constructor touches
 * Tourney.Descriptor so that type is initialised before any of these messages is used.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;

namespace Sh.ServerInteraction {
  /// <summary>
  /// One competitor's entry: a character, score and place as plain ints, and three optional
  /// sub-messages whose presence is signalled only by being non-null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneyParticipant : pb::GeneratedMessageLite<TourneyParticipant> {
    /// <summary>
    /// Shared empty instance with every reference field null, so each Has property is false and
    /// only fields 3 and 4 (both 0) are serialized.
    /// </summary>
    private static readonly TourneyParticipant defaultInstance = new TourneyParticipant(null, 0, 0, null, null, null);

    private readonly CharacterWithClanInfo character_;
    private readonly int score_;
    private readonly int place_;
    private readonly global::Sh.Settings.IntRange scoreForVictory_;
    private readonly CopiedLocationChanges copiedLocationChanges_;
    private readonly Squad squad_;
    private TourneyParticipant() {
    }

    /// <summary>
    /// Stores the arguments as given; a null message argument means the field is absent, so WriteTo
    /// skips it and Equals compares it as null.
    /// </summary>
    public TourneyParticipant(CharacterWithClanInfo _character, int _score, int _place, global::Sh.Settings.IntRange _scoreForVictory, CopiedLocationChanges _copiedLocationChanges, Squad _squad) {
      character_ = _character;
      score_ = _score;
      place_ = _place;
      scoreForVictory_ = _scoreForVictory;
      copiedLocationChanges_ = _copiedLocationChanges;
      squad_ = _squad;
    }

    /// <summary>
    /// Reads fields until ReadTag reports the end of input. Each tag packs field number and wire
    /// type as (number &lt;&lt; 3) | type, so 10 is field 1 length-delimited, 24 is field 3 varint
    /// and 58 is field 7 length-delimited. A repeated occurrence of a field overwrites the earlier
    /// value rather than merging with it.
    /// </summary>
    public TourneyParticipant(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // A zero tag is never valid in the wire format, so parsing aborts with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message early when it is embedded as a group; any other
            // unrecognised tag, such as field 2 or a known field sent with a different wire type,
            // goes to ParseUnknownField instead of stopping the loop.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // Sub-messages are parsed using the target type's DefaultInstance as prototype, and
            // the result replaces any earlier value.
            character_ = input.ReadMessage<CharacterWithClanInfo>(global::Sh.ServerInteraction.CharacterWithClanInfo.DefaultInstance, extensionRegistry);
            break;
          }
          case 24: {
            input.ReadInt32(out score_);
            break;
          }
          case 32: {
            input.ReadInt32(out place_);
            break;
          }
          case 42: {
            scoreForVictory_ = input.ReadMessage<global::Sh.Settings.IntRange>(global::Sh.Settings.IntRange.DefaultInstance, extensionRegistry);
            break;
          }
          case 50: {
            copiedLocationChanges_ = input.ReadMessage<CopiedLocationChanges>(global::Sh.ServerInteraction.CopiedLocationChanges.DefaultInstance, extensionRegistry);
            break;
          }
          case 58: {
            squad_ = input.ReadMessage<Squad>(global::Sh.ServerInteraction.Squad.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Reads Tourney.Descriptor only for its side effect: touching it forces Tourney's type
    /// initialiser to run first; the comparison result is discarded.
    /// </summary>
    static TourneyParticipant() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Tourney.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TourneyParticipant(input, extensionRegistry);
    }
    public static TourneyParticipant DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TourneyParticipant DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public CharacterWithClanInfo Character {
      get { return character_; }
    }
    
    public int Score {
      get { return score_; }
    }
    
    public int Place {
      get { return place_; }
    }
    
    /// <summary>
    /// Presence is just a null test, so there is no separate has-flag to keep in sync with the
    /// value.
    /// </summary>
    public bool HasScoreForVictory {
      get { return scoreForVictory_ != null; }
    }
    public global::Sh.Settings.IntRange ScoreForVictory {
      get { return scoreForVictory_; }
    }
    
    public bool HasCopiedLocationChanges {
      get { return copiedLocationChanges_ != null; }
    }
    public CopiedLocationChanges CopiedLocationChanges {
      get { return copiedLocationChanges_; }
    }
    
    public bool HasSquad {
      get { return squad_ != null; }
    }
    public Squad Squad {
      get { return squad_; }
    }
    
    /// <summary>
    /// Fields go out in ascending number order; score and place are written even when 0, null
    /// sub-messages are omitted, and field 2 is never produced.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (character_ != null) {
        output.WriteMessage(1, character_);
      }
      output.WriteInt32(3, score_);
      output.WriteInt32(4, place_);
      if (scoreForVictory_ != null) {
        output.WriteMessage(5, scoreForVictory_);
      }
      if (copiedLocationChanges_ != null) {
        output.WriteMessage(6, copiedLocationChanges_);
      }
      if (squad_ != null) {
        output.WriteMessage(7, squad_);
      }
    }
    
    /// <summary>
    /// Recomputed on every read; no size is cached.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Must stay in step with WriteTo: each field written there is counted here under the same
    /// number and condition, otherwise SerializedSize would disagree with the bytes emitted.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (character_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, character_);
      }
      size += pb::CodedOutputStream.ComputeInt32Size(3, score_);
      size += pb::CodedOutputStream.ComputeInt32Size(4, place_);
      if (scoreForVictory_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, scoreForVictory_);
      }
      if (copiedLocationChanges_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, copiedLocationChanges_);
      }
      if (squad_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, squad_);
      }
      return size;
    }
    /// <summary>
    /// Every instance hashes to 0, which keeps hashing consistent with Equals whatever the field
    /// values.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Compares field by field: two null sub-messages count as equal, a null and a non-null never
    /// do, and non-null ones defer to their own Equals.
    /// </summary>
    public override bool Equals(object obj) {
      TourneyParticipant other = obj as TourneyParticipant;
      if (other == null) {
        return false;
      }
      if (character_ == null) {
        if (other.character_ != null) {
          return false;
        }
      } else if (!character_.Equals(other.character_)) {
        return false;
      }
      if (score_ != other.score_) {
        return false;
      }
      if (place_ != other.place_) {
        return false;
      }
      if (scoreForVictory_ == null) {
        if (other.scoreForVictory_ != null) {
          return false;
        }
      } else if (!scoreForVictory_.Equals(other.scoreForVictory_)) {
        return false;
      }
      if (copiedLocationChanges_ == null) {
        if (other.copiedLocationChanges_ != null) {
          return false;
        }
      } else if (!copiedLocationChanges_.Equals(other.copiedLocationChanges_)) {
        return false;
      }
      if (squad_ == null) {
        if (other.squad_ != null) {
          return false;
        }
      } else if (!squad_.Equals(other.squad_)) {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// character, score and place are always printed, even a null character; the three optional
    /// parts are printed only when non-null.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("character", true, character_, writer);
      PrintField("score", true, score_, writer);
      PrintField("place", true, place_, writer);
      PrintField("scoreForVictory", scoreForVictory_ != null, scoreForVictory_, writer);
      PrintField("copiedLocationChanges", copiedLocationChanges_ != null, copiedLocationChanges_, writer);
      PrintField("squad", squad_ != null, squad_, writer);
    }
  }
  
  /// <summary>
  /// One fight between two sides identified by int ids, with a replay id, timing values, the
  /// attacker's score and the outcome. Fields 8 and 9 are optional and carry explicit has-flags,
  /// because a false or 0 value has to stay distinguishable from an absent one.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneyBattle : pb::GeneratedMessageLite<TourneyBattle> {
    /// <summary>
    /// false and 0 convert to non-null bool? and int?, so this shared default reports
    /// HasSupportedByClient and HasBattleDuration as true and writes fields 8 and 9.
    /// </summary>
    private static readonly TourneyBattle defaultInstance = new TourneyBattle(0, 0, 0L, 0, 0, global::Sh.Settings.BattleResultType.WIN, false, 0);

    private readonly int attackerId_;
    private readonly int defenderId_;
    private readonly long replayId_;
    private readonly int battleTime_;
    private readonly int attackerScore_;
    /// <summary>
    /// The WIN initialiser runs for every constructor, so a parsed message without field 7 keeps
    /// WIN as its result.
    /// </summary>
    private readonly global::Sh.Settings.BattleResultType result_ = global::Sh.Settings.BattleResultType.WIN;
    /// <summary>
    /// Has-flags are set only by the value constructor when the nullable argument is non-null, or
    /// by the parser when the field arrives.
    /// </summary>
    private readonly bool hasSupportedByClient;
    private readonly bool supportedByClient_;
    private readonly bool hasBattleDuration;
    private readonly int battleDuration_;
    private TourneyBattle() {
    }

    /// <summary>
    /// A null _supportedByClient or _battleDuration leaves the matching has-flag false and the
    /// value at its default; for example, passing null for _battleDuration makes HasBattleDuration
    /// false and omits field 9 on write.
    /// </summary>
    public TourneyBattle(int _attackerId, int _defenderId, long _replayId, int _battleTime, int _attackerScore, global::Sh.Settings.BattleResultType _result, bool? _supportedByClient, int? _battleDuration) {
      attackerId_ = _attackerId;
      defenderId_ = _defenderId;
      replayId_ = _replayId;
      battleTime_ = _battleTime;
      attackerScore_ = _attackerScore;
      result_ = _result;
      if (_supportedByClient != null) {
        supportedByClient_ = _supportedByClient.Value;
        hasSupportedByClient = true;
      }
      if (_battleDuration != null) {
        battleDuration_ = _battleDuration.Value;
        hasBattleDuration = true;
      }
    }

    /// <summary>
    /// All fields here are varints, so each tag is field number times 8: 8, 16, 24 and 32 are
    /// fields 1 to 4, 48 is field 6, 56 is field 7, 64 is field 8 and 72 is field 9. Field 5 has no
    /// case and goes to ParseUnknownField.
    /// </summary>
    public TourneyBattle(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out attackerId_);
            break;
          }
          case 16: {
            input.ReadInt32(out defenderId_);
            break;
          }
          case 24: {
            // replayId_ is the only 64-bit field, so it is read with ReadInt64 rather than
            // ReadInt32.
            input.ReadInt64(out replayId_);
            break;
          }
          case 32: {
            input.ReadInt32(out battleTime_);
            break;
          }
          case 48: {
            input.ReadInt32(out attackerScore_);
            break;
          }
          case 56: {
            // ReadEnum receives result_ by ref, so the WIN set by the field initialiser remains
            // unless this call replaces it.
            input.ReadEnum(ref result_);
            break;
          }
          case 64: {
            // The bool returned by the read becomes the has-flag, so presence is recorded only
            // when the read reports success.
            hasSupportedByClient = input.ReadBool(out supportedByClient_);
            break;
          }
          case 72: {
            hasBattleDuration = input.ReadInt32(out battleDuration_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static TourneyBattle() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Tourney.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TourneyBattle(input, extensionRegistry);
    }
    public static TourneyBattle DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TourneyBattle DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int AttackerId {
      get { return attackerId_; }
    }
    
    public int DefenderId {
      get { return defenderId_; }
    }
    
    public long ReplayId {
      get { return replayId_; }
    }
    
    public int BattleTime {
      get { return battleTime_; }
    }
    
    public int AttackerScore {
      get { return attackerScore_; }
    }
    
    public global::Sh.Settings.BattleResultType Result {
      get { return result_; }
    }
    
    public bool HasSupportedByClient {
      get { return hasSupportedByClient; }
    }
    public bool SupportedByClient {
      get { return supportedByClient_; }
    }
    
    public bool HasBattleDuration {
      get { return hasBattleDuration; }
    }
    public int BattleDuration {
      get { return battleDuration_; }
    }
    
    /// <summary>
    /// Fields 1 to 7 (there is no 5) are always emitted, including zeros and a WIN result; 8 and 9
    /// are emitted only when their has-flags are set.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, attackerId_);
      output.WriteInt32(2, defenderId_);
      output.WriteInt64(3, replayId_);
      output.WriteInt32(4, battleTime_);
      output.WriteInt32(6, attackerScore_);
      output.WriteEnum(7, (int) result_, result_);
      if (hasSupportedByClient) {
        output.WriteBool(8, supportedByClient_);
      }
      if (hasBattleDuration) {
        output.WriteInt32(9, battleDuration_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, attackerId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, defenderId_);
      size += pb::CodedOutputStream.ComputeInt64Size(3, replayId_);
      size += pb::CodedOutputStream.ComputeInt32Size(4, battleTime_);
      size += pb::CodedOutputStream.ComputeInt32Size(6, attackerScore_);
      // Goes through the Result property, which returns result_, so the size matches the enum
      // value written in WriteTo.
      size += pb::CodedOutputStream.ComputeEnumSize(7, (int) Result);
      if (hasSupportedByClient) {
        size += pb::CodedOutputStream.ComputeBoolSize(8, supportedByClient_);
      }
      if (hasBattleDuration) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, battleDuration_);
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// For the optional fields the has-flags are compared first, and the values are compared only
    /// when both sides have the field, so stored values are ignored when both lack it.
    /// </summary>
    public override bool Equals(object obj) {
      TourneyBattle other = obj as TourneyBattle;
      if (other == null) {
        return false;
      }
      if (attackerId_ != other.attackerId_) {
        return false;
      }
      if (defenderId_ != other.defenderId_) {
        return false;
      }
      if (replayId_ != other.replayId_) {
        return false;
      }
      if (battleTime_ != other.battleTime_) {
        return false;
      }
      if (attackerScore_ != other.attackerScore_) {
        return false;
      }
      if (result_ != other.result_) {
        return false;
      }
      if (hasSupportedByClient != other.hasSupportedByClient) {
        return false;
      } else if (hasSupportedByClient && !supportedByClient_.Equals(other.supportedByClient_)) {
        return false;
      }
      if (hasBattleDuration != other.hasBattleDuration) {
        return false;
      } else if (hasBattleDuration && !battleDuration_.Equals(other.battleDuration_)) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("attackerId", true, attackerId_, writer);
      PrintField("defenderId", true, defenderId_, writer);
      PrintField("replayId", true, replayId_, writer);
      PrintField("battleTime", true, battleTime_, writer);
      PrintField("attackerScore", true, attackerScore_, writer);
      PrintField("result", true, result_, writer);
      // Optional fields print only when their has-flag is set.
      PrintField("supportedByClient", hasSupportedByClient, supportedByClient_, writer);
      PrintField("battleDuration", hasBattleDuration, battleDuration_, writer);
    }
  }
  
  /// <summary>
  /// One numbered stage of the tournament, with start and end times and the battles fought in it,
  /// kept as a read-only list.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneyPhase : pb::GeneratedMessageLite<TourneyPhase> {
    /// <summary>
    /// The null list argument makes the default instance share the cached empty battle collection.
    /// </summary>
    private static readonly TourneyPhase defaultInstance = new TourneyPhase(0, 0, 0, null);

    private readonly int phaseNum_;
    private readonly int startTime_;
    private readonly int endTime_;
    private readonly pbc::ReadOnlyCollection<TourneyBattle> battles_;
    private TourneyPhase() {
      battles_ = pb::ReadOnlyCollectionsCache.Get<TourneyBattle>();
    }

    /// <summary>
    /// A non-null _battles is wrapped, not copied, by ReadOnlyCollection, so later changes to the
    /// caller's list show through this message; null maps to the shared cached empty collection.
    /// </summary>
    public TourneyPhase(int _phaseNum, int _startTime, int _endTime, global::System.Collections.Generic.IList<TourneyBattle> _battles) {
      phaseNum_ = _phaseNum;
      startTime_ = _startTime;
      endTime_ = _endTime;
      battles_ = _battles == null ? pb::ReadOnlyCollectionsCache.Get<TourneyBattle>() : new pbc::ReadOnlyCollection<TourneyBattle>(_battles);
    }

    /// <summary>
    /// 8, 16 and 24 are the varint fields 1 to 3; 34 is (4 &lt;&lt; 3) | 2, the length-delimited
    /// repeated battles field.
    /// </summary>
    public TourneyPhase(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out phaseNum_);
            break;
          }
          case 16: {
            input.ReadInt32(out startTime_);
            break;
          }
          case 24: {
            input.ReadInt32(out endTime_);
            break;
          }
          case 34: {
            // The current tag and TourneyBattle.DefaultInstance as element prototype are passed
            // on, and the returned collection is assigned to battles_.
            battles_ = input.ReadMessageArray<TourneyBattle>(tag, global::Sh.ServerInteraction.TourneyBattle.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // This constructor does not run the private one, so battles_ is still null here if field 4
      // never arrived; it is then set to the cached empty collection, which the Count-based
      // property and Equals rely on.
      if (battles_ == null) { battles_ = pb::ReadOnlyCollectionsCache.Get<TourneyBattle>();}
      
      input.CheckLastTagZero();
    }
    
    static TourneyPhase() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Tourney.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TourneyPhase(input, extensionRegistry);
    }
    public static TourneyPhase DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TourneyPhase DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int PhaseNum {
      get { return phaseNum_; }
    }
    
    public int StartTime {
      get { return startTime_; }
    }
    
    public int EndTime {
      get { return endTime_; }
    }
    /// <summary>
    /// Only checks Count, so it relies on battles_ having been set to a collection.
    /// </summary>
    public bool BattlesNullOrEmpty {
      get { return battles_.Count == 0; }
    }

    public pbc::ReadOnlyCollection<TourneyBattle> BattlesList {
      get { return battles_; }
    }
    
    /// <summary>
    /// The three ints are always written; an empty battle list writes nothing, so parsing the
    /// output yields the cached empty collection again.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, phaseNum_);
      output.WriteInt32(2, startTime_);
      output.WriteInt32(3, endTime_);
      if (battles_ != null && battles_.Count > 0) {
        output.WriteMessageArray(4, battles_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each battle adds its own tag, length prefix and body size; an empty list adds 0, matching
    /// WriteTo's skip.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, phaseNum_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, startTime_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, endTime_);
      if (battles_ != null) {
        foreach (TourneyBattle element in battles_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      return size;
    }
    /// <summary>
    /// Constant 0, consistent with Equals, as in the other messages here.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      TourneyPhase other = obj as TourneyPhase;
      if (other == null) {
        return false;
      }
      if (phaseNum_ != other.phaseNum_) {
        return false;
      }
      if (startTime_ != other.startTime_) {
        return false;
      }
      if (endTime_ != other.endTime_) {
        return false;
      }
      // Reference equality short-cuts shared collections, such as two messages both holding the
      // cached empty list. Otherwise counts and then elements are compared in order, so the same
      // battles in a different order make two phases unequal.
      if(battles_ != other.battles_) {
        if(battles_.Count != other.battles_.Count) {
          return false;
        }
        for(int ix=0; ix < battles_.Count; ix++) {
          if(!battles_[ix].Equals(other.battles_[ix])) {
            return false;
          }
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("phaseNum", true, phaseNum_, writer);
      PrintField("startTime", true, startTime_, writer);
      PrintField("endTime", true, endTime_, writer);
      // The list overload of PrintField is used for the repeated field, with no presence flag.
      PrintField("battles", battles_, writer);
    }
  }
  
  /// <summary>
  /// Root of the tournament data: a version number plus separate top-level lists of participants
  /// and phases.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneyInfo : pb::GeneratedMessageLite<TourneyInfo> {
    /// <summary>
    /// Version 0 with both lists mapped to the cached empty collections.
    /// </summary>
    private static readonly TourneyInfo defaultInstance = new TourneyInfo(0, null, null);

    private readonly int version_;
    private readonly pbc::ReadOnlyCollection<TourneyParticipant> participants_;
    private readonly pbc::ReadOnlyCollection<TourneyPhase> phases_;
    private TourneyInfo() {
      participants_ = pb::ReadOnlyCollectionsCache.Get<TourneyParticipant>();
      phases_ = pb::ReadOnlyCollectionsCache.Get<TourneyPhase>();
    }

    /// <summary>
    /// As in TourneyPhase, non-null lists are wrapped rather than copied, and null maps to the
    /// shared cached empty collection.
    /// </summary>
    public TourneyInfo(int _version, global::System.Collections.Generic.IList<TourneyParticipant> _participants, global::System.Collections.Generic.IList<TourneyPhase> _phases) {
      version_ = _version;
      participants_ = _participants == null ? pb::ReadOnlyCollectionsCache.Get<TourneyParticipant>() : new pbc::ReadOnlyCollection<TourneyParticipant>(_participants);
      phases_ = _phases == null ? pb::ReadOnlyCollectionsCache.Get<TourneyPhase>() : new pbc::ReadOnlyCollection<TourneyPhase>(_phases);
    }

    /// <summary>
    /// 8 is varint field 1 (version); 18 and 26 are (2 &lt;&lt; 3) | 2 and (3 &lt;&lt; 3) | 2, the
    /// length-delimited repeated participants and phases, each element parsed against its type's
    /// DefaultInstance.
    /// </summary>
    public TourneyInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out version_);
            break;
          }
          case 18: {
            participants_ = input.ReadMessageArray<TourneyParticipant>(tag, global::Sh.ServerInteraction.TourneyParticipant.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            phases_ = input.ReadMessageArray<TourneyPhase>(tag, global::Sh.ServerInteraction.TourneyPhase.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Absent repeated fields leave these lists null after the loop, so both are replaced with
      // cached empty collections before the Count-based properties or Equals can read them.
      if (participants_ == null) { participants_ = pb::ReadOnlyCollectionsCache.Get<TourneyParticipant>();}
      if (phases_ == null) { phases_ = pb::ReadOnlyCollectionsCache.Get<TourneyPhase>();}
      
      input.CheckLastTagZero();
    }
    
    static TourneyInfo() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Tourney.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TourneyInfo(input, extensionRegistry);
    }
    public static TourneyInfo DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TourneyInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Version {
      get { return version_; }
    }
    /// <summary>
    /// Checks Count only, so it relies on participants_ holding a collection.
    /// </summary>
    public bool ParticipantsNullOrEmpty {
      get { return participants_.Count == 0; }
    }

    public pbc::ReadOnlyCollection<TourneyParticipant> ParticipantsList {
      get { return participants_; }
    }
    public bool PhasesNullOrEmpty {
      get { return phases_.Count == 0; }
    }

    public pbc::ReadOnlyCollection<TourneyPhase> PhasesList {
      get { return phases_; }
    }
    
    /// <summary>
    /// Version is always written; each list is written only when it has elements.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, version_);
      if (participants_ != null && participants_.Count > 0) {
        output.WriteMessageArray(2, participants_);
      }
      if (phases_ != null && phases_.Count > 0) {
        output.WriteMessageArray(3, phases_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each list element adds its own tagged, length-prefixed size under its field number,
    /// mirroring the WriteMessageArray calls in WriteTo.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, version_);
      if (participants_ != null) {
        foreach (TourneyParticipant element in participants_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (phases_ != null) {
        foreach (TourneyPhase element in phases_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      TourneyInfo other = obj as TourneyInfo;
      if (other == null) {
        return false;
      }
      if (version_ != other.version_) {
        return false;
      }
      // Same ordered, element-wise comparison as in TourneyPhase, applied first to participants
      // and then to phases; the first mismatch returns false.
      if(participants_ != other.participants_) {
        if(participants_.Count != other.participants_.Count) {
          return false;
        }
        for(int ix=0; ix < participants_.Count; ix++) {
          if(!participants_[ix].Equals(other.participants_[ix])) {
            return false;
          }
        }
      }
      if(phases_ != other.phases_) {
        if(phases_.Count != other.phases_.Count) {
          return false;
        }
        for(int ix=0; ix < phases_.Count; ix++) {
          if(!phases_[ix].Equals(other.phases_[ix])) {
            return false;
          }
        }
      }
      return true;
    }
    
    /// <summary>
    /// Both repeated fields use the list overload of PrintField, so an empty list is printed
    /// through the same call as a full one.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("version", true, version_, writer);
      PrintField("participants", participants_, writer);
      PrintField("phases", phases_, writer);
    }
  }
  
}
