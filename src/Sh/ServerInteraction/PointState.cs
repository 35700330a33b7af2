/*
 * PointState is an immutable message holding a point id plus lists of rewards and battle objects,
 * built either from values or by parsing a coded stream. Parsing maps wire tags to the three
 * fields, then swaps any list that never appeared for a shared empty one. Serialization writes
 * fields 1, 2 and 3 in that order, with the size computed field by field. Equality compares the
 * id, then both lists element by element.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PointState : pb::GeneratedMessageLite<PointState> {
    /// <summary>
    /// Shared instance with id 0 and empty lists, built in the static constructor and returned by
    /// DefaultInstance.
    /// </summary>
    private static readonly PointState defaultInstance;
    private readonly int pointId_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.BattleObject> mobs_;
    private PointState() {
      rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      mobs_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleObject>();
    }
    
    /// <summary>
    /// The lists are wrapped, not copied, so later changes to the caller's lists show through; a
    /// null list becomes the cached empty collection.
    /// </summary>
    public PointState(int _pointId, scg::IList<global::Sh.Settings.Reward> _rewards, scg::IList<global::Sh.ServerInteraction.BattleObject> _mobs) {
      this.pointId_ = _pointId;
      
      this.rewards_ = _rewards == null
        ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>()
        : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
      
      this.mobs_ = _mobs == null
        ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleObject>()
        : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.BattleObject>(_mobs);
      
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PointState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      // Each tag is (field number << 3) | wire type, so field 1 as a varint is 8, and fields 2 and
      // 3 as length-delimited data are 18 and 26.
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            // Tag 0 is not a valid field key, so reading stops with an exception.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is read as part of an enclosing group.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Unrecognised fields are handed to the base class rather than rejected.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out pointId_);
            break;
          }
          case 18: {
            // The returned collection is stored in the field.
            rewards_ = input.ReadMessageArray(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            mobs_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.BattleObject.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // A list field that never appeared in the input is still null here, and the Count checks in
      // the NullOrEmpty properties need a non-null collection.
      if (rewards_ == null) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      if (mobs_ == null) {
        mobs_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleObject>();
      }
      input.CheckLastTagZero();
    }
    
    static PointState() {
      defaultInstance = new PointState(0, null, null);
      // Reading TravelMap.Descriptor makes that type's static setup run before this type is used.
      object.ReferenceEquals(global::Sh.ServerInteraction.TravelMap.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input,
        pb::ExtensionRegistry extensionRegistry) {
      return new PointState(input, extensionRegistry);
    }
    
    public static PointState DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PointState DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int PointId {
      get { return pointId_; }
    }
    
    /// <summary>
    /// The list is never null after construction, so this checks only Count.
    /// </summary>
    public bool RewardsNullOrEmpty {
      get { return rewards_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }
    public bool MobsNullOrEmpty {
      get { return mobs_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.BattleObject> MobsList {
      get { return mobs_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Field 1 is written even when it is 0, while empty lists are left out completely.
      output.WriteInt32(1, pointId_);
      if (rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray(2, rewards_);
      }
      if (mobs_ != null && mobs_.Count > 0) {
        output.WriteMessageArray(3, mobs_);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// For example, with id 0 and no lists the size is 2: one byte for tag 8 and one for the value.
    /// A negative id takes 10 value bytes, because protobuf encodes a negative int32 as a 10-byte
    /// varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, pointId_);
      if (rewards_ != null) {
        foreach (global::Sh.Settings.Reward element in rewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (mobs_ != null) {
        foreach (global::Sh.ServerInteraction.BattleObject element in mobs_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      // Every instance hashes to 0.
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      PointState other = obj as PointState;
      if (other == null) return false;
      if (PointId != other.PointId) return false;
      // Instances built with no lists share the same cached empty collection, so this reference
      // check skips the loop for them.
      if (RewardsList != other.RewardsList) {
        if (RewardsList.Count != other.RewardsList.Count) return false;
        for (int ix = 0; ix < RewardsList.Count; ix++) {
          if (!RewardsList[ix].Equals(other.RewardsList[ix])) return false;
        }
      }
      if (MobsList != other.MobsList) {
        if (MobsList.Count != other.MobsList.Count) return false;
        for (int ix = 0; ix < MobsList.Count; ix++) {
          if (!MobsList[ix].Equals(other.MobsList[ix])) return false;
        }
      }
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("pointId", true, pointId_, writer);
      PrintField("rewards", rewards_, writer);
      PrintField("mobs", mobs_, writer);
    }
  }
  
  #endregion
  
}
