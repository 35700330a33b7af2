/*
 * Carries a read-only list of Reward messages for a tutorial step and encodes it as repeated field
 * 1 in the protocol buffer wire format. Callers build it from a list, which is wrapped, or the
 * stream constructor parses it, filling an empty collection when no rewards arrive. Serialization
 * writes nothing for an empty list, and the size calculation agrees with that. The Cmd field is
 * typed as an extension of BaseResponse under field number 235.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TutorialStepRewardResponse : global::Google.ProtocolBuffers.GeneratedMessageLite<TutorialStepRewardResponse> {
    /// <summary>
    /// The shared default holds the cached empty reward collection, produced by passing null.
    /// </summary>
    private static readonly TutorialStepRewardResponse defaultInstance = new TutorialStepRewardResponse((global::System.Collections.Generic.IList<global::Sh.Settings.Reward>)null);
    
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
    
    public const int CmdFieldNumber = 235;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.TutorialStepRewardResponse> Cmd = null;
    
    static TutorialStepRewardResponse() {
      // Accessing LocationResponses.Descriptor triggers that class's static initialization before
      // this type is used; the comparison has no other effect.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }
    
    public TutorialStepRewardResponse(global::System.Collections.Generic.IList<global::Sh.Settings.Reward> _rewards) {
      if (_rewards != null) {
        // The wrapper is a read-only view over the caller's list, not a copy.
        rewards_ = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
      } else {
        rewards_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
    }
    
    public TutorialStepRewardResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // Tag 0 can never start a field, so the input is rejected.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // On an end-group tag this message is complete, and the constructor returns after its
            // check.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any other unlisted tag is passed to ParseUnknownField so the remaining bytes still
            // parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // Tag 10 is field 1, length-delimited (1 << 3 | 2), holding the reward messages.
            rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // With no rewards read, the cached empty collection avoids a null list.
      if (rewards_ == null) {
        rewards_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      input.CheckLastTagZero();
    }
    
    public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TutorialStepRewardResponse(input, extensionRegistry);
    }
    
    public static TutorialStepRewardResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TutorialStepRewardResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool RewardsNullOrEmpty {
      // Reads Count directly; true for zero rewards.
      get { return rewards_.Count == 0;}
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }
    
    #region Serialization
    #region SerializeTo
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // No rewards means no bytes, and CalcSerializedSize likewise returns 0.
      if (rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray(1, rewards_);
      }
    }
    #endregion
    
    #region Size calculators
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Adds, for each reward, the size of its field-1 tag, length prefix and body; the value is not
    /// cached.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (rewards_ != null) {
        foreach (global::Sh.Settings.Reward element in rewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
    #endregion
    
    #endregion
    
    public override int GetHashCode() {
      // A single hash value for every instance keeps it consistent with Equals.
      return 0;
    }
    public override bool Equals(object obj) {
      TutorialStepRewardResponse other = obj as TutorialStepRewardResponse;
      if (other == null) {
        return false;
      }
      // The same collection object counts as equal without a walk; otherwise rewards must agree in
      // number and in order.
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
      PrintField("rewards", rewards_, writer);
    }
  }
  
}
