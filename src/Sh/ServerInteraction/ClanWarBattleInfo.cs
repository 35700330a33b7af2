/*
 * Holds one clan-war battle record as an immutable lite protocol-buffer message. Two participant
 * ids, a replay id and a start time are always present. A winner id, a version and a
 * replay-unsupported flag each carry their own presence flag. Instances come from the
 * nullable-argument constructor or from the stream constructor that Create calls. Serialization,
 * sizing, equality and printing all read the same presence flags, so an unset optional field is
 * skipped everywhere.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanWarBattleInfo : pb::GeneratedMessageLite<ClanWarBattleInfo> {
    /// <summary>
    /// Built once in the static constructor with every optional field absent; DefaultInstance and
    /// DefaultInstanceForType both return this one object.
    /// </summary>
    private static readonly ClanWarBattleInfo defaultInstance;
    private readonly int participant1_;
    private readonly int participant2_;
    /// <summary>
    /// Presence flag for winnerId_: while false, WinnerId reads 0 and field 3 is neither written,
    /// counted in the size nor compared in Equals.
    /// </summary>
    private readonly bool hasWinnerId;
    private readonly int winnerId_;
    private readonly long replayId_;
    private readonly int startTime_;
    private readonly bool hasVersion;
    private readonly int version_;
    private readonly bool hasReplayUnsupported;
    private readonly bool replayUnsupported_;

    private ClanWarBattleInfo() { }

    /// <summary>
    /// A null optional argument leaves its flag false, but 0 sets it: _winnerId 0 makes HasWinnerId
    /// true and WriteTo emits field 3 with value 0, while null emits nothing.
    /// </summary>
    public ClanWarBattleInfo(int _participant1, int _participant2, long _replayId, int _startTime, int? _winnerId, int? _version, bool? _replayUnsupported) {
      participant1_ = _participant1;
      participant2_ = _participant2;
      if (_winnerId != null) {
        winnerId_ = _winnerId.Value;
        hasWinnerId = true;
      }
      replayId_ = _replayId;
      startTime_ = _startTime;
      if (_version != null) {
        version_ = _version.Value;
        hasVersion = true;
      }
      if (_replayUnsupported != null) {
        replayUnsupported_ = _replayUnsupported.Value;
        hasReplayUnsupported = true;
      }
    }

    public ClanWarBattleInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Each tag is the field number shifted left by three, or-ed with the wire type; every field
      // here is a varint (type 0), so field 1 arrives as 8 and field 6 as 6*8 = 48. The loop ends
      // when ReadTag returns false.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // A zero tag is never valid on the wire, so parsing stops with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message early; any other unmatched tag is passed to
            // ParseUnknownField instead of being dropped.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // The read's result is ignored for the always-present fields, so if one is missing
            // from the input it keeps its default of 0.
            input.ReadInt32(out participant1_);
            break;
          }
          case 16: {
            input.ReadInt32(out participant2_);
            break;
          }
          case 24: {
            // The presence flag takes the read's return value, so the flag is set only when field
            // 3 actually appears in the stream.
            hasWinnerId = input.ReadInt32(out winnerId_);
            break;
          }
          case 32: {
            input.ReadInt64(out replayId_);
            break;
          }
          case 48: {
            input.ReadInt32(out startTime_);
            break;
          }
          case 56: {
            hasVersion = input.ReadInt32(out version_);
            break;
          }
          case 64: {
            hasReplayUnsupported = input.ReadBool(out replayUnsupported_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    static ClanWarBattleInfo() {
      // Optional values are passed as null, so the default instance reports HasWinnerId,
      // HasVersion and HasReplayUnsupported as false.
      defaultInstance = new ClanWarBattleInfo(0, 0, 0L, 0, null, null, null);
      global::System.Object temp = global::Sh.ServerInteraction.ClanWars.Descriptor;
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanWarBattleInfo(input, extensionRegistry);
    }

    public static ClanWarBattleInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override ClanWarBattleInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int Participant1 {
      get { return participant1_; }
    }

    public int Participant2 {
      get { return participant2_; }
    }

    public bool HasWinnerId {
      get { return hasWinnerId; }
    }
    public int WinnerId {
      get { return winnerId_; }
    }

    public long ReplayId {
      get { return replayId_; }
    }

    public int StartTime {
      get { return startTime_; }
    }

    public bool HasVersion {
      get { return hasVersion; }
    }
    public int Version {
      get { return version_; }
    }

    public bool HasReplayUnsupported {
      get { return hasReplayUnsupported; }
    }
    public bool ReplayUnsupported {
      get { return replayUnsupported_; }
    }

    /// <summary>
    /// Fields are written in field-number order; the four always-present ones are emitted even when
    /// zero, and the optional ones only when their flag is set.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, participant1_);
      output.WriteInt32(2, participant2_);
      if (hasWinnerId) {
        output.WriteInt32(3, winnerId_);
      }
      output.WriteInt64(4, replayId_);
      output.WriteInt32(6, startTime_);
      if (hasVersion) {
        output.WriteInt32(7, version_);
      }
      if (hasReplayUnsupported) {
        output.WriteBool(8, replayUnsupported_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Mirrors WriteTo field by field. Example: participant1 5, participant2 7, replayId 300,
    /// startTime 0 and no optionals give 2 + 2 + 3 (300 needs two varint bytes) + 2 = 9 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, participant1_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, participant2_);
      if (hasWinnerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, winnerId_);
      }
      size += pb::CodedOutputStream.ComputeInt64Size(4, replayId_);
      size += pb::CodedOutputStream.ComputeInt32Size(6, startTime_);
      if (hasVersion) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, version_);
      }
      if (hasReplayUnsupported) {
        size += pb::CodedOutputStream.ComputeBoolSize(8, replayUnsupported_);
      }

      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      ClanWarBattleInfo other = obj as ClanWarBattleInfo;
      if (other == null)
        return false;
      if (participant1_ != other.participant1_) return false;
      if (participant2_ != other.participant2_) return false;
      // An optional value is compared only when both sides have it, so two instances that both
      // lack winnerId are equal whatever winnerId_ holds.
      if (hasWinnerId != other.hasWinnerId || (hasWinnerId && !winnerId_.Equals(other.winnerId_))) return false;
      if (replayId_ != other.replayId_) return false;
      if (startTime_ != other.startTime_) return false;
      if (hasVersion != other.hasVersion || (hasVersion && !version_.Equals(other.version_))) return false;
      if (hasReplayUnsupported != other.hasReplayUnsupported || (hasReplayUnsupported && !replayUnsupported_.Equals(other.replayUnsupported_))) return false;
      return true;
    }


    /// <summary>
    /// The second PrintField argument decides whether a field is printed; the always-present fields
    /// pass true, the optional ones pass their presence flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("participant1", true, participant1_, writer);
      PrintField("participant2", true, participant2_, writer);
      PrintField("winnerId", hasWinnerId, winnerId_, writer);
      PrintField("replayId", true, replayId_, writer);
      PrintField("startTime", true, startTime_, writer);
      PrintField("version", hasVersion, version_, writer);
      PrintField("replayUnsupported", hasReplayUnsupported, replayUnsupported_, writer);
    }
  }

  #endregion

}
