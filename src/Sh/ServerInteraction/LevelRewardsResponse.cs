/*
 * An immutable protocol-buffer message that pairs a level number with an ordered list of Reward
 * messages and extends BaseResponse under field number 219. It is built from values or parsed from
 * a coded stream; either path maps a missing reward list to a shared empty read-only collection.
 * WriteTo always emits the level and emits the rewards only when the list is non-empty, and
 * SerializedSize uses the same size calculation that WriteTo calls.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LevelRewardsResponse : pb::GeneratedMessageLite<LevelRewardsResponse> {
    /// <summary>
    /// This constructor produces level 0 with the cached empty reward collection.
    /// </summary>
    private LevelRewardsResponse() {
      rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
    }
    /// <summary>
    /// The default instance has level 0 and no rewards.
    /// </summary>
    private static readonly LevelRewardsResponse defaultInstance = new LevelRewardsResponse(0, (scg::IList<global::Sh.Settings.Reward>) null);
    static LevelRewardsResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }

    public static global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.LevelRewardsResponse> Cmd;
    public const int CmdFieldNumber = 219;
    public LevelRewardsResponse(int _level, scg::IList<global::Sh.Settings.Reward> _rewards) {
      level_ = _level;
      // The caller's list is wrapped, not copied, so mutating it afterwards changes what
      // RewardsList returns; null maps to the cached empty collection.
      rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
    }

    public LevelRewardsResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              {input.CheckLastTagZero();}
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 means field 1, varint encoded, and sets level_.
          case 8: {
            input.ReadInt32(out level_);
            break;
          }
          // Tag 18 means field 2, length-delimited, and carries the Reward messages.
          case 18: {
            rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // When the stream held no rewards, rewards_ is set to the empty collection so that Count can
      // be read safely later.
      if (rewards_ == null) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      {input.CheckLastTagZero();}
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new LevelRewardsResponse(input, extensionRegistry);
    }
    public static LevelRewardsResponse DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override LevelRewardsResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int level_;
    public int Level {
      get { return level_; }
    }

    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
    public bool RewardsNullOrEmpty {
      get { return rewards_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
        // The level is always emitted, even at 0, whereas an empty reward list emits nothing.
        output.WriteInt32(1, level_);
      if (rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray(2, rewards_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      {
        // For example, level 3 costs one tag byte plus one varint byte, 2 in total; a level of 128
        // or more needs a second varint byte, giving 3.
        size += pb::CodedOutputStream.ComputeInt32Size(1, level_);
        if (rewards_ != null) {
          foreach (global::Sh.Settings.Reward element in rewards_) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, element);
          }
        }
      }
      return size;
    }

    #region Lite runtime methods
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      LevelRewardsResponse other = obj as LevelRewardsResponse;
      if (other == null) return false;
      // Levels are compared first; the reward lists must then agree in count and, element by
      // element, in order.
      if (level_ != other.level_) return false;
      if (rewards_ != other.rewards_) {
        if (rewards_.Count != other.rewards_.Count) { return false; }
        for (int ix=0; ix < rewards_.Count; ix++) {
          if (!rewards_[ix].Equals(other.rewards_[ix])) return false;
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // The fields are printed in field-number order.
      PrintField("level", true, level_, writer);
      PrintField("rewards", rewards_, writer);
    }
    #endregion

  }
  
}

#endregion Designer generated code
