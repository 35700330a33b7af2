/*
 * Holds the rewards of a bonus battle, tagged with a bonus type, as an immutable lite
 * protocol-buffers message. It can be built from a type and a list, decoded from a stream, or
 * taken from the shared default instance. Decoding and encoding use field 1 for the type and field
 * 2 for the repeated rewards. The constructors swap a null reward list for an empty cached
 * collection, so RewardsNullOrEmpty and Equals can read Count without a null check.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
    #region Messages

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class BonusBattleRewards : pb::GeneratedMessageLite<BonusBattleRewards> {
      /// <summary>
      /// Shared instance with type PREMIUM and an empty reward list.
      /// </summary>
      private static readonly BonusBattleRewards defaultInstance;

      private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
      /// <summary>
      /// The initializer also applies to the stream constructor, so input with no field-1 tag stays
      /// PREMIUM.
      /// </summary>
      private readonly global::Sh.ServerInteraction.BattleBonusType type_ = global::Sh.ServerInteraction.BattleBonusType.PREMIUM;
      private BonusBattleRewards() {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      
      /// <summary>
      /// A non-null list is wrapped, not copied, so later changes to it show through.
      /// </summary>
      public BonusBattleRewards(global::Sh.ServerInteraction.BattleBonusType _type, scg::IList<global::Sh.Settings.Reward> _rewards) {
        type_ = _type;
        rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
      }
      static BonusBattleRewards() {
        defaultInstance = new BonusBattleRewards(global::Sh.ServerInteraction.BattleBonusType.PREMIUM, null);
      	// Reading Battle.Descriptor makes Battle's static initialization run first; the result is
      	// discarded.
      	object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
      }
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new BonusBattleRewards(input, extensionRegistry);
      }

      public static BonusBattleRewards DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override BonusBattleRewards DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      #region Reflection and WriteTo

      /// <summary>
      /// Reads tags until the stream ends: 8 = (1 &lt;&lt; 3) | 0 is the type as a varint, and 18 =
      /// (2 &lt;&lt; 3) | 2 is a length-delimited reward.
      /// </summary>
      public BonusBattleRewards(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        uint tag;
        while (input.ReadTag(out tag)) {
          switch(tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group, and the method
              // returns straight away.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 8: {
              input.ReadEnum(ref type_);
              break;
            }
            case 18: {
              rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        // When no reward was read, the list gets the empty collection instead of null.
        if (rewards_ == null) {
          rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
        }
        input.CheckLastTagZero();
      }
      

      public override int SerializedSize { 
        get { return CalcSerializedSize(); }
      }
      
      /// <summary>
      /// The type is always counted, even when it is PREMIUM, and each reward adds its tagged,
      /// length-prefixed size, so no rewards adds 0.
      /// </summary>
      private int CalcSerializedSize()
      {
          int size = 0;
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) this.Type);
            if (rewards_ != null) {
              foreach (global::Sh.Settings.Reward element in rewards_) {
                size += pb::CodedOutputStream.ComputeMessageSize(2, element);
              }
            }
          return size;
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
          output.WriteEnum(1, (int) this.type_, this.type_);
          // An empty reward list writes nothing, which matches its size of 0.
          if ((this.rewards_ != null) && (this.rewards_.Count > 0)) {
            output.WriteMessageArray(2, this.rewards_);
          }
      }

      #endregion

      public global::Sh.ServerInteraction.BattleBonusType Type {
        get { return type_; }
      }
      
      public bool RewardsNullOrEmpty {
        get { return rewards_.Count == 0; }
      }
      public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
        get { return rewards_; }
      }
      
      public override int GetHashCode() {
        return 0;
      }

      /// <summary>
      /// Equal means the same type and rewards equal one by one in the same order; the same
      /// collection instance counts as equal at once.
      /// </summary>
      public override bool Equals(object obj) {
        BonusBattleRewards other = obj as BonusBattleRewards;
        if (other == null) return false;
        
        if (type_ != other.type_) return false;
        if (rewards_ != other.rewards_) {
          if (rewards_.Count != other.rewards_.Count) return false;
          for (int ix=0; ix < rewards_.Count; ix++)
            if (!rewards_[ix].Equals(other.rewards_[ix])) return false;
        }
        return true;
      }

      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("type", true, type_, writer);
        PrintField("rewards", rewards_, writer);
      }
    }
    #endregion
    
}
