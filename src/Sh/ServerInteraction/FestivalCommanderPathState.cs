/*
 * Defines an immutable message, attached to FestivalContentState as extension field 102, that
 * pairs an int path id with two ordered lists of nested messages. One list holds SlotRewardPreview
 * entries, a slot id plus a RewardPreview; the other holds UnlockedSlot entries, a slot id plus a
 * Reward. The public and private constructors fill a missing list with a cached empty read-only
 * collection, and the parsing constructor does the same for lists absent from the input; the
 * Count-based members depend on this. WriteTo and SerializedSize share CalcSerializedSize. The
 * nested types follow the same parse, size, write and compare pattern, with one int and one
 * optional message each.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FestivalCommanderPathState : pb::GeneratedMessageLite<FestivalCommanderPathState> {
    private static readonly FestivalCommanderPathState defaultInstance;
    
    /// <summary>
    /// Extension number 102 on FestivalContentState. The other festival extensions here use 104 and
    /// 105, so this number has to stay distinct from them.
    /// </summary>
    public const int ExtFieldNumber = 102;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.FestivalContentState, global::Sh.ServerInteraction.FestivalCommanderPathState> Ext;
    
    private readonly int commanderPathId_;
    /// <summary>
    /// Both lists are read-only wrappers. Code below reads Count on them without a null check, so
    /// they must hold a collection rather than null.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.FestivalCommanderPathState.Types.SlotRewardPreview> slotPreviews_;
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.FestivalCommanderPathState.Types.UnlockedSlot> unlockedSlots_;
    private FestivalCommanderPathState() {
      slotPreviews_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalCommanderPathState.Types.SlotRewardPreview>();
      unlockedSlots_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalCommanderPathState.Types.UnlockedSlot>();
    }
    
    /// <summary>
    /// A null list becomes the cached empty collection from ReadOnlyCollectionsCache. Any other
    /// list is wrapped in a ReadOnlyCollection, which does not copy it, so later changes the caller
    /// makes to that list remain visible through this message.
    /// </summary>
    public FestivalCommanderPathState(
      int _commanderPathId,
      scg::IList<global::Sh.ServerInteraction.FestivalCommanderPathState.Types.SlotRewardPreview> _slotPreviews,
      scg::IList<global::Sh.ServerInteraction.FestivalCommanderPathState.Types.UnlockedSlot> _unlockedSlots) {
      commanderPathId_ = _commanderPathId;
      slotPreviews_ = _slotPreviews == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalCommanderPathState.Types.SlotRewardPreview>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.FestivalCommanderPathState.Types.SlotRewardPreview>(_slotPreviews);
      unlockedSlots_ = _unlockedSlots == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalCommanderPathState.Types.UnlockedSlot>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.FestivalCommanderPathState.Types.UnlockedSlot>(_unlockedSlots);
    }
    /// <summary>
    /// Field numbers come from the tags. Tag 8 is field 1 as a varint, (1 &lt;&lt; 3) | 0. Tags 18
    /// and 26 are fields 2 and 3 as length-delimited, (2 &lt;&lt; 3) | 2 and (3 &lt;&lt; 3) | 2.
    /// Tag 0 throws, an end-group tag returns, and other tags go to ParseUnknownField.
    /// </summary>
    public FestivalCommanderPathState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }   
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          case 8: {
            input.ReadInt32(out commanderPathId_);
            break;
          }
          case 18: {
            // ReadMessageArray is given the matched tag and the element's default instance. If
            // this case runs again, the assignment replaces what the field held before.
            slotPreviews_ = input.ReadMessageArray<global::Sh.ServerInteraction.FestivalCommanderPathState.Types.SlotRewardPreview>(tag, global::Sh.ServerInteraction.FestivalCommanderPathState.Types.SlotRewardPreview.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            unlockedSlots_ = input.ReadMessageArray<global::Sh.ServerInteraction.FestivalCommanderPathState.Types.UnlockedSlot>(tag, global::Sh.ServerInteraction.FestivalCommanderPathState.Types.UnlockedSlot.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Lists never seen in the input are still null here and get the cached empty collection, so
      // Count-based members such as SlotPreviewsNullOrEmpty can read them.
      if (slotPreviews_ == null) {
        slotPreviews_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalCommanderPathState.Types.SlotRewardPreview>();
      }
      if (unlockedSlots_ == null) {
        unlockedSlots_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalCommanderPathState.Types.UnlockedSlot>();
      }
      input.CheckLastTagZero();
    }
    static FestivalCommanderPathState() {
      // The default has id 0, and the null arguments give it two empty lists. The
      // Festival.Descriptor read only runs that class's static initialisation, and its result is
      // unused.
      defaultInstance = new FestivalCommanderPathState(0, null, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.Festival.Descriptor, null);
    }
    /// <summary>
    /// Lets an instance such as DefaultInstance act as a factory, parsing a new message from a
    /// stream through the stream constructor.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
     return new FestivalCommanderPathState(input, extensionRegistry);
    }
    
    public static FestivalCommanderPathState DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override FestivalCommanderPathState DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int CommanderPathId {
      get { return commanderPathId_; }
    }
    
    /// <summary>
    /// Tests Count only, so it needs slotPreviews_ to be non-null. An empty or defaulted list gives
    /// true.
    /// </summary>
    public bool SlotPreviewsNullOrEmpty {
      get { return slotPreviews_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.FestivalCommanderPathState.Types.SlotRewardPreview> SlotPreviewsList {
      get { return slotPreviews_; }
    }
    
    public bool UnlockedSlotsNullOrEmpty {
      get { return unlockedSlots_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.FestivalCommanderPathState.Types.UnlockedSlot> UnlockedSlotsList {
      get { return unlockedSlots_; }
    }
    
    /// <summary>
    /// The id is written on every call, even when it is 0, while each list is written only if it
    /// has elements. CalcSerializedSize agrees, because an empty list adds nothing in its loop.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
        output.WriteInt32(1, commanderPathId_);
        if (slotPreviews_ != null && slotPreviews_.Count > 0) {
          output.WriteMessageArray(2, slotPreviews_);
        }
        if (unlockedSlots_ != null && unlockedSlots_.Count > 0) {
          output.WriteMessageArray(3, unlockedSlots_);
        }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Example: id 5, one slot preview whose own encoding is 6 bytes, and no unlocked slots. Field
    /// 1 costs 1 tag byte plus 1 varint byte, and the preview costs 1 tag byte, 1 length byte and 6
    /// bytes, so 2 + 8 = 10. A negative id costs 11 bytes for field 1, as negative int32 values
    /// take a 10-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, commanderPathId_);
      if (slotPreviews_ != null) {
        foreach (global::Sh.ServerInteraction.FestivalCommanderPathState.Types.SlotRewardPreview element in slotPreviews_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (unlockedSlots_ != null) {
        foreach (global::Sh.ServerInteraction.FestivalCommanderPathState.Types.UnlockedSlot element in unlockedSlots_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }
    
    /// <summary>
    /// One fixed value for all instances, so the hash never contradicts Equals.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      FestivalCommanderPathState other = obj as FestivalCommanderPathState;
      if (other == null) return false;
      if (commanderPathId_ != other.commanderPathId_) return false;
      // Same-reference lists, such as two messages sharing one cached empty collection, count as
      // equal without a walk. Otherwise the counts must match and elements are compared in order,
      // so the same items in a different order make the messages unequal.
      if (!object.ReferenceEquals(slotPreviews_, other.slotPreviews_)) {
        if (slotPreviews_.Count != other.slotPreviews_.Count) return false;
        for (int ixSlotPreviews = 0; ixSlotPreviews < slotPreviews_.Count; ixSlotPreviews++) {
          if (!slotPreviews_[ixSlotPreviews].Equals(other.slotPreviews_[ixSlotPreviews])) return false;
        }
      }
      if (!object.ReferenceEquals(unlockedSlots_, other.unlockedSlots_)) {
        if (unlockedSlots_.Count != other.unlockedSlots_.Count) return false;
        for (int ixUnlockedSlots = 0; ixUnlockedSlots < unlockedSlots_.Count; ixUnlockedSlots++) {
          if (!unlockedSlots_[ixUnlockedSlots].Equals(other.unlockedSlots_[ixUnlockedSlots])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("commanderPathId", true, commanderPathId_, writer);
      PrintField<global::Sh.ServerInteraction.FestivalCommanderPathState.Types.SlotRewardPreview>("slotPreviews", slotPreviews_, writer);
      PrintField<global::Sh.ServerInteraction.FestivalCommanderPathState.Types.UnlockedSlot>("unlockedSlots", unlockedSlots_, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class SlotRewardPreview : pb::GeneratedMessageLite<SlotRewardPreview> {
        private static readonly SlotRewardPreview defaultInstance;
        
        private readonly int slotId_;
        private readonly global::Sh.ServerInteraction.RewardPreview rewardPreview_;
        private SlotRewardPreview() { }
        
        public SlotRewardPreview(
          int _slotId,
          global::Sh.ServerInteraction.RewardPreview _rewardPreview) {
          slotId_ = _slotId;
          rewardPreview_ = _rewardPreview;
        }
        /// <summary>
        /// Tag 8 fills the slot id from a varint, and tag 18 fills the RewardPreview from a
        /// length-delimited field. A repeated tag 18 replaces the earlier preview rather than
        /// merging into it.
        /// </summary>
        public SlotRewardPreview(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0:
                throw pb::InvalidProtocolBufferException.InvalidTag();
              default:
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }   
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              case 8: {
                input.ReadInt32(out slotId_);
                break;
              }
              case 18: {
                rewardPreview_ = input.ReadMessage<global::Sh.ServerInteraction.RewardPreview>(global::Sh.ServerInteraction.RewardPreview.DefaultInstance, extensionRegistry); break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        static SlotRewardPreview() {
          // Default slot id 0 and no preview. The Festival.Descriptor read only forces that
          // class's static initialisation.
          defaultInstance = new SlotRewardPreview(0, null);
          object.ReferenceEquals(global::Sh.ServerInteraction.Festival.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
         return new SlotRewardPreview(input, extensionRegistry);
        }
        
        public static SlotRewardPreview DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override SlotRewardPreview DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int SlotId {
          get { return slotId_; }
        }
        
        public global::Sh.ServerInteraction.RewardPreview RewardPreview {
          get { return rewardPreview_; }
        }
        
        /// <summary>
        /// The slot id is written unconditionally, even at 0, and the preview only when it is
        /// non-null, matching the size computation below.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
            output.WriteInt32(1, slotId_);
            if (rewardPreview_ != null) {
              output.WriteMessage(2, rewardPreview_);
            }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// Example: slot id 3 and a preview encoding to 10 bytes give 1 + 1 for field 1 and 1 + 1 +
        /// 10 for field 2, so 14. With no preview, the size is 2.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, slotId_);
          if (rewardPreview_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, rewardPreview_);
          }
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        public override bool Equals(object obj) {
          SlotRewardPreview other = obj as SlotRewardPreview;
          if (other == null) return false;
          if (slotId_ != other.slotId_) return false;
          // Null and null compare equal, and null against a non-null preview compares unequal.
          // Otherwise RewardPreview.Equals decides, including against a null on the other side.
          if ((rewardPreview_ == null && other.rewardPreview_ != null) || (rewardPreview_ != null && !rewardPreview_.Equals(other.rewardPreview_))) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("slotId", true, slotId_, writer);
          PrintField("rewardPreview", true, rewardPreview_, writer);
        }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class UnlockedSlot : pb::GeneratedMessageLite<UnlockedSlot> {
        private static readonly UnlockedSlot defaultInstance;
        
        private readonly int slotId_;
        private readonly global::Sh.Settings.Reward reward_;
        private UnlockedSlot() { }
        
        public UnlockedSlot(
          int _slotId,
          global::Sh.Settings.Reward _reward) {
          slotId_ = _slotId;
          reward_ = _reward;
        }
        /// <summary>
        /// Tag 8 sets the slot id and tag 18 sets the reward, and a later tag 18 overwrites the
        /// earlier reward. Tag 0, end-group and unknown tags follow the outer message's rules.
        /// </summary>
        public UnlockedSlot(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0:
                throw pb::InvalidProtocolBufferException.InvalidTag();
              default:
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }   
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              case 8: {
                input.ReadInt32(out slotId_);
                break;
              }
              case 18: {
                reward_ = input.ReadMessage<global::Sh.Settings.Reward>(global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        static UnlockedSlot() {
          defaultInstance = new UnlockedSlot(0, null);
          object.ReferenceEquals(global::Sh.ServerInteraction.Festival.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
         return new UnlockedSlot(input, extensionRegistry);
        }
        
        public static UnlockedSlot DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override UnlockedSlot DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int SlotId {
          get { return slotId_; }
        }
        
        public global::Sh.Settings.Reward Reward {
          get { return reward_; }
        }
        
        /// <summary>
        /// Writes the slot id in field 1 on every call and the reward in field 2 only if it is
        /// present, the same conditions CalcSerializedSize applies.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
            output.WriteInt32(1, slotId_);
            if (reward_ != null) {
              output.WriteMessage(2, reward_);
            }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, slotId_);
          if (reward_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, reward_);
          }
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        public override bool Equals(object obj) {
          UnlockedSlot other = obj as UnlockedSlot;
          if (other == null) return false;
          if (slotId_ != other.slotId_) return false;
          // A null reward equals only a null reward on the other side. A non-null reward defers to
          // Reward.Equals with the other value.
          if ((reward_ == null && other.reward_ != null) || (reward_ != null && !reward_.Equals(other.reward_))) return false;
          return true;
        }
        
        /// <summary>
        /// Prints slotId and reward under those labels, in field-number order.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("slotId", true, slotId_, writer);
          PrintField("reward", true, reward_, writer);
        }
      }
      
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
