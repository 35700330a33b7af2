/*
 * Defines four immutable protobuf-lite responses that travel on BaseResponse as extensions 402 to
 * 405. They are a battle replay holding an optional BattleResult, an attack result holding a
 * BattleInitialState, an attack failure carrying an EAttackFailReason, and a scouting reply that
 * gathers a Location, the current time, PvP points, an attacker squad and several optional extras.
 * In every class a value constructor or a stream constructor fills readonly fields. WriteTo and
 * CalcSerializedSize then emit those fields in field-number order, and Equals compares them one
 * field at a time. Each static constructor builds a default instance and touches
 * BattleResponses.Descriptor so that class is initialized.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BattleReplayResponse : pb::GeneratedMessageLite<BattleReplayResponse> {
    /// <summary>
    /// Shared default with no replay, so its HasReplay is false and it serializes to zero bytes.
    /// </summary>
    private static readonly BattleReplayResponse defaultInstance;

    /// <summary>
    /// Extension number on BaseResponse under which Cmd carries a replay response; the classes
    /// below use 403 to 405 in the same way.
    /// </summary>
    public const int CmdFieldNumber = 402;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.BattleReplayResponse> Cmd;
    static BattleReplayResponse() {
      defaultInstance = new BattleReplayResponse(null);
      // The result is discarded; reading BattleResponses.Descriptor makes the runtime initialize
      // that class, and every class here repeats this step.
      object.ReferenceEquals(global::Sh.ServerInteraction.BattleResponses.Descriptor, null);
    }

    /// <summary>
    /// A null replay means absent: HasReplay reports false and WriteTo writes nothing.
    /// </summary>
    public BattleReplayResponse(global::Sh.ServerInteraction.BattleResult _replay) {
      replay_ = _replay;
    }

    /// <summary>
    /// Same loop as the other stream constructors: ReadTag ends it at the end of input, tag 0 is
    /// rejected, an end-group tag returns early, and unknown tags go to ParseUnknownField.
    /// </summary>
    public BattleReplayResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            // Tag 10 is field 1 as a length-delimited message (1*8+2); a second one replaces the
            // first replay.
            replay_ = input.ReadMessage<global::Sh.ServerInteraction.BattleResult>(global::Sh.ServerInteraction.BattleResult.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      // Ignores this instance's fields and parses a new message from the stream.
      return new BattleReplayResponse(input, extensionRegistry);
    }

    public static BattleReplayResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override BattleReplayResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly global::Sh.ServerInteraction.BattleResult replay_;
    public bool HasReplay {
      get { return replay_ != null; }
    }
    public global::Sh.ServerInteraction.BattleResult Replay {
      get { return replay_; }
    }

    /// <summary>
    /// Writes field 1 only when present, under the same test CalcSerializedSize uses; the two must
    /// stay matched.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (replay_ != null) {
        output.WriteMessage(1, replay_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      if (replay_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, replay_);
      }
      return size;
    }

    /// <summary>
    /// A constant hash stays consistent with Equals for any two instances.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      BattleReplayResponse other = obj as BattleReplayResponse;
      if (other == null) {
        return false;
      }
      // Both missing counts as equal, missing here against present there fails, and otherwise
      // BattleResult's own Equals decides.
      if (replay_ == null && other.replay_ != null || replay_ != null && !replay_.Equals(other.replay_)) {
        return false;
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // replay is printed as present only when non-null, matching HasReplay.
      PrintField("replay", replay_ != null, replay_, writer);
    }
  }

  /// <summary>
  /// Carries the battle start state; unlike the replay response it has no Has property, so callers
  /// read Battle directly and it can be null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AttackResultResponse : pb::GeneratedMessageLite<AttackResultResponse> {
    private AttackResultResponse() { }
    private static readonly AttackResultResponse defaultInstance;

    public const int CmdFieldNumber = 403;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.AttackResultResponse> Cmd;
    static AttackResultResponse() {
      defaultInstance = new AttackResultResponse((global::Sh.ServerInteraction.BattleInitialState)null);
      object.ReferenceEquals(global::Sh.ServerInteraction.BattleResponses.Descriptor, null);
    }

    /// <summary>
    /// A null battle is stored as is; WriteTo then writes no bytes for it.
    /// </summary>
    public AttackResultResponse(global::Sh.ServerInteraction.BattleInitialState _battle) {
      battle_ = _battle;
    }

    public AttackResultResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            // Tag 10 is field 1 as a message; a later tag 10 replaces the earlier state.
            battle_ = input.ReadMessage<global::Sh.ServerInteraction.BattleInitialState>(global::Sh.ServerInteraction.BattleInitialState.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AttackResultResponse(input, extensionRegistry);
    }

    public static AttackResultResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override AttackResultResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly global::Sh.ServerInteraction.BattleInitialState battle_;
    public global::Sh.ServerInteraction.BattleInitialState Battle {
      get { return battle_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (battle_ != null) {
        output.WriteMessage(1, battle_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      if (battle_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, battle_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      AttackResultResponse other = obj as AttackResultResponse;
      if (other == null) {
        return false;
      }
      // Same null-aware comparison as the other message fields: two nulls match, otherwise
      // BattleInitialState's Equals decides.
      if (battle_ == null && other.battle_ != null || battle_ != null && !battle_.Equals(other.battle_)) {
        return false;
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // battle is passed as present even when null, as with the other fields that have no Has
      // property.
      PrintField("battle", true, battle_, writer);
    }
  }

  /// <summary>
  /// Carries only the reason an attack failed, as an enum in field 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AttackFailResponse : pb::GeneratedMessageLite<AttackFailResponse> {
    private AttackFailResponse() { }
    private static readonly AttackFailResponse defaultInstance;

    public const int CmdFieldNumber = 404;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.AttackFailResponse> Cmd;
    static AttackFailResponse() {
      // The default instance holds UNKNOWN_FAIL, but a stream with no tag 8 leaves reason_ at the
      // enum's zero value, since the stream constructor starts from the field's default.
      defaultInstance = new AttackFailResponse(global::Sh.ServerInteraction.EAttackFailReason.UNKNOWN_FAIL);
      object.ReferenceEquals(global::Sh.ServerInteraction.BattleResponses.Descriptor, null);
    }

    public AttackFailResponse(global::Sh.ServerInteraction.EAttackFailReason _reason) {
      reason_ = _reason;
    }

    public AttackFailResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Tag 8 is field 1 as a varint (1*8+0); ReadEnum writes the decoded value into reason_
            // through the ref.
            input.ReadEnum<global::Sh.ServerInteraction.EAttackFailReason>(ref reason_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AttackFailResponse(input, extensionRegistry);
    }

    public static AttackFailResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override AttackFailResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly global::Sh.ServerInteraction.EAttackFailReason reason_;
    public global::Sh.ServerInteraction.EAttackFailReason Reason {
      get { return reason_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The reason is always written, even at the enum's zero value, so even that case costs a tag
      // byte and a value byte.
      output.WriteEnum(1, (int)reason_, reason_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      // Reason returns reason_, so this sizes the same value WriteTo writes.
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int)Reason);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      AttackFailResponse other = obj as AttackFailResponse;
      if (other == null) {
        return false;
      }
      // A plain enum comparison; no presence flag exists, so an absent reason equals an explicit
      // zero value.
      if (reason_ != other.reason_) {
        return false;
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("reason", true, reason_, writer);
    }
  }

  /// <summary>
  /// Bundles what the scout reply carries: one always-written time, one optional int with its own
  /// flag, and six message fields that count as present when non-null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ScoutPlayerResponse : pb::GeneratedMessageLite<ScoutPlayerResponse> {
    private ScoutPlayerResponse() { }
    private static readonly ScoutPlayerResponse defaultInstance;

    public const int CmdFieldNumber = 405;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ScoutPlayerResponse> Cmd;
    static ScoutPlayerResponse() {
      // Default has null messages and time 0; the null revenge time leaves
      // HasRevengedBattleStartTime false.
      defaultInstance = new ScoutPlayerResponse(null, 0, null, null, null, null, null, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.BattleResponses.Descriptor, null);
    }

    /// <summary>
    /// Parameter order differs from field order: _attackerSquad comes fourth but is field 14,
    /// written last. Only a non-null _revengedBattleStartTime sets the presence flag; null leaves
    /// the flag false and the value 0.
    /// </summary>
    public ScoutPlayerResponse(global::Sh.ServerInteraction.Location _location, int _currentTime, global::Sh.ServerInteraction.PvpPointInfo _pvpPointInfo, global::Sh.ServerInteraction.Squad _attackerSquad, int? _revengedBattleStartTime, global::Sh.ServerInteraction.VisitorLocationInfo _attackerInfo, global::Sh.ServerInteraction.TrophiesInfo _defenderTrophiesInfo, global::Sh.ServerInteraction.CurrentCustomizeItems _customizeItems) {
      location_ = _location;
      currentTime_ = _currentTime;
      pvpPointInfo_ = _pvpPointInfo;
      if (_revengedBattleStartTime.HasValue) {
        revengedBattleStartTime_ = _revengedBattleStartTime.Value;
        hasRevengedBattleStartTime = true;
      }
      attackerInfo_ = _attackerInfo;
      defenderTrophiesInfo_ = _defenderTrophiesInfo;
      customizeItems_ = _customizeItems;
      attackerSquad_ = _attackerSquad;
    }

    /// <summary>
    /// Tags are field*8+wire type. 10 is field 1, 42 is field 5, and 90, 98, 106 and 114 are fields
    /// 11 to 14, all as messages. 16 is field 2 and 72 is field 9, both varints. Numbers 3, 4, 6,
    /// 7, 8 and 10 have no case and go to ParseUnknownField.
    /// </summary>
    public ScoutPlayerResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            location_ = input.ReadMessage<global::Sh.ServerInteraction.Location>(global::Sh.ServerInteraction.Location.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            input.ReadInt32(out currentTime_);
            break;
          }
          case 42: {
            pvpPointInfo_ = input.ReadMessage<global::Sh.ServerInteraction.PvpPointInfo>(global::Sh.ServerInteraction.PvpPointInfo.DefaultInstance, extensionRegistry);
            break;
          }
          case 72: {
            // The flag takes ReadInt32's return value, so the revenge time counts as present only
            // when a value was read, and a read 0 still differs from no value.
            hasRevengedBattleStartTime = input.ReadInt32(out revengedBattleStartTime_);
            break;
          }
          case 90: {
            attackerInfo_ = input.ReadMessage<global::Sh.ServerInteraction.VisitorLocationInfo>(global::Sh.ServerInteraction.VisitorLocationInfo.DefaultInstance, extensionRegistry);
            break;
          }
          case 98: {
            defenderTrophiesInfo_ = input.ReadMessage<global::Sh.ServerInteraction.TrophiesInfo>(global::Sh.ServerInteraction.TrophiesInfo.DefaultInstance, extensionRegistry);
            break;
          }
          case 106: {
            customizeItems_ = input.ReadMessage<global::Sh.ServerInteraction.CurrentCustomizeItems>(global::Sh.ServerInteraction.CurrentCustomizeItems.DefaultInstance, extensionRegistry);
            break;
          }
          case 114: {
            attackerSquad_ = input.ReadMessage<global::Sh.ServerInteraction.Squad>(global::Sh.ServerInteraction.Squad.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ScoutPlayerResponse(input, extensionRegistry);
    }

    public static ScoutPlayerResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override ScoutPlayerResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// No Has property: Location may be null, and PrintTo passes it as present either way.
    /// </summary>
    private readonly global::Sh.ServerInteraction.Location location_;
    public global::Sh.ServerInteraction.Location Location {
      get { return location_; }
    }
    
    /// <summary>
    /// No presence flag: a stream without tag 16 leaves the time at 0, the same as an explicit 0.
    /// </summary>
    private readonly int currentTime_;
    public int CurrentTime {
      get { return currentTime_; }
    }
    
    /// <summary>
    /// Has no Has property, yet WriteTo and CalcSerializedSize still skip it when null.
    /// </summary>
    private readonly global::Sh.ServerInteraction.PvpPointInfo pvpPointInfo_;
    public global::Sh.ServerInteraction.PvpPointInfo PvpPointInfo {
      get { return pvpPointInfo_; }
    }
    
    /// <summary>
    /// An int cannot be null, so presence lives in this separate flag; RevengedBattleStartTime does
    /// not report presence on its own and should be read together with HasRevengedBattleStartTime.
    /// </summary>
    private readonly bool hasRevengedBattleStartTime;
    private readonly int revengedBattleStartTime_;
    public bool HasRevengedBattleStartTime {
      get { return hasRevengedBattleStartTime; }
    }
    public int RevengedBattleStartTime {
      get { return revengedBattleStartTime_; }
    }
    
    private readonly global::Sh.ServerInteraction.VisitorLocationInfo attackerInfo_;
    public bool HasAttackerInfo {
      get { return attackerInfo_ != null; }
    }
    public global::Sh.ServerInteraction.VisitorLocationInfo AttackerInfo {
      get { return attackerInfo_; }
    }
    
    private readonly global::Sh.ServerInteraction.TrophiesInfo defenderTrophiesInfo_;
    public bool HasDefenderTrophiesInfo {
      get { return defenderTrophiesInfo_ != null; }
    }
    public global::Sh.ServerInteraction.TrophiesInfo DefenderTrophiesInfo {
      get { return defenderTrophiesInfo_; }
    }
    
    private readonly global::Sh.ServerInteraction.CurrentCustomizeItems customizeItems_;
    public bool HasCustomizeItems {
      get { return customizeItems_ != null; }
    }
    public global::Sh.ServerInteraction.CurrentCustomizeItems CustomizeItems {
      get { return customizeItems_; }
    }
    
    private readonly global::Sh.ServerInteraction.Squad attackerSquad_;
    /// <summary>
    /// No Has property: AttackerSquad can return null, and PrintTo treats it as present either way.
    /// </summary>
    public global::Sh.ServerInteraction.Squad AttackerSquad {
      get { return attackerSquad_; }
    }

    /// <summary>
    /// currentTime is always written. A value of 0 still costs 2 bytes, tag 16 in one byte plus a
    /// one-byte varint, while field 9 costs nothing unless its flag is set.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (location_ != null) {
        output.WriteMessage(1, location_);
      }
      output.WriteInt32(2, currentTime_);
      if (pvpPointInfo_ != null) {
        output.WriteMessage(5, pvpPointInfo_);
      }
      if (hasRevengedBattleStartTime) {
        output.WriteInt32(9, revengedBattleStartTime_);
      }
      if (attackerInfo_ != null) {
        output.WriteMessage(11, attackerInfo_);
      }
      if (defenderTrophiesInfo_ != null) {
        output.WriteMessage(12, defenderTrophiesInfo_);
      }
      if (customizeItems_ != null) {
        output.WriteMessage(13, customizeItems_);
      }
      if (attackerSquad_ != null) {
        output.WriteMessage(14, attackerSquad_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Mirrors WriteTo test for test; any field added to one must be added to the other, or the
    /// computed size and the written bytes disagree.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (location_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, location_);
      }
      size += pb::CodedOutputStream.ComputeInt32Size(2, currentTime_);
      if (pvpPointInfo_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, pvpPointInfo_);
      }
      if (hasRevengedBattleStartTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, revengedBattleStartTime_);
      }
      if (attackerInfo_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, attackerInfo_);
      }
      if (defenderTrophiesInfo_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, defenderTrophiesInfo_);
      }
      if (customizeItems_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(13, customizeItems_);
      }
      if (attackerSquad_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(14, attackerSquad_);
      }
      return size;
    }

    /// <summary>
    /// Constant, so it agrees with Equals however the fields compare.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      ScoutPlayerResponse other = obj as ScoutPlayerResponse;
      if (other == null) {
        return false;
      }
      if (location_ == null && other.location_ != null || location_ != null && !location_.Equals(other.location_)) {
        return false;
      }
      if (currentTime_ != other.currentTime_) {
        return false;
      }
      if (pvpPointInfo_ == null && other.pvpPointInfo_ != null || pvpPointInfo_ != null && !pvpPointInfo_.Equals(other.pvpPointInfo_)) {
        return false;
      }
      // Flags must match, and values are compared only when both are set, so the stored ints are
      // ignored for two messages that both lack a revenge time.
      if (hasRevengedBattleStartTime != other.hasRevengedBattleStartTime || hasRevengedBattleStartTime && revengedBattleStartTime_ != other.revengedBattleStartTime_) {
        return false;
      }
      if (attackerInfo_ == null && other.attackerInfo_ != null || attackerInfo_ != null && !attackerInfo_.Equals(other.attackerInfo_)) {
        return false;
      }
      if (defenderTrophiesInfo_ == null && other.defenderTrophiesInfo_ != null || defenderTrophiesInfo_ != null && !defenderTrophiesInfo_.Equals(other.defenderTrophiesInfo_)) {
        return false;
      }
      if (customizeItems_ == null && other.customizeItems_ != null || customizeItems_ != null && !customizeItems_.Equals(other.customizeItems_)) {
        return false;
      }
      if (attackerSquad_ == null && other.attackerSquad_ != null || attackerSquad_ != null && !attackerSquad_.Equals(other.attackerSquad_)) {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Fields without a Has property pass true; the revenge time passes its flag and the other
    /// optional messages pass their null checks.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("location", true, location_, writer);
      PrintField("currentTime", true, currentTime_, writer);
      PrintField("pvpPointInfo", true, pvpPointInfo_, writer);
      PrintField("revengedBattleStartTime", hasRevengedBattleStartTime, revengedBattleStartTime_, writer);
      PrintField("attackerInfo", attackerInfo_ != null, attackerInfo_, writer);
      PrintField("defenderTrophiesInfo", defenderTrophiesInfo_ != null, defenderTrophiesInfo_, writer);
      PrintField("customizeItems", customizeItems_ != null, customizeItems_, writer);
      PrintField("attackerSquad", true, attackerSquad_, writer);
    }
  }

  #endregion
  
}

#endregion Designer generated code
