/*
 * Holds an immutable protocol-buffer response with a single Reward message (field 1) and a list of
 * Reward messages (field 2). The single reward is exposed through a property marked obsolete. Here
 * field 1 is the single message and field 2 the list, so tags 10 and 18 map the other way round
 * from the other responses in this namespace. The stream constructor decodes both fields by tag.
 * WriteTo and CalcSerializedSize each skip a null reward and add nothing for an empty list.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using pbd = global::System.Diagnostics;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class RandomRewardGoodResponse : pb::GeneratedMessageLite<RandomRewardGoodResponse>
    {
        private RandomRewardGoodResponse()
        {
            // Only the list is initialized, so reward_ remains null.
            rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
        }
        public RandomRewardGoodResponse(global::Sh.Settings.Reward _reward, scg::IList<global::Sh.Settings.Reward> _rewards)
        {
            reward_ = _reward;
            // A non-null list is wrapped, not copied, so later edits to it by the caller show
            // through. A null list becomes an empty collection.
            rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
        }
        [pbd::DebuggerNonUserCodeAttribute()]
        public RandomRewardGoodResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
        {
            uint tag;
            // Tag 10 is field 1 and tag 18 is field 2, both length-delimited. Tag 0 throws, an
            // end-group tag returns early, and anything else goes to ParseUnknownField.
            while (input.ReadTag(out tag))
            {
              switch(tag) {
                case 0:
                {
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default:
                {
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    input.CheckLastTagZero();
                    return;
                  }
                    ParseUnknownField(input, extensionRegistry, tag);
                  break;
                }
                case 10: {
                  reward_ = input.ReadMessage<global::Sh.Settings.Reward>(global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
                  break;
                }
                case 18: {
                  // Each tag-18 occurrence replaces the field with what ReadMessageArray returned.
                  rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
                  break;
                }
              }
            }
            
            // Without any field 2 in the input, the list would otherwise stay null.
            if (rewards_ == null) {
              rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
            }
            input.CheckLastTagZero();
        }
        /// <summary>
        /// The default has a null reward and an empty reward list.
        /// </summary>
        private static readonly RandomRewardGoodResponse defaultInstance = new RandomRewardGoodResponse(null, null);

        /// <summary>
        /// CmdFieldNumber and Cmd tie this response to BaseResponse as an extension, under number
        /// 238.
        /// </summary>
        public const int CmdFieldNumber = 238;
        public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse,
            global::Sh.ServerInteraction.RandomRewardGoodResponse> Cmd;
        
        [pbd::DebuggerNonUserCodeAttribute]
        static RandomRewardGoodResponse() {
          // Forces LocationResponses's static initialization before this type is used. The
          // comparison result is discarded.
          object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new RandomRewardGoodResponse(input, extensionRegistry);
        }
        
        public static RandomRewardGoodResponse DefaultInstance {
          [pbd::DebuggerNonUserCodeAttribute()]
          get { return defaultInstance; }
        }
        
        public override RandomRewardGoodResponse DefaultInstanceForType {
          [pbd::DebuggerNonUserCodeAttribute()]
          get { return DefaultInstance; }
        }

        private readonly global::Sh.Settings.Reward reward_;

        /// <summary>
        /// Callers of Reward get a compiler warning, yet field 1 is still read, written, compared
        /// and printed like any other field.
        /// </summary>
        [global::System.ObsoleteAttribute()]
        public global::Sh.Settings.Reward Reward {
          get { return reward_; }
        }

        public bool RewardsNullOrEmpty {
          // Only Count is checked, relying on the constructors having replaced a null list with an
          // empty one.
          get { return rewards_.Count == 0; }
        }
        private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
        public pbc::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
          get { return rewards_; }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          // A null reward and an empty list each contribute no bytes, in step with
          // CalcSerializedSize.
          if (reward_ != null) {
            output.WriteMessage(1, reward_);
          }
          if (rewards_ != null && rewards_.Count > 0) {
          output.WriteMessageArray(2, rewards_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        private int CalcSerializedSize()
        {
          int size = 0;
            if (reward_ != null) {
            // Example: a 12-byte reward plus two 8-byte list entries give (1 + 1 + 12) + 2 × (1 +
            // 1 + 8) = 14 + 20 = 34 bytes.
            size += pb::CodedOutputStream.ComputeMessageSize(1, reward_);
            }
            if (rewards_ != null) {
              foreach (global::Sh.Settings.Reward element in rewards_) {
                size += pb::CodedOutputStream.ComputeMessageSize(2, element);
              }
            }
          return size;
        }
        public override int GetHashCode() {
            // A constant hash stays consistent with Equals but puts every instance in one bucket.
            return 0;
        }
        
        public override bool Equals(object obj) {
            RandomRewardGoodResponse other = obj as RandomRewardGoodResponse;
            if (other == null) return false;
            // A null reward matches only null. A non-null reward defers to Reward.Equals.
            if (reward_ == null) {
              if (other.reward_ != null) return false;
            } else if (!reward_.Equals(other.reward_)) return false;
            // A shared collection object skips the loop. Otherwise the counts and then each
            // position must match, so reordered rewards compare unequal.
            if (rewards_ != other.rewards_) {
            if (rewards_.Count != other.rewards_.Count) return false;
            for (int i = 0; i < rewards_.Count; i++) {
              if (!rewards_[i].Equals(other.rewards_[i])) return false;
            }
            }
            return true;
        }

        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("reward", true, reward_, writer);
            PrintField("rewards", rewards_, writer);
        }
    }
    
}
