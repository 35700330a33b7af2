/*
 * Carries the outcome of a finished craft as two int32 values and a read-only list of Reward
 * messages, encoded as fields 1, 2 and 3. Once a constructor returns, the instance does not
 * change. The stream constructor fills the fields from tags in whatever order they arrive and
 * leaves any absent int at 0. WriteTo always emits both ints but emits the rewards only when there
 * are some, and CalcSerializedSize mirrors that field by field. The Cmd field is typed as an
 * extension of BaseResponse under field number 230.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CompleteCraftResponse : global::Google.ProtocolBuffers.GeneratedMessageLite<CompleteCraftResponse> {
    /// <summary>
    /// Default message: both ints 0 and, because the list argument is null, an empty rewards
    /// collection.
    /// </summary>
    private static readonly CompleteCraftResponse defaultInstance = new CompleteCraftResponse(0, 0, null);
    
    private readonly int workshopRoomId_;
    private readonly int craftElementId_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
    
    public const int CmdFieldNumber = 230;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CompleteCraftResponse> Cmd = null;
    
    static CompleteCraftResponse() {
      // Touching LocationResponses.Descriptor forces that class's static initialization first; the
      // comparison result is unused.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }
    
    /// <summary>
    /// Leaves both ints at their default 0 and gives rewards the cached empty collection so the
    /// list is never null.
    /// </summary>
    private CompleteCraftResponse() {
      rewards_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
    }
    
    public CompleteCraftResponse(int _workshopRoomId, int _craftElementId, global::System.Collections.Generic.IList<global::Sh.Settings.Reward> _rewards) {
      workshopRoomId_ = _workshopRoomId;
      craftElementId_ = _craftElementId;
      if (_rewards != null) {
        // The caller's list is wrapped, not copied, so edits to it afterwards are visible through
        // RewardsList.
        rewards_ = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
      } else {
        rewards_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
    }
    
    public CompleteCraftResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // A zero tag cannot name any field, so parsing stops with an exception.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes this message when it was embedded as a group, so the loop is
            // left early.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // Tag 8 is field 1 as a varint (1 << 3 | 0). A repeated tag overwrites the earlier
            // value, so the last one read wins.
            input.ReadInt32(out workshopRoomId_);
            break;
          }
          case 16: {
            // Tag 16 is field 2 as a varint (2 << 3 | 0).
            input.ReadInt32(out craftElementId_);
            break;
          }
          case 26: {
            // Tag 26 is field 3, length-delimited (3 << 3 | 2).
            rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // When no tag 26 arrived, the list falls back to the cached empty collection so RewardsList
      // is never null after a normal end of input.
      if (rewards_ == null) {
        rewards_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      input.CheckLastTagZero();
    }
    
    public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CompleteCraftResponse(input, extensionRegistry);
    }
    
    public static CompleteCraftResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CompleteCraftResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int WorkshopRoomId {
      get { return workshopRoomId_; }
    }
    
    public int CraftElementId {
      get { return craftElementId_; }
    }
    
    public bool RewardsNullOrEmpty {
      get { return rewards_.Count == 0;}
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }
    
    #region Serialization
    #region SerializeTo
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Both ints are written unconditionally, so workshopRoomId 0 still costs two bytes: one for
      // tag 8 and one for the varint 0.
      output.WriteInt32(1, workshopRoomId_);
      output.WriteInt32(2, craftElementId_);
      // Rewards are skipped when empty, so the output carries no tag 26 at all.
      if (rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray(3, rewards_);
      }
    }
    #endregion
    
    #region Size calculators
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      // This must stay in step with WriteTo. The two int fields are always counted, and then each
      // reward adds one ComputeMessageSize term. With ids 5 and 7 and no rewards, the total is 2 +
      // 2 = 4.
      size += pb::CodedOutputStream.ComputeInt32Size(1, workshopRoomId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, craftElementId_);
      if (rewards_ != null) {
        foreach (global::Sh.Settings.Reward element in rewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }
    #endregion
    
    #endregion
    
    public override int GetHashCode() {
      // A constant hash keeps equal instances hashing alike, since Equals compares contents.
      return 0;
    }
    public override bool Equals(object obj) {
      CompleteCraftResponse other = obj as CompleteCraftResponse;
      if (other == null) {
        return false;
      }
      // Cheap int comparisons run before the reward list; rewards then must match by count and by
      // position.
      if (workshopRoomId_ != other.workshopRoomId_) return false;
      if (craftElementId_ != other.craftElementId_) return false;
      // Identical collection references need no element walk.
      if(!object.ReferenceEquals(rewards_, other.rewards_)) {
        if (rewards_.Count != other.rewards_.Count) {
          return false;
        }
        for (int ix=0; ix < rewards_.Count; ix++) {
          if (!rewards_[ix].Equals(other.rewards_[ix])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("workshopRoomId", true, workshopRoomId_, writer);
      PrintField("craftElementId", true, craftElementId_, writer);
      PrintField("rewards", rewards_, writer);
    }
  }
  
}
