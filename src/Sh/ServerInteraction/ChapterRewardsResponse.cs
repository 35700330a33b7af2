/*
 * An immutable protocol-buffer message that pairs a chapter id with an ordered list of Reward
 * messages and extends BaseResponse under field number 221. Instances come from the value
 * constructor or from parsing a coded stream, and an absent reward list always ends up as the
 * shared empty read-only collection. Serialization always writes the chapter id and writes the
 * rewards only when there are some, and SerializedSize uses the same size calculation that WriteTo
 * calls.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChapterRewardsResponse : pb::GeneratedMessageLite<ChapterRewardsResponse> {
    /// <summary>
    /// This constructor leaves chapterId_ at 0 and points rewards_ at the cached empty collection.
    /// </summary>
    private ChapterRewardsResponse() {
      rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
    }
    /// <summary>
    /// The default instance is chapter 0 with no rewards.
    /// </summary>
    private static readonly ChapterRewardsResponse defaultInstance = new ChapterRewardsResponse(0, (scg::IList<global::Sh.Settings.Reward>) null);
    static ChapterRewardsResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }

    public static global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ChapterRewardsResponse> Cmd;
    public const int CmdFieldNumber = 221;
    public ChapterRewardsResponse(int _chapterId, scg::IList<global::Sh.Settings.Reward> _rewards) {
      chapterId_ = _chapterId;
      // A null list becomes the cached empty collection; any other list is wrapped rather than
      // copied, so the caller's later edits remain visible.
      rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
    }

    public ChapterRewardsResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8 is field 1 with wire type 0 (varint), read straight into the readonly field.
          case 8: {
            input.ReadInt32(out chapterId_);
            break;
          }
          // Tag 18 is field 2 with wire type 2, since (2 << 3) | 2 = 18, the length-delimited form
          // of each Reward.
          case 18: {
            rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // This fallback covers a stream with no field 2, so RewardsNullOrEmpty can read Count.
      if (rewards_ == null) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      {input.CheckLastTagZero();}
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ChapterRewardsResponse(input, extensionRegistry);
    }
    public static ChapterRewardsResponse DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override ChapterRewardsResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int chapterId_;
    public int ChapterId {
      get { return chapterId_; }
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
        // The chapter id is written even when it is 0, so the default instance still serializes to
        // 2 bytes: tag 8 followed by value 0.
        output.WriteInt32(1, chapterId_);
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
        // The size counts the tag and the varint: chapter 5 gives 1 + 1 = 2 bytes, while -1 is
        // sign-extended to a 10-byte varint and gives 11.
        size += pb::CodedOutputStream.ComputeInt32Size(1, chapterId_);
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
      ChapterRewardsResponse other = obj as ChapterRewardsResponse;
      if (other == null) return false;
      // The scalar id is compared before the list scan; the rewards must then match in count and
      // in order.
      if (chapterId_ != other.chapterId_) return false;
      if (rewards_ != other.rewards_) {
        if (rewards_.Count != other.rewards_.Count) { return false; }
        for (int ix=0; ix < rewards_.Count; ix++) {
          if (!rewards_[ix].Equals(other.rewards_[ix])) return false;
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("chapterId", true, chapterId_, writer);
      PrintField("rewards", rewards_, writer);
    }
    #endregion

  }
  
}

#endregion Designer generated code
