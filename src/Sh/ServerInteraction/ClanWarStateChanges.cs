// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  /// <summary>
  /// What changed in a clan war since the client's version: squads, battles, point states and results.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ClanWarStateChanges : pb::GeneratedMessageLite<ClanWarStateChanges> {
    private static readonly ClanWarStateChanges defaultInstance = new ClanWarStateChanges(0, null, null, null, null, null, null, null);

    private readonly int clanWarId_;
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarSquad> changedSquads_;
    private readonly sco::ReadOnlyCollection<int> removedSquadIds_;
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarBattle> battles_;
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarPointBattleStateChange> pointBattleStates_;
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarPointChanges> pointChanges_;
    private readonly bool hasClanWarResult;
    private readonly global::Sh.ServerInteraction.ClanWarScoresResult clanWarResult_;
    private readonly bool hasClanSquadsInfo;
    private readonly global::Sh.ServerInteraction.ClanSquadsInfo clanSquadsInfo_;

    private ClanWarStateChanges() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public ClanWarStateChanges(int _clanWarId, scg::IList<global::Sh.ServerInteraction.ClanWarSquad> _changedSquads = null, scg::IList<int> _removedSquadIds = null, scg::IList<global::Sh.ServerInteraction.ClanWarBattle> _battles = null, scg::IList<global::Sh.ServerInteraction.ClanWarPointBattleStateChange> _pointBattleStates = null, scg::IList<global::Sh.ServerInteraction.ClanWarPointChanges> _pointChanges = null, global::Sh.ServerInteraction.ClanWarScoresResult _clanWarResult = null, global::Sh.ServerInteraction.ClanSquadsInfo _clanSquadsInfo = null) {
      clanWarId_ = _clanWarId;
      changedSquads_ = _changedSquads == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarSquad>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarSquad>(_changedSquads);
      removedSquadIds_ = _removedSquadIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_removedSquadIds);
      battles_ = _battles == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarBattle>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarBattle>(_battles);
      pointBattleStates_ = _pointBattleStates == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarPointBattleStateChange>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarPointBattleStateChange>(_pointBattleStates);
      pointChanges_ = _pointChanges == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarPointChanges>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarPointChanges>(_pointChanges);
      clanWarResult_ = _clanWarResult;
      hasClanWarResult = _clanWarResult != null;
      clanSquadsInfo_ = _clanSquadsInfo;
      hasClanSquadsInfo = _clanSquadsInfo != null;
    }

    public ClanWarStateChanges(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out clanWarId_);
            break;
          }
          case 18: {
            changedSquads_ = input.ReadMessageArray<global::Sh.ServerInteraction.ClanWarSquad>(tag, global::Sh.ServerInteraction.ClanWarSquad.DefaultInstance, extensionRegistry);
            break;
          }
          case 24:
          case 26: {
            removedSquadIds_ = input.ReadInt32Array(tag);
            break;
          }
          case 34: {
            battles_ = input.ReadMessageArray<global::Sh.ServerInteraction.ClanWarBattle>(tag, global::Sh.ServerInteraction.ClanWarBattle.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            pointBattleStates_ = input.ReadMessageArray<global::Sh.ServerInteraction.ClanWarPointBattleStateChange>(tag, global::Sh.ServerInteraction.ClanWarPointBattleStateChange.DefaultInstance, extensionRegistry);
            break;
          }
          case 50: {
            pointChanges_ = input.ReadMessageArray<global::Sh.ServerInteraction.ClanWarPointChanges>(tag, global::Sh.ServerInteraction.ClanWarPointChanges.DefaultInstance, extensionRegistry);
            break;
          }
          case 58: {
            clanWarResult_ = input.ReadMessage<global::Sh.ServerInteraction.ClanWarScoresResult>(global::Sh.ServerInteraction.ClanWarScoresResult.DefaultInstance, extensionRegistry);
            hasClanWarResult = true;
            break;
          }
          case 66: {
            clanSquadsInfo_ = input.ReadMessage<global::Sh.ServerInteraction.ClanSquadsInfo>(global::Sh.ServerInteraction.ClanSquadsInfo.DefaultInstance, extensionRegistry);
            hasClanSquadsInfo = true;
            break;
          }
        }
      }
      if (changedSquads_ == null) {
        changedSquads_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarSquad>();
      }
      if (removedSquadIds_ == null) {
        removedSquadIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      if (battles_ == null) {
        battles_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarBattle>();
      }
      if (pointBattleStates_ == null) {
        pointBattleStates_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarPointBattleStateChange>();
      }
      if (pointChanges_ == null) {
        pointChanges_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarPointChanges>();
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanWarStateChanges(input, extensionRegistry);
    }

    public static ClanWarStateChanges DefaultInstance {
      get { return defaultInstance; }
    }

    public override ClanWarStateChanges DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int ClanWarIdFieldNumber = 1;
    public int ClanWarId {
      get { return clanWarId_; }
    }

    public const int ChangedSquadsFieldNumber = 2;
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarSquad> ChangedSquadsList {
      get { return changedSquads_; }
    }
    public int ChangedSquadsCount {
      get { return changedSquads_.Count; }
    }
    public bool ChangedSquadsNullOrEmpty {
      get { return changedSquads_.Count == 0; }
    }

    public const int RemovedSquadIdsFieldNumber = 3;
    public sco::ReadOnlyCollection<int> RemovedSquadIdsList {
      get { return removedSquadIds_; }
    }
    public int RemovedSquadIdsCount {
      get { return removedSquadIds_.Count; }
    }
    public bool RemovedSquadIdsNullOrEmpty {
      get { return removedSquadIds_.Count == 0; }
    }

    public const int BattlesFieldNumber = 4;
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarBattle> BattlesList {
      get { return battles_; }
    }
    public int BattlesCount {
      get { return battles_.Count; }
    }
    public bool BattlesNullOrEmpty {
      get { return battles_.Count == 0; }
    }

    public const int PointBattleStatesFieldNumber = 5;
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarPointBattleStateChange> PointBattleStatesList {
      get { return pointBattleStates_; }
    }
    public int PointBattleStatesCount {
      get { return pointBattleStates_.Count; }
    }
    public bool PointBattleStatesNullOrEmpty {
      get { return pointBattleStates_.Count == 0; }
    }

    public const int PointChangesFieldNumber = 6;
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarPointChanges> PointChangesList {
      get { return pointChanges_; }
    }
    public int PointChangesCount {
      get { return pointChanges_.Count; }
    }
    public bool PointChangesNullOrEmpty {
      get { return pointChanges_.Count == 0; }
    }

    public const int ClanWarResultFieldNumber = 7;
    public bool HasClanWarResult {
      get { return hasClanWarResult; }
    }
    public global::Sh.ServerInteraction.ClanWarScoresResult ClanWarResult {
      get { return clanWarResult_; }
    }

    public const int ClanSquadsInfoFieldNumber = 8;
    public bool HasClanSquadsInfo {
      get { return hasClanSquadsInfo; }
    }
    public global::Sh.ServerInteraction.ClanSquadsInfo ClanSquadsInfo {
      get { return clanSquadsInfo_; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      output.WriteInt32(1, clanWarId_);
      if (changedSquads_.Count > 0) {
        output.WriteMessageArray(2, changedSquads_);
      }
      if (removedSquadIds_.Count > 0) {
        output.WriteInt32Array(3, removedSquadIds_);
      }
      if (battles_.Count > 0) {
        output.WriteMessageArray(4, battles_);
      }
      if (pointBattleStates_.Count > 0) {
        output.WriteMessageArray(5, pointBattleStates_);
      }
      if (pointChanges_.Count > 0) {
        output.WriteMessageArray(6, pointChanges_);
      }
      if (clanWarResult_ != null) {
        output.WriteMessage(7, clanWarResult_);
      }
      if (clanSquadsInfo_ != null) {
        output.WriteMessage(8, clanSquadsInfo_);
      }
    }

    public override int SerializedSize {
      get {
        int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, clanWarId_);
        foreach (global::Sh.ServerInteraction.ClanWarSquad element in changedSquads_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
        foreach (int element in removedSquadIds_) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, element);
        }
        foreach (global::Sh.ServerInteraction.ClanWarBattle element in battles_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
        foreach (global::Sh.ServerInteraction.ClanWarPointBattleStateChange element in pointBattleStates_) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
        foreach (global::Sh.ServerInteraction.ClanWarPointChanges element in pointChanges_) {
          size += pb::CodedOutputStream.ComputeMessageSize(6, element);
        }
        size += pb::CodedOutputStream.ComputeMessageSize(7, clanWarResult_);
        size += pb::CodedOutputStream.ComputeMessageSize(8, clanSquadsInfo_);
        return size;
      }
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      ClanWarStateChanges other = obj as ClanWarStateChanges;
      if (other == null) return false;
      if (!object.Equals(clanWarId_, other.clanWarId_)) return false;
      if (changedSquads_.Count != other.changedSquads_.Count) return false;
      for (int i = 0; i < changedSquads_.Count; i++) {
        if (!object.Equals(changedSquads_[i], other.changedSquads_[i])) return false;
      }
      if (removedSquadIds_.Count != other.removedSquadIds_.Count) return false;
      for (int i = 0; i < removedSquadIds_.Count; i++) {
        if (!object.Equals(removedSquadIds_[i], other.removedSquadIds_[i])) return false;
      }
      if (battles_.Count != other.battles_.Count) return false;
      for (int i = 0; i < battles_.Count; i++) {
        if (!object.Equals(battles_[i], other.battles_[i])) return false;
      }
      if (pointBattleStates_.Count != other.pointBattleStates_.Count) return false;
      for (int i = 0; i < pointBattleStates_.Count; i++) {
        if (!object.Equals(pointBattleStates_[i], other.pointBattleStates_[i])) return false;
      }
      if (pointChanges_.Count != other.pointChanges_.Count) return false;
      for (int i = 0; i < pointChanges_.Count; i++) {
        if (!object.Equals(pointChanges_[i], other.pointChanges_[i])) return false;
      }
      if (!object.Equals(clanWarResult_, other.clanWarResult_)) return false;
      if (!object.Equals(clanSquadsInfo_, other.clanSquadsInfo_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("clanWarId", true, clanWarId_, writer);
      PrintField("changedSquads", changedSquads_, writer);
      PrintField("removedSquadIds", removedSquadIds_, writer);
      PrintField("battles", battles_, writer);
      PrintField("pointBattleStates", pointBattleStates_, writer);
      PrintField("pointChanges", pointChanges_, writer);
      PrintField("clanWarResult", true, clanWarResult_, writer);
      PrintField("clanSquadsInfo", true, clanSquadsInfo_, writer);
    }
  }
}
