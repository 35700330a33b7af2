/*
 * An immutable protocol buffer message carrying an integer point id, three repeated fields (Reward
 * messages, BattleObject messages and integer mob ids), an optional enemies-initialized flag and
 * an optional PlayerOpponent message. An instance is built either from values through the public
 * constructor or by reading tags from a coded input stream, and is then only read through getters.
 * WriteTo and CalcSerializedSize walk the same fields in the same order with the same field
 * numbers. A change to one of them must be mirrored in the other and in the tag cases of the
 * parsing constructor.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FestivalPoint : pb::GeneratedMessageLite<FestivalPoint> {
    /// <summary>
    /// Gives each repeated field the cached empty read-only collection, so Count-based members work
    /// on an instance built this way.
    /// </summary>
    private FestivalPoint() { rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>(); generatedEnemies_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleObject>(); mobIds_ = pb::ReadOnlyCollectionsCache.Get<int>(); }

    /// <summary>
    /// Each non-null list is wrapped in a ReadOnlyCollection, which is a view over the caller's
    /// list rather than a copy, so later changes to that list show through. A null list becomes the
    /// cached empty collection. A non-null _enemiesInitialized marks the field present even when
    /// its value is false.
    /// </summary>
    public FestivalPoint(int _pointId, scg::IList<global::Sh.Settings.Reward> _rewards, scg::IList<global::Sh.ServerInteraction.BattleObject> _generatedEnemies, scg::IList<int> _mobIds, bool? _enemiesInitialized, global::Sh.ServerInteraction.PlayerOpponent _playerOpponent) {
      pointId_ = _pointId;
      rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>()
          : new sco::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
      generatedEnemies_ = _generatedEnemies == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleObject>()
          : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.BattleObject>(_generatedEnemies);
      mobIds_ = _mobIds == null ? pb::ReadOnlyCollectionsCache.Get<int>()
          : new sco::ReadOnlyCollection<int>(_mobIds);
      if (_enemiesInitialized != null) { enemiesInitialized_ = _enemiesInitialized.Value; hasEnemiesInitialized = true; }
      playerOpponent_ = _playerOpponent;
    }

    /// <summary>
    /// Reads tag after tag until the stream ends. A tag is the field number shifted left by three
    /// plus the wire type: 8 is field 1 as a varint, 18 and 26 are fields 2 and 3 as
    /// length-delimited messages, 56 is field 7 as a varint and 66 is field 8 as a message.
    /// </summary>
    public FestivalPoint(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0:
            // Tag 0 would mean field number 0, which protobuf never assigns, so it is rejected as
            // malformed input.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            // An end-group tag closes this message when it is nested as a group, so parsing stops
            // and returns here.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any other tag, such as a field this class has no case for, is passed to
            // ParseUnknownField together with the registry.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out pointId_);
            break;
          }
          case 18: {
            rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            generatedEnemies_ = input.ReadMessageArray<global::Sh.ServerInteraction.BattleObject>(tag, global::Sh.ServerInteraction.BattleObject.DefaultInstance, extensionRegistry);
            break;
          }
          // Field 4 is accepted either unpacked, one varint per tag (32 = 4<<3|0), or packed in
          // one length-delimited block (34 = 4<<3|2). Both forms are read through ReadInt32Array.
          case 32:
          case 34: {
            mobIds_ = input.ReadInt32Array(tag);
            break;
          }
          case 56: {
            // Presence comes from ReadBool's return value, so HasEnemiesInitialized becomes true
            // even when the value read is false.
            hasEnemiesInitialized = input.ReadBool(out enemiesInitialized_);
            break;
          }
          case 66: {
            playerOpponent_ = input.ReadMessage<global::Sh.ServerInteraction.PlayerOpponent>(global::Sh.ServerInteraction.PlayerOpponent.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      // A repeated field whose tag never appeared is still null after the loop. The shared empty
      // collection stands in so Count-based members and Equals can read it.
      if (rewards_ == null) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      if (generatedEnemies_ == null) {
        generatedEnemies_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleObject>();
      }
      if (mobIds_ == null) {
        mobIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      // Asks the stream to confirm that the last tag read was 0, meaning input ended at a message
      // boundary.
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Because false rather than null is passed, the default instance reports HasEnemiesInitialized
    /// as true with value false. Its lists are the cached empty collections and its PlayerOpponent
    /// is null.
    /// </summary>
    private static readonly FestivalPoint defaultInstance = new FestivalPoint(0, null, null, null, false, null);
    /// <summary>
    /// Reading TravelMap.Descriptor forces TravelMap's static initialization to run before this
    /// type is used. The comparison result itself is discarded.
    /// </summary>
    static FestivalPoint() { object.ReferenceEquals(global::Sh.ServerInteraction.TravelMap.Descriptor, null); }

    /// <summary>
    /// Factory hook that builds a fresh instance by running the parsing constructor on the given
    /// stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new FestivalPoint(input, extensionRegistry);
    }

    public static FestivalPoint DefaultInstance {
      get { return defaultInstance; }
    }

    public override FestivalPoint DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private int pointId_;
    public int PointId {
      get { return pointId_; }
    }

    private sco::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
    /// <summary>
    /// Only checks Count, so it relies on the constructors having replaced a missing list with the
    /// empty collection.
    /// </summary>
    public bool RewardsNullOrEmpty {
      get { return rewards_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }

    private sco::ReadOnlyCollection<global::Sh.ServerInteraction.BattleObject> generatedEnemies_;
    public bool GeneratedEnemiesNullOrEmpty {
      get { return generatedEnemies_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.BattleObject> GeneratedEnemiesList {
      get { return generatedEnemies_; }
    }

    private sco::ReadOnlyCollection<int> mobIds_;
    public bool MobIdsNullOrEmpty {
      get { return mobIds_.Count == 0; }
    }
    public sco::ReadOnlyCollection<int> MobIdsList {
      get { return mobIds_; }
    }

    /// <summary>
    /// Presence is tracked apart from the value, so an absent flag and an explicit false stay
    /// distinct on the wire and in Equals.
    /// </summary>
    private bool hasEnemiesInitialized;
    private bool enemiesInitialized_;
    public bool HasEnemiesInitialized {
      get { return hasEnemiesInitialized; }
    }
    public bool EnemiesInitialized {
      get { return enemiesInitialized_; }
    }

    private global::Sh.ServerInteraction.PlayerOpponent playerOpponent_;
    public bool HasPlayerOpponent {
      get { return playerOpponent_ != null; }
    }
    public global::Sh.ServerInteraction.PlayerOpponent PlayerOpponent {
      get { return playerOpponent_; }
    }

    /// <summary>
    /// PointId is written on every call, even when 0. Lists are written only when non-empty, and
    /// the flag and PlayerOpponent only when present.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, PointId);
      if (rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray(2, rewards_);
      }
      if (generatedEnemies_ != null && generatedEnemies_.Count > 0) {
        output.WriteMessageArray(3, generatedEnemies_);
      }
      if (mobIds_ != null && mobIds_.Count > 0) {
        output.WriteInt32Array(4, mobIds_);
      }
      if (hasEnemiesInitialized) {
        output.WriteBool(7, EnemiesInitialized);
      }
      if (playerOpponent_ != null) {
        output.WriteMessage(8, playerOpponent_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }


    /// <summary>
    /// Sums the encoded size of each field in the same order and under the same conditions that
    /// WriteTo uses.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, PointId);
      if (rewards_ != null) {
        foreach (global::Sh.Settings.Reward element in rewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (generatedEnemies_ != null) {
        foreach (global::Sh.ServerInteraction.BattleObject element in generatedEnemies_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      {
        // Mob ids are sized as unpacked varints: each value's own varint length plus one tag byte,
        // since tag 32 fits in one byte. For ids [5, 300] that is 1 + 2 data bytes plus 2 tag
        // bytes, 5 bytes in all.
        int dataSize = 0;
        foreach (int element in MobIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * mobIds_.Count;
      }
      if (hasEnemiesInitialized) {
        size += pb::CodedOutputStream.ComputeBoolSize(7, EnemiesInitialized);
      }
      if (playerOpponent_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, playerOpponent_);
      }
      return size;
    }
    /// <summary>
    /// Every instance hashes to 0, which keeps GetHashCode consistent with Equals for any two equal
    /// messages.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Compares field by field. Lists must match element by element in the same order, so [1, 2]
    /// and [2, 1] are unequal.
    /// </summary>
    public override bool Equals(object obj) {
      FestivalPoint other = obj as FestivalPoint;
      if (other == null) return false;
      if (pointId_ != other.pointId_) return false;
      if(rewards_.Count != other.rewards_.Count) { return false; }
      for (int ix=0; ix < rewards_.Count; ix++) {
        if (!rewards_[ix].Equals(other.rewards_[ix])) return false;
      }
      if(generatedEnemies_.Count != other.generatedEnemies_.Count) { return false; }
      for (int ix=0; ix < generatedEnemies_.Count; ix++) {
        if (!generatedEnemies_[ix].Equals(other.generatedEnemies_[ix])) return false;
      }
      if(mobIds_.Count != other.mobIds_.Count) { return false; }
      for (int ix=0; ix < mobIds_.Count; ix++) {
        if (!mobIds_[ix].Equals(other.mobIds_[ix])) return false;
      }
      // The flag's value counts only when it is present on both sides, so two instances that both
      // lack it are equal whatever enemiesInitialized_ holds.
      if (hasEnemiesInitialized != other.hasEnemiesInitialized ||
          (hasEnemiesInitialized && !enemiesInitialized_.Equals(other.enemiesInitialized_))) return false;
      // Two null opponents count as equal. When this side is set, the comparison is left to
      // PlayerOpponent.Equals.
      if ((playerOpponent_ == null && other.playerOpponent_ != null) ||
          (playerOpponent_ != null && !playerOpponent_.Equals(other.playerOpponent_))) return false;
      return true;
    }

    /// <summary>
    /// Passes true as the presence for pointId and the has flag or a null check for the optional
    /// fields, mirroring WriteTo's choices.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("pointId", true, pointId_, writer);
      PrintField("rewards", rewards_, writer);
      PrintField("generatedEnemies", generatedEnemies_, writer);
      PrintField("mobIds", mobIds_, writer);
      PrintField("enemiesInitialized", hasEnemiesInitialized, enemiesInitialized_, writer);
      PrintField("playerOpponent", playerOpponent_ != null, playerOpponent_, writer);
    }
  }

  #endregion

}

#endregion Designer generated code
