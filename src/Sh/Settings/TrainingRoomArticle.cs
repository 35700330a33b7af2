/*
 * Describes a training room as an immutable protocol buffer message attached to a Room through
 * extension field 106: the UnitStat it trains and a list of StatTrainDuration steps, each pairing
 * a target value with a duration. Both messages follow the same cycle: Create calls the stream
 * constructor to parse, WriteTo writes, CalcSerializedSize measures and Equals compares field by
 * field. The outer message parses field 1 as an enum and field 2 as repeated nested messages, and
 * falls back to the shared empty list when none arrive.
 */
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TrainingRoomArticle : pb::GeneratedMessageLite<TrainingRoomArticle> {
    /// <summary>
    /// The parameterless constructor still sets the list to the shared empty collection, so an
    /// instance made this way has a list with Count 0 rather than null.
    /// </summary>
    private TrainingRoomArticle() {
      trainDurations_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TrainingRoomArticle.Types.StatTrainDuration>();
    }
    private static readonly TrainingRoomArticle defaultInstance;
    public const int ExtFieldNumber = 106;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Room, global::Sh.Settings.TrainingRoomArticle> Ext;
    
    private readonly UnitStat stat_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.TrainingRoomArticle.Types.StatTrainDuration> trainDurations_;
    /// <summary>
    /// The list argument is wrapped by a ReadOnlyCollection rather than copied, so later edits to
    /// it show through; null gives the shared empty collection.
    /// </summary>
    public TrainingRoomArticle(UnitStat _stat, scg::IList<global::Sh.Settings.TrainingRoomArticle.Types.StatTrainDuration> _trainDurations) {
      stat_ = _stat;
      if (_trainDurations != null) {
        trainDurations_ = new sco::ReadOnlyCollection<global::Sh.Settings.TrainingRoomArticle.Types.StatTrainDuration>(_trainDurations);
      } else {
        trainDurations_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TrainingRoomArticle.Types.StatTrainDuration>();
      }
    }
    public TrainingRoomArticle(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8 is field 1 as a varint holding the enum number, and tag 18 is field 2,
          // length-delimited, read as StatTrainDuration messages.
          case 8: {
            input.ReadEnum(ref stat_);
            break;
          }
          case 18: {
            trainDurations_ = input.ReadMessageArray<global::Sh.Settings.TrainingRoomArticle.Types.StatTrainDuration>(tag, global::Sh.Settings.TrainingRoomArticle.Types.StatTrainDuration.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // When the stream ends with no field 2, the list becomes the shared empty collection, so
      // TrainDurationsNullOrEmpty and the loops below can use Count.
      if (trainDurations_ == null) {
        trainDurations_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TrainingRoomArticle.Types.StatTrainDuration>();
      }
      input.CheckLastTagZero();
    }
    static TrainingRoomArticle() {
      // The default instance trains UNKNOWN_UNIT_STAT and has no duration steps.
      defaultInstance = new TrainingRoomArticle(UnitStat.UNKNOWN_UNIT_STAT, (scg::IList<global::Sh.Settings.TrainingRoomArticle.Types.StatTrainDuration>) null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Room.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TrainingRoomArticle(input, extensionRegistry);
    }
    
    public static TrainingRoomArticle DefaultInstance {
      get { return defaultInstance; }
    }

    public override TrainingRoomArticle DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public UnitStat Stat {
      get { return stat_; }
    }
    
    public sco::ReadOnlyCollection<global::Sh.Settings.TrainingRoomArticle.Types.StatTrainDuration> TrainDurationsList {
      get { return trainDurations_; }
    }
    public bool TrainDurationsNullOrEmpty {
      get { return trainDurations_.Count == 0; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // The stat is always written, even UNKNOWN_UNIT_STAT, while the list is written only when it
      // has entries.
      output.WriteEnum(1, (int) stat_, stat_);
      if (trainDurations_ != null && trainDurations_.Count > 0) {
        output.WriteMessageArray(2, trainDurations_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Each list element is counted with its own field 2 tag and length prefix through
    /// ComputeMessageSize, so two steps add two such entries. The stat is counted every time to
    /// match WriteTo.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Stat);
      if (trainDurations_ != null) {
        foreach (global::Sh.Settings.TrainingRoomArticle.Types.StatTrainDuration element in trainDurations_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      TrainingRoomArticle other = obj as TrainingRoomArticle;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) {
        return true;
      }
      
      if (stat_ != other.stat_) return false;
      // Lists match when they are the same collection, or when they have equal counts and pairwise
      // equal steps in order; a step compares by ToValue and Duration.
      if (trainDurations_ != other.trainDurations_) {
        if (trainDurations_.Count != other.trainDurations_.Count) return false;
        for (int i = 0; i < trainDurations_.Count; i++) {
          if (!trainDurations_[i].Equals(other.trainDurations_[i])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(System.Text.StringBuilder writer) {
      PrintField("stat", true, stat_, writer);
      PrintField("trainDurations", trainDurations_, writer);
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class StatTrainDuration : pb::GeneratedMessageLite<StatTrainDuration> {
        private StatTrainDuration() {
        }
        private static readonly StatTrainDuration defaultInstance;
        
        private readonly int toValue_;
        private readonly int duration_;
        public StatTrainDuration(int _toValue, int _duration) {
          toValue_ = _toValue;
          duration_ = _duration;
        }
        public StatTrainDuration(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              // Tags 8 and 16 are fields 1 and 2 as varints; a step missing either field keeps 0
              // for it, and other tags go to ParseUnknownField.
              case 8: {
                input.ReadInt32(out toValue_);
                break;
              }
              case 16: {
                input.ReadInt32(out duration_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        /// <summary>
        /// The default instance, with both values at 0, is the prototype the outer parser passes to
        /// ReadMessageArray; the Room descriptor is read only to initialize its type.
        /// </summary>
        static StatTrainDuration() {
          defaultInstance = new StatTrainDuration(0, 0);
          object.ReferenceEquals(global::Sh.Settings.Proto.Room.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new StatTrainDuration(input, extensionRegistry);
        }
        
        public static StatTrainDuration DefaultInstance {
          get { return defaultInstance; }
        }

        public override StatTrainDuration DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int ToValue {
          get { return toValue_; }
        }
        
        public int Duration {
          get { return duration_; }
        }
        /// <summary>
        /// Both ints are always written, so a step of (0, 0) still takes 4 bytes, as
        /// CalcSerializedSize counts below.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          output.WriteInt32(1, toValue_);
          output.WriteInt32(2, duration_);
        }
        
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        
        /// <summary>
        /// Example: toValue 10 takes 1 + 1 bytes and duration 300 takes 1 + 2, 5 in all;
        /// ComputeMessageSize in the outer class adds this element's tag and length byte on top.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, ToValue);
          size += pb::CodedOutputStream.ComputeInt32Size(2, Duration);
          return size;
        }

        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// Steps are equal when ToValue and Duration both match, whatever instance holds them.
        /// </summary>
        public override bool Equals(object obj) {
          StatTrainDuration other = obj as StatTrainDuration;
          if (other == null) return false;
          if (ReferenceEquals(this, other)) {
            return true;
          }
          
          if (toValue_ != other.toValue_) return false;
          if (duration_ != other.duration_) return false;
          return true;
        }
        
        public override void PrintTo(System.Text.StringBuilder writer) {
          PrintField("toValue", true, toValue_, writer);
          PrintField("duration", true, duration_, writer);
        }
      }
      
    }
    #endregion
    
  }
  #endregion
}
