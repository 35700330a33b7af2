/*
 * Immutable protocol-buffer message types for one advertising settings entry and three nested
 * messages it is built from. Each type can be built from plain values or parsed tag by tag from a
 * coded input stream, and its fields are readonly after that. Unknown tags go to
 * ParseUnknownField. WriteTo emits fields in field-number order and skips optional ints whose
 * has-flag is false, null nested messages and empty lists; CalcSerializedSize adds up the same
 * cases. An Advertising holds a list of WatchRewardsByThrone, each of which may hold a MainReward,
 * plus an optional WatchLimit. Equals compares field by field and recurses into nested messages
 * and lists.
 */
#region Designer generated code
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Advertising : pb::GeneratedMessageLite<Advertising> {
    /// <summary>
    /// Sets every field except placement_ to its zero or unset value; placement_ is not assigned
    /// here, so it stays null.
    /// </summary>
    private Advertising() {
      adsId_ = 0;
      hasStartPeriodTime = false;
      startPeriodTime_ = 0;
      hasWatchCooldownSec = false;
      watchCooldownSec_ = 0;
      watchLimit_ = null;
      watchRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Advertising.Types.WatchRewardsByThrone>();
    }
    
    /// <summary>
    /// Each nullable int sets presence: null leaves the has-flag false and the value 0, while any
    /// value sets the flag, even 0. For example, _startPeriodTime = 0 gives HasStartPeriodTime
    /// true, and WriteTo emits field 2; null gives false, and WriteTo emits nothing.
    /// </summary>
    public Advertising(
        int _adsId,
      global::Sh.Settings.Advertising.Types.WatchLimit _watchLimit,
      string _placement,
        int? _startPeriodTime,
      int? _watchCooldownSec,
      scg::IList<global::Sh.Settings.Advertising.Types.WatchRewardsByThrone> _watchRewards) {
      adsId_ = _adsId;
      if (_startPeriodTime != null) {
        startPeriodTime_ = _startPeriodTime.Value;
        hasStartPeriodTime = true;
      }
      if (_watchCooldownSec != null) {
        watchCooldownSec_ = _watchCooldownSec.Value;
        hasWatchCooldownSec = true;
      }
      watchLimit_ = _watchLimit;
      // A non-null list is wrapped in a ReadOnlyCollection, not copied, so later changes to the
      // caller's list show through this message. Null is replaced by the cached collection so that
      // Count and Equals never read a null list.
      watchRewards_ = _watchRewards == null
          ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Advertising.Types.WatchRewardsByThrone>()
          : new pbc::ReadOnlyCollection<global::Sh.Settings.Advertising.Types.WatchRewardsByThrone>(_watchRewards);
      placement_ = _placement;
    }
    /// <summary>
    /// Reads tags until the stream reports no more. Each tag is the field number shifted left three
    /// bits, ORed with the wire type, so each case label below names one field and its encoding.
    /// </summary>
    public Advertising(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Field numbers start at 1, so a zero tag can never be a real field, and parsing stops
          // with an exception.
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            // An end-group tag closes this message when it was encoded as a group inside an
            // enclosing message, so parsing ends here.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any tag not listed below, for example one from a newer schema, is passed to
            // ParseUnknownField instead of failing the parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // 8 is (1 << 3) | 0: field 1 as a varint.
          case 8: {
            input.ReadInt32(out adsId_);
            break;
          }
          case 16: {
            // The has-flag takes the result of the read, so an explicit 0 on the wire still marks
            // the field as present.
            hasStartPeriodTime = input.ReadInt32(out startPeriodTime_);
            break;
          }
          case 24: {
            hasWatchCooldownSec = input.ReadInt32(out watchCooldownSec_);
            break;
          }
          // 34 is (4 << 3) | 2: field 4, length-delimited. The nested message is parsed by way of
          // WatchLimit's default instance.
          case 34: {
            watchLimit_ = input.ReadMessage(global::Sh.Settings.Advertising.Types.WatchLimit.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            // 42 is (5 << 3) | 2, the repeated field 5. Each entry is parsed by way of the
            // WatchRewardsByThrone default instance.
            watchRewards_ = input.ReadMessageArray(tag, global::Sh.Settings.Advertising.Types.WatchRewardsByThrone.DefaultInstance, extensionRegistry);
            break;
          }
          case 50: {
            // 50 is (6 << 3) | 2: field 6, read as a string.
            input.ReadString(out placement_);
            break;
          }
        }
      }
      
      // When field 5 never appeared, the list falls back to the cached collection so that
      // WatchRewardsNullOrEmpty and Equals can read Count.
      if (watchRewards_ == null) {
        watchRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Advertising.Types.WatchRewardsByThrone>();
      }
      input.CheckLastTagZero();
    }

    static Advertising() {
      // Passing null for the two optional ints leaves both has-flags false on the default
      // instance. Passing null for the reward list gives it the empty collection.
      defaultInstance = new Advertising(0, null, null, null, null, null);
      // Reading the other class's static Descriptor field makes the runtime run that class's
      // static initialization before this type finishes its own. The comparison result is
      // discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.AdvertisingSettings.Descriptor, null);
    }

    private static readonly global::Sh.Settings.Advertising defaultInstance;
    
    /// <summary>
    /// Lets code that holds only an instance, such as a DefaultInstance passed as a prototype,
    /// parse a new message of this type from a stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.Advertising(input, extensionRegistry);
    }
    public static global::Sh.Settings.Advertising DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override global::Sh.Settings.Advertising DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int adsId_;
    public int AdsId {
      get { return adsId_; }
    }
    
    /// <summary>
    /// The presence flag is paired with the value. StartPeriodTime returns 0 both when unset and
    /// when set to 0, so callers must check HasStartPeriodTime to tell these cases apart.
    /// </summary>
    private readonly bool hasStartPeriodTime;
    private readonly int startPeriodTime_;
    public bool HasStartPeriodTime {
      get { return hasStartPeriodTime; }
    }
    public int StartPeriodTime {
      get { return startPeriodTime_; }
    }
    
    /// <summary>
    /// Same presence pairing as the start period: WatchCooldownSec reads 0 when unset, and only
    /// HasWatchCooldownSec tells the cases apart.
    /// </summary>
    private readonly bool hasWatchCooldownSec;
    private readonly int watchCooldownSec_;
    public bool HasWatchCooldownSec {
      get { return hasWatchCooldownSec; }
    }
    public int WatchCooldownSec {
      get { return watchCooldownSec_; }
    }
    
    /// <summary>
    /// There is no has-flag for this nested message. Null means absent, and WriteTo,
    /// CalcSerializedSize and Equals all test for null.
    /// </summary>
    private readonly global::Sh.Settings.Advertising.Types.WatchLimit watchLimit_;
    public global::Sh.Settings.Advertising.Types.WatchLimit WatchLimit {
      get { return watchLimit_; }
    }
    
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Advertising.Types.WatchRewardsByThrone> watchRewards_;
    /// <summary>
    /// In spite of the name, this only tests Count == 0 and reads Count straight from the field.
    /// </summary>
    public bool WatchRewardsNullOrEmpty {
      get { return watchRewards_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.Advertising.Types.WatchRewardsByThrone> WatchRewardsList {
      get { return watchRewards_; }
    }

    private readonly string placement_;
    public string Placement {
      get { return placement_; }
    }
    
    /// <summary>
    /// Fields 1 and 6 are written on every call. Fields 2 and 3 are written only when their
    /// has-flags are set, field 4 only when not null, and field 5 only when the list has entries.
    /// This is the same set of cases that CalcSerializedSize counts.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, adsId_);
      if (hasStartPeriodTime) {
        output.WriteInt32(2, startPeriodTime_);
      }
      if (hasWatchCooldownSec) {
        output.WriteInt32(3, watchCooldownSec_);
      }
      if (watchLimit_ != null) {
        output.WriteMessage(4, watchLimit_);
      }
      if (watchRewards_ != null && watchRewards_.Count > 0) {
        output.WriteMessageArray(5, watchRewards_);
      }
      output.WriteString(6, placement_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Adds the tag and payload size of each field that WriteTo would emit. Example: adsId 1 gives
    /// 2 bytes (1 tag byte plus 1 varint byte), and placement "ab" gives 4 bytes (tag, length, 2
    /// bytes). With nothing else set, the total is 6. A negative int32 takes a 10-byte varint, so
    /// it costs 11 bytes with its tag.
    /// </summary>
    private int CalcSerializedSize() {
      int creating_serialized_size = 0;
      creating_serialized_size += pb::CodedOutputStream.ComputeInt32Size(1, adsId_);
      if (hasStartPeriodTime) {
        creating_serialized_size += pb::CodedOutputStream.ComputeInt32Size(2, startPeriodTime_);
      }
      if (hasWatchCooldownSec) {
        creating_serialized_size += pb::CodedOutputStream.ComputeInt32Size(3, watchCooldownSec_);
      }
      if (watchLimit_ != null) {
        creating_serialized_size += pb::CodedOutputStream.ComputeMessageSize(4, watchLimit_);
      }
      // Each element adds its own tag, length and body. An empty list adds 0, which matches
      // WriteTo skipping field 5 when the list is empty.
      if (watchRewards_ != null)
        foreach (global::Sh.Settings.Advertising.Types.WatchRewardsByThrone element in watchRewards_) {
          creating_serialized_size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      creating_serialized_size += pb::CodedOutputStream.ComputeStringSize(6, placement_);
      return creating_serialized_size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Returns false for null or any other type, then compares fields in declaration order and
    /// stops at the first one that differs.
    /// </summary>
    public override bool Equals(object obj) {
      Advertising other = obj as global::Sh.Settings.Advertising;
      if (other == null) {
        return false;
      }
      
      if (!adsId_.Equals(other.adsId_)) return false;
      // The has-flags must match, and the values are compared only when the flag is set. Two
      // messages that are both unset compare equal even if their stored ints differ.
      if (hasStartPeriodTime != other.hasStartPeriodTime || hasStartPeriodTime && !startPeriodTime_.Equals(other.startPeriodTime_)) {
        return false;
      }
      if (hasWatchCooldownSec != other.hasWatchCooldownSec || hasWatchCooldownSec && !watchCooldownSec_.Equals(other.watchCooldownSec_)) {
        return false;
      }
      // Null on only one side counts as different. The second clause handles this side non-null
      // and the other side null through the nested Equals call.
      if ((watchLimit_ == null && other.watchLimit_ != null) || (watchLimit_ != null && !watchLimit_.Equals(other.watchLimit_))) {
        return false;
      }
      // The same collection instance, such as two shared cached collections, skips the loop.
      // Otherwise the lists must match in length and element by element in order, so [A, B] does
      // not equal [B, A].
      if (watchRewards_ != other.watchRewards_) {
        if (watchRewards_.Count != other.watchRewards_.Count) {
          return false;
        }
        for (int i = 0; i < watchRewards_.Count; i++) {
          if (!watchRewards_[i].Equals(other.watchRewards_[i])) {
            return false;
          }
        }
      }
      // Both operands are typed string, so != compares text, not references. Two nulls count as
      // equal.
      if (placement_ != other.placement_) return false;
      
      return true;
    }
    
    /// <summary>
    /// Passes the has-flags of the optional ints to the printer so that it can tell unset from 0.
    /// The other scalars and the nested message are passed as always present.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("adsId", /* hasBit */ true, adsId_, writer);
      PrintField("startPeriodTime", hasStartPeriodTime, startPeriodTime_, writer);
      PrintField("watchCooldownSec", hasWatchCooldownSec, watchCooldownSec_, writer);
      PrintField("watchLimit", /* hasBit */ true, watchLimit_, writer);
      PrintField("watchRewards", watchRewards_, writer);
      PrintField("placement", /* hasBit */ true, placement_, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class WatchLimit : pb::GeneratedMessageLite<WatchLimit> {
        private WatchLimit() {
          periodDurationSec_ = 0;
          watchCount_ = 0;
        }
        
        public WatchLimit(
            int _periodDurationSec,
          int _watchCount) {
          periodDurationSec_ = _periodDurationSec;
          watchCount_ = _watchCount;
        }
        public WatchLimit(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          // Tags 8 and 16 are fields 1 and 2 as varints. Unknown tags and end-group tags are
          // handled as in the outer parser.
          while (input.ReadTag(out tag)) {
            switch(tag) {
              case 0:
                throw pb::InvalidProtocolBufferException.InvalidTag();
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();

                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 8: {
                input.ReadInt32(out periodDurationSec_);
                break;
              }
              case 16: {
                input.ReadInt32(out watchCount_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }

        static WatchLimit() {
          defaultInstance = new WatchLimit(0, 0);
          object.ReferenceEquals(global::Sh.Settings.Proto.AdvertisingSettings.Descriptor, null);
        }

        private static readonly global::Sh.Settings.Advertising.Types.WatchLimit defaultInstance;
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new global::Sh.Settings.Advertising.Types.WatchLimit(input, extensionRegistry);
        }
        public static global::Sh.Settings.Advertising.Types.WatchLimit DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override global::Sh.Settings.Advertising.Types.WatchLimit DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        private readonly int periodDurationSec_;
        public int PeriodDurationSec {
          get { return periodDurationSec_; }
        }
        
        private readonly int watchCount_;
        public int WatchCount {
          get { return watchCount_; }
        }
        
        /// <summary>
        /// Both fields are written even when they are 0, so the encoding is never empty.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, periodDurationSec_);
          output.WriteInt32(2, watchCount_);

        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Example: periodDurationSec 3600 needs a 2-byte varint (3600 is below 16384) plus 1 tag
        /// byte, which is 3 bytes. watchCount 5 needs 1 + 1, which is 2 bytes. The total is 5.
        /// </summary>
        private int CalcSerializedSize() {
          int creating_serialized_size = 0;
          creating_serialized_size += pb::CodedOutputStream.ComputeInt32Size(1, periodDurationSec_);
          creating_serialized_size += pb::CodedOutputStream.ComputeInt32Size(2, watchCount_);
          return creating_serialized_size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        public override bool Equals(object obj) {
          WatchLimit other = obj as global::Sh.Settings.Advertising.Types.WatchLimit;
          if (other == null) {
            return false;
          }
          
          if (!periodDurationSec_.Equals(other.periodDurationSec_)) return false;
          if (!watchCount_.Equals(other.watchCount_)) return false;
          
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("periodDurationSec", /* hasBit */ true, periodDurationSec_, writer);
          PrintField("watchCount", /* hasBit */ true, watchCount_, writer);
        }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class MainReward : pb::GeneratedMessageLite<MainReward> {
        private MainReward() {
          watchCount_ = 0;
          rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
        }
        
        public MainReward(
            int _watchCount,
          scg::IList<global::Sh.Settings.Reward> _rewards) {
          watchCount_ = _watchCount;
          // Wraps the caller's list without copying it, or uses the cached collection for null.
          rewards_ = _rewards == null
              ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>()
              : new pbc::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
        }
        /// <summary>
        /// Tag 8 is field 1 as a varint, and tag 18 is (2 &lt;&lt; 3) | 2, the repeated Reward
        /// field.
        /// </summary>
        public MainReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch(tag) {
              case 0:
                throw pb::InvalidProtocolBufferException.InvalidTag();
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 8: {
                input.ReadInt32(out watchCount_);
                break;
              }
              case 18: {
                rewards_ = input.ReadMessageArray(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          // When no field 2 was read, the cached collection replaces null so that
          // RewardsNullOrEmpty and Equals can use Count.
          if (rewards_ == null) {
            rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
          }
          input.CheckLastTagZero();
        }

        static MainReward() {
          defaultInstance = new MainReward(0, null);
          object.ReferenceEquals(global::Sh.Settings.Proto.AdvertisingSettings.Descriptor, null);
        }

        private static readonly global::Sh.Settings.Advertising.Types.MainReward defaultInstance;
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new global::Sh.Settings.Advertising.Types.MainReward(input, extensionRegistry);
        }
        public static global::Sh.Settings.Advertising.Types.MainReward DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override global::Sh.Settings.Advertising.Types.MainReward DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        private readonly int watchCount_;
        public int WatchCount {
          get { return watchCount_; }
        }
        
        private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
        public bool RewardsNullOrEmpty {
          get { return rewards_.Count == 0; }
        }
        public pbc::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
          get { return rewards_; }
        }

        /// <summary>
        /// watchCount is always written. The reward list is written only when it has at least one
        /// entry, matching the per-element sum in CalcSerializedSize.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, watchCount_);
          if (rewards_ != null && rewards_.Count > 0) {
            output.WriteMessageArray(2, rewards_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int creating_serialized_size = 0;
          creating_serialized_size += pb::CodedOutputStream.ComputeInt32Size(1, watchCount_);
          if (rewards_ != null)
            foreach (global::Sh.Settings.Reward element in rewards_) {
              creating_serialized_size += pb::CodedOutputStream.ComputeMessageSize(2, element);
            }
          return creating_serialized_size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        public override bool Equals(object obj) {
          MainReward other = obj as global::Sh.Settings.Advertising.Types.MainReward;
          if (other == null) {
            return false;
          }
          
          if (!watchCount_.Equals(other.watchCount_)) return false;
          // The reward lists compare by reference first, then by length and element by element in
          // order.
          if (rewards_ != other.rewards_) {
            if (rewards_.Count != other.rewards_.Count) {
              return false;
            }
            for (int i = 0; i < rewards_.Count; i++) {
              if (!rewards_[i].Equals(other.rewards_[i])) {
                return false;
              }
            }
          }
          
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("watchCount", /* hasBit */ true, watchCount_, writer);
          PrintField("rewards", rewards_, writer);
        }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class WatchRewardsByThrone : pb::GeneratedMessageLite<WatchRewardsByThrone> {
        private WatchRewardsByThrone() {
          fromThrone_ = 0;
          mainReward_ = null;
          rewardsPerWatch_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
        }
        
        public WatchRewardsByThrone(
            int _fromThrone,
          global::Sh.Settings.Advertising.Types.MainReward _mainReward,
          scg::IList<global::Sh.Settings.Reward> _rewardsPerWatch) {
          fromThrone_ = _fromThrone;
          mainReward_ = _mainReward;
          rewardsPerWatch_ = _rewardsPerWatch == null
              ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>()
              : new pbc::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewardsPerWatch);
        }
        /// <summary>
        /// Tag 8 is field 1 as a varint, 18 is field 2 as a length-delimited nested message, and 26
        /// is (3 &lt;&lt; 3) | 2, the repeated Reward field.
        /// </summary>
        public WatchRewardsByThrone(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch(tag) {
              case 0:
                throw pb::InvalidProtocolBufferException.InvalidTag();
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 8: {
                input.ReadInt32(out fromThrone_);
                break;
              }
              case 18: {
                mainReward_ = input.ReadMessage(global::Sh.Settings.Advertising.Types.MainReward.DefaultInstance, extensionRegistry);
                break;
              }
              case 26: {
                rewardsPerWatch_ = input.ReadMessageArray(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          // Gives rewardsPerWatch_ the cached collection when no field 3 was read, so Count can be
          // read safely afterwards.
          if (rewardsPerWatch_ == null) {
            rewardsPerWatch_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
          }
          input.CheckLastTagZero();
        }

        static WatchRewardsByThrone() {
          defaultInstance = new WatchRewardsByThrone(0, null, null);
          object.ReferenceEquals(global::Sh.Settings.Proto.AdvertisingSettings.Descriptor, null);
        }

        private static readonly global::Sh.Settings.Advertising.Types.WatchRewardsByThrone defaultInstance;
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new global::Sh.Settings.Advertising.Types.WatchRewardsByThrone(input, extensionRegistry);
        }
        public static global::Sh.Settings.Advertising.Types.WatchRewardsByThrone DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override global::Sh.Settings.Advertising.Types.WatchRewardsByThrone DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        private readonly int fromThrone_;
        public int FromThrone {
          get { return fromThrone_; }
        }
        
        private readonly global::Sh.Settings.Advertising.Types.MainReward mainReward_;
        /// <summary>
        /// Presence of the nested message is derived from null, since no separate flag is stored.
        /// </summary>
        public bool HasMainReward {
          get { return mainReward_ != null; }
        }
        public global::Sh.Settings.Advertising.Types.MainReward MainReward {
          get { return mainReward_; }
        }

        private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Reward> rewardsPerWatch_;
        public bool RewardsPerWatchNullOrEmpty {
          get { return rewardsPerWatch_.Count == 0; }
        }
        public pbc::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsPerWatchList {
          get { return rewardsPerWatch_; }
        }

        /// <summary>
        /// fromThrone is always written, mainReward only when it is not null, and the list only
        /// when it is not empty.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, fromThrone_);
          if (mainReward_ != null) {
            output.WriteMessage(2, mainReward_);
          }
          if (rewardsPerWatch_ != null && rewardsPerWatch_.Count > 0) {
            output.WriteMessageArray(3, rewardsPerWatch_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int creating_serialized_size = 0;
          creating_serialized_size += pb::CodedOutputStream.ComputeInt32Size(1, fromThrone_);
          if (mainReward_ != null) {
            creating_serialized_size += pb::CodedOutputStream.ComputeMessageSize(2, mainReward_);
          }
          if (rewardsPerWatch_ != null)
            foreach (global::Sh.Settings.Reward element in rewardsPerWatch_) {
              creating_serialized_size += pb::CodedOutputStream.ComputeMessageSize(3, element);
            }
          return creating_serialized_size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        public override bool Equals(object obj) {
          WatchRewardsByThrone other = obj as global::Sh.Settings.Advertising.Types.WatchRewardsByThrone;
          if (other == null) {
            return false;
          }
          
          if (!fromThrone_.Equals(other.fromThrone_)) return false;
          // A mainReward that is null on only one side makes the messages unequal. When both are
          // set, the nested MainReward.Equals decides.
          if ((mainReward_ == null && other.mainReward_ != null) || (mainReward_ != null && !mainReward_.Equals(other.mainReward_))) {
            return false;
          }
          // The same instance skips the loop. Otherwise the order-sensitive element-by-element
          // comparison applies, as for the other lists.
          if (rewardsPerWatch_ != other.rewardsPerWatch_) {
            if (rewardsPerWatch_.Count != other.rewardsPerWatch_.Count) {
              return false;
            }
            for (int i = 0; i < rewardsPerWatch_.Count; i++) {
              if (!rewardsPerWatch_[i].Equals(other.rewardsPerWatch_[i])) {
                return false;
              }
            }
          }
          
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("fromThrone", /* hasBit */ true, fromThrone_, writer);
          // Presence for the printer is taken from the null test, as in HasMainReward.
          PrintField("mainReward", mainReward_ != null, mainReward_, writer);
          PrintField("rewardsPerWatch", rewardsPerWatch_, writer);
        }
      }
      
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
