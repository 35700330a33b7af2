/*
 * Holds an immutable reply listing Reward messages in order and converts it to and from the
 * protobuf wire format. Rewards come through the list constructor, which wraps the caller's list
 * or substitutes a cached empty collection for null. They can also come through the stream
 * constructor, which reads them from tag 10 and substitutes the same empty collection when none
 * were read. WriteTo and CalcSerializedSize emit and measure each reward as field 1, and both
 * produce nothing for an empty list.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;
namespace Sh.ServerInteraction {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RewardsListGoodResponse : pb::GeneratedMessageLite<RewardsListGoodResponse> {

    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
    /// <summary>
    /// Field number 525 for carrying this reply as a BaseResponse extension through Cmd.
    /// </summary>
    public const int CmdFieldNumber = 525;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.RewardsListGoodResponse> Cmd;
    /// <summary>
    /// The default instance holds the cached empty reward list.
    /// </summary>
    private static readonly RewardsListGoodResponse defaultInstance = new RewardsListGoodResponse(null);
    public RewardsListGoodResponse(scg::IList<global::Sh.Settings.Reward> _rewards) {
      // A non-null list is wrapped, not copied, so changes made through the caller's list stay
      // visible in RewardsList.
      rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new sco::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
    }

    public RewardsListGoodResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
        case 10: {
          // Tag 10 is length-delimited field 1. Each occurrence replaces rewards_ with the
          // collection ReadMessageArray returns for it, with Reward.DefaultInstance as element
          // prototype.
          rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
          break;
        }
      }
      }
      // Without any tag 10 the field is still null here; the empty collection lets
      // RewardsNullOrEmpty and Equals read Count.
      if (rewards_ == null) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      input.CheckLastTagZero();
    }
    static RewardsListGoodResponse() {
      // Reading LocationResponses.Descriptor triggers that type's static initialization; the
      // comparison value is unused.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }
    #region Rest of Message definition...
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RewardsListGoodResponse(input, extensionRegistry);
    }

    public static RewardsListGoodResponse DefaultInstance {
      get { return defaultInstance; } 
    }

    public override RewardsListGoodResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public bool RewardsNullOrEmpty {
      // True only for an empty list; it reads Count without a null check.
      get { return rewards_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.Reward>(1, rewards_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int serialized = 0;
      if (rewards_ != null) {
      foreach (global::Sh.Settings.Reward element in rewards_) {
        // Each reward costs a tag byte, a length varint and its bytes, so rewards of 2 and 5 bytes
        // give (1 + 1 + 2) + (1 + 1 + 5) = 11.
        serialized += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      }
      
      return serialized;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      RewardsListGoodResponse other = obj as RewardsListGoodResponse;
      if (other == null) return false;
      {
        // Order matters here. Identical instances match at once; otherwise the lengths must agree,
        // and then each pair of rewards at the same index must be equal.
        if (rewards_ != other.rewards_) {
          if (rewards_.Count != other.rewards_.Count) {
            return false;
          }
          for (int ix = 0; ix < rewards_.Count; ix++) {
            if (!rewards_[ix].Equals(other.rewards_[ix])) {
              return false;
            }
          }
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("rewards", rewards_, writer);
    }
    #endregion
  }
  #endregion 


}

#endregion Designer generated code
