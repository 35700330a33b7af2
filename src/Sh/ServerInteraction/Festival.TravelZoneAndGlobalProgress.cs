/*
 * Defines two immutable protocol-buffer lite messages for festival content: a travel zone's id and
 * reset value, and a global progress counter with a list of collected rewards, each reward being a
 * nested message. Each message is built either from values or by reading tags from a coded input
 * stream in its constructor, and it writes itself back using the same field numbers.
 * FestivalContentState carries the two messages as extensions under field numbers 106 and 107.
 * Fields are readonly and collections are read-only, so an instance does not change after
 * construction. The static constructors touch Festival.Descriptor so that class is initialized
 * first.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;

namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FestivalTravelZoneState : pb::GeneratedMessageLite<FestivalTravelZoneState> {
    /// <summary>
    /// Shared instance built by the private constructor, so both fields are 0. A default instance
    /// like this one is what ReadMessageArray receives as its prototype when messages are nested,
    /// as in field 3 of the progress message.
    /// </summary>
    private static readonly FestivalTravelZoneState defaultInstance = new FestivalTravelZoneState();
    public static FestivalTravelZoneState DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override FestivalTravelZoneState DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Extension field number on FestivalContentState. Ext is the matching typed handle that links
    /// the container type to this message type.
    /// </summary>
    public const int ExtFieldNumber = 106;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.FestivalContentState, global::Sh.ServerInteraction.FestivalTravelZoneState> Ext;
    /// <summary>
    /// Reading Festival.Descriptor forces that class's static initialization before anything here
    /// runs. The comparison result itself is discarded.
    /// </summary>
    static FestivalTravelZoneState() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Festival.Descriptor, null);
    }
    private FestivalTravelZoneState() { }
    
    public FestivalTravelZoneState(int _zoneId, int _nextTimeToReset) {
      zoneId_ = _zoneId;
      nextTimeToReset_ = _nextTimeToReset;
    }
    /// <summary>
    /// Reads tags until the stream reports none left. Each tag is the field number shifted left
    /// three bits plus the wire type, so 8 is field 1 as a varint and 16 is field 2 as a varint.
    /// </summary>
    public FestivalTravelZoneState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
    {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            // Tag 0 is never valid on the wire, because field numbers start at 1.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it was read as a group, so parsing stops
            // here rather than reading further.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Unknown field numbers go to ParseUnknownField instead of failing. So do known
            // numbers sent with another wire type, for example tag 10 for field 1.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // If field 1 appears twice, the later read overwrites the earlier one, so the last
            // value on the wire wins.
            input.ReadInt32(out zoneId_);
            break;
          }
          case 16: {
            input.ReadInt32(out nextTimeToReset_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Returns a new instance parsed from the stream; the instance this is called on is neither
    /// read nor changed.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
    {
      return new FestivalTravelZoneState(input, extensionRegistry);
    }
    
    private readonly int zoneId_;
    public int ZoneId {
      get { return zoneId_; }
    }
    
    private readonly int nextTimeToReset_;
    public int NextTimeToReset {
      get { return nextTimeToReset_; }
    }
    
    /// <summary>
    /// Both fields are written even when they are 0, so a default instance still takes 4 bytes on
    /// the wire.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, zoneId_);
      output.WriteInt32(2, nextTimeToReset_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Adds tag bytes plus varint bytes for each field. For example, zoneId 5 and nextTimeToReset
    /// 300 give (1+1)+(1+2)=5 bytes. A negative int32 is sign-extended to ten varint bytes, so each
    /// negative field costs 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, zoneId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, nextTimeToReset_);
      return size;
    }
    
    /// <summary>
    /// Every instance hashes to 0. Equal messages therefore always share a hash, and all instances
    /// share one hash bucket.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Value equality over both int fields. The class is sealed, so the as cast only filters out
    /// null and objects of other types.
    /// </summary>
    public override bool Equals(object obj) {
      FestivalTravelZoneState other = obj as FestivalTravelZoneState;
      if (other == null) return false;
      if (zoneId_ != other.zoneId_) return false;
      if (nextTimeToReset_ != other.nextTimeToReset_) return false;
      return true;
    }
    /// <summary>
    /// Both fields print unconditionally, zeros included.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("zoneId", true, zoneId_, writer);
      PrintField("nextTimeToReset", true, nextTimeToReset_, writer);
    }
  }
  
  /// <summary>
  /// Progress message with two 64-bit values and an ordered list of collected rewards. It is
  /// attached to FestivalContentState as extension 107.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FestivalGlobalProgressState : pb::GeneratedMessageLite<FestivalGlobalProgressState> {
    private static readonly FestivalGlobalProgressState defaultInstance = new FestivalGlobalProgressState();
    public static FestivalGlobalProgressState DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override FestivalGlobalProgressState DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public const int ExtFieldNumber = 107;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.FestivalContentState, global::Sh.ServerInteraction.FestivalGlobalProgressState> Ext;
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Nested pair of reward id and throne level, written as int32 varints in fields 1 and 2.
      /// Instances appear repeated inside field 3 of the outer message.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class CollectedReward : pb::GeneratedMessageLite<CollectedReward> {
        private static readonly CollectedReward defaultInstance = new CollectedReward();
        public static CollectedReward DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override CollectedReward DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        static CollectedReward() {
          object.ReferenceEquals(global::Sh.ServerInteraction.Festival.Descriptor, null);
        }
        private CollectedReward() { }
        
        public CollectedReward(int _rewardId, int _throneLevel) {
          rewardId_ = _rewardId;
          throneLevel_ = _throneLevel;
        }
        public CollectedReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
        {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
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
              case 8: {
                input.ReadInt32(out rewardId_);
                break;
              }
              case 16: {
                input.ReadInt32(out throneLevel_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
        {
          return new CollectedReward(input, extensionRegistry);
        }
        
        private readonly int rewardId_;
        public int RewardId {
          get { return rewardId_; }
        }
        
        private readonly int throneLevel_;
        public int ThroneLevel {
          get { return throneLevel_; }
        }
        
        /// <summary>
        /// Both fields are always written. A reward (3, 2) therefore encodes in 4 bytes, and takes
        /// 6 bytes inside the parent once its tag and length prefix are added.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, rewardId_);
          output.WriteInt32(2, throneLevel_);
        }
        
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, rewardId_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, throneLevel_);
          return size;
        }
        
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        public override bool Equals(object obj) {
          CollectedReward other = obj as CollectedReward;
          if (other == null) return false;
          if (rewardId_ != other.rewardId_) return false;
          if (throneLevel_ != other.throneLevel_) return false;
          return true;
        }
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("rewardId", true, rewardId_, writer);
          PrintField("throneLevel", true, throneLevel_, writer);
        }
      }
      
    }
    #endregion
    
    static FestivalGlobalProgressState() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Festival.Descriptor, null);
    }
    
    /// <summary>
    /// Even the default instance gets the shared empty collection, so NullOrEmpty and Equals can
    /// read Count without a null check.
    /// </summary>
    private FestivalGlobalProgressState() {
    this.collectedRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalGlobalProgressState.Types.CollectedReward>();
    }
    
    /// <summary>
    /// A null list becomes the cached empty collection. Any other list is wrapped by
    /// ReadOnlyCollection, which is a view and not a copy, so later edits to the caller's list show
    /// through this message.
    /// </summary>
    public FestivalGlobalProgressState(long _currentValue, long _maxValue, scg::IList<global::Sh.ServerInteraction.FestivalGlobalProgressState.Types.CollectedReward> _collectedRewards) {
      currentValue_ = _currentValue;
      maxValue_ = _maxValue;
      collectedRewards_ = _collectedRewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalGlobalProgressState.Types.CollectedReward>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.FestivalGlobalProgressState.Types.CollectedReward>(_collectedRewards);
    }
    /// <summary>
    /// Tag 26 is field 3 with wire type 2: a length-delimited embedded message.
    /// </summary>
    public FestivalGlobalProgressState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
    {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
          case 8: {
            // Fields 1 and 2 are int64 varints here, unlike the int32 fields in the zone and
            // reward messages.
            input.ReadInt64(out currentValue_);
            break;
          }
          case 16: {
            input.ReadInt64(out maxValue_);
            break;
          }
          case 26: {
            // ReadMessageArray gets the current tag and CollectedReward's default instance as the
            // prototype. Its result is assigned over whatever list this field held before.
            collectedRewards_ = input.ReadMessageArray<global::Sh.ServerInteraction.FestivalGlobalProgressState.Types.CollectedReward>(tag, global::Sh.ServerInteraction.FestivalGlobalProgressState.Types.CollectedReward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // When field 3 never appeared, the field is still null at this point and receives the shared
      // empty collection.
      if (collectedRewards_ == null) {
        collectedRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalGlobalProgressState.Types.CollectedReward>();
      }
      input.CheckLastTagZero();
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
    {
      return new FestivalGlobalProgressState(input, extensionRegistry);
    }
    
    private readonly long currentValue_;
    public long CurrentValue {
      get { return currentValue_; }
    }
    
    private readonly long maxValue_;
    public long MaxValue {
      get { return maxValue_; }
    }
    
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.FestivalGlobalProgressState.Types.CollectedReward> collectedRewards_;
    public bool CollectedRewardsNullOrEmpty {
      get { return collectedRewards_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.FestivalGlobalProgressState.Types.CollectedReward> CollectedRewardsList {
      get { return collectedRewards_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt64(1, currentValue_);
      output.WriteInt64(2, maxValue_);
      // Rewards are written only when there is at least one, which matches the size loop adding
      // nothing for an empty list.
      if (collectedRewards_ != null && collectedRewards_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.FestivalGlobalProgressState.Types.CollectedReward>(3, collectedRewards_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Example: currentValue 1000, maxValue 0 and one reward (3, 2) give (1+2)+(1+1)+(1+1+4)=11
    /// bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt64Size(1, currentValue_);
      size += pb::CodedOutputStream.ComputeInt64Size(2, maxValue_);
      if (collectedRewards_ != null) {
        foreach (global::Sh.ServerInteraction.FestivalGlobalProgressState.Types.CollectedReward _item in collectedRewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, _item);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    public override bool Equals(object obj) {
      FestivalGlobalProgressState other = obj as FestivalGlobalProgressState;
      if (other == null) return false;
      if (currentValue_ != other.currentValue_) return false;
      if (maxValue_ != other.maxValue_) return false;
      // Reference-equal lists skip the element loop, for example two instances sharing the cached
      // empty collection. Otherwise the counts are compared first and then the elements in order,
      // so the same rewards in a different order are not equal.
      if (collectedRewards_ != other.collectedRewards_) {
        if (collectedRewards_.Count != other.collectedRewards_.Count) return false;
        for (int i = 0; i < collectedRewards_.Count; ++i) {
          if (!collectedRewards_[i].Equals(other.collectedRewards_[i])) return false;
        }
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("currentValue", true, currentValue_, writer);
      PrintField("maxValue", true, maxValue_, writer);
      // Uses the list overload of PrintField, which takes no presence flag.
      PrintField("collectedRewards", collectedRewards_, writer);
    }
  }
  
  #endregion
  
}
