/*
 * Holds a training room's state as a protobuf-lite message with read-only fields: a list of
 * UnitTrainState entries, each with a unit id, start time and duration, and an optional AdsState
 * with a show count and last reset time. Each of the three message types has a stream constructor
 * and a field constructor. The stream constructor loops over tags, stores known fields and passes
 * unknown ones to ParseUnknownField. WriteTo and SerializedSize share CalcSerializedSize, so
 * presence rules match between size and bytes. The room message rides on a RoomEntry as extension
 * field 102 through Ext.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh {
  namespace ServerInteraction {
    #region Messages

#pragma warning disable 1591

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class TrainingRoomEntry : pb::GeneratedMessageLite<TrainingRoomEntry> {
      /// <summary>
      /// Default has no train entries and no ads state; the null list becomes the cached empty
      /// collection in the list constructor.
      /// </summary>
      private static readonly TrainingRoomEntry defaultInstance = new TrainingRoomEntry((scg::IList<global::Sh.ServerInteraction.TrainingRoomEntry.Types.UnitTrainState>) null, (global::Sh.ServerInteraction.TrainingRoomEntry.Types.AdsState) null);
      static TrainingRoomEntry() {
        // Reading Location.Descriptor forces that class's static initialization first; the
        // comparison result is discarded.
        object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
      }
      public const int ExtFieldNumber = 102;
      public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.RoomEntry, global::Sh.ServerInteraction.TrainingRoomEntry> Ext;
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new TrainingRoomEntry(input, extensionRegistry);
      }
      /// <summary>
      /// Tag 10 is repeated field 1 holding UnitTrainState entries and tag 18 is field 2, the
      /// AdsState, both length-delimited. A zero tag throws; an end-group tag returns at once.
      /// </summary>
      public TrainingRoomEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        uint tag;
        while (input.ReadTag(out tag)) {
          switch (tag) {
            case 0:
              throw pb::InvalidProtocolBufferException.InvalidTag();
            case 10: {
              trainState_ = input.ReadMessageArray<global::Sh.ServerInteraction.TrainingRoomEntry.Types.UnitTrainState>(tag, global::Sh.ServerInteraction.TrainingRoomEntry.Types.UnitTrainState.DefaultInstance, extensionRegistry);
              break;
            }
            case 18: {
              adsState_ = input.ReadMessage<global::Sh.ServerInteraction.TrainingRoomEntry.Types.AdsState>(global::Sh.ServerInteraction.TrainingRoomEntry.Types.AdsState.DefaultInstance, extensionRegistry);
              break;
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
          }
        }
        // If no train entry was read, the cached empty collection takes the place of null, so
        // TrainStateNullOrEmpty and the Count checks have a list to read.
        if (trainState_ == null) {
          trainState_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TrainingRoomEntry.Types.UnitTrainState>();
        }
        input.CheckLastTagZero();
      }
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static class Types {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class UnitTrainState : pb::GeneratedMessageLite<UnitTrainState> {
          /// <summary>
          /// Default entry: unit 0, start 0, duration 0.
          /// </summary>
          private static readonly UnitTrainState defaultInstance = new UnitTrainState(0, 0, 0);
          static UnitTrainState() {
            object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
          }
          private UnitTrainState() {
          }
          public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new UnitTrainState(input, extensionRegistry);
          }
          /// <summary>
          /// Tags 8, 16 and 24 are varint fields 1 to 3; none records presence, so a missing field
          /// reads as 0.
          /// </summary>
          public UnitTrainState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            uint tag;
            while (input.ReadTag(out tag)) {
              switch (tag) {
                case 0:
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                case 8: {
                  input.ReadInt32(out unitId_);
                  break;
                }
                case 16: {
                  input.ReadInt32(out startTrainTime_);
                  break;
                }
                case 24: {
                  input.ReadInt32(out duration_);
                  break;
                }
                default: {
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    input.CheckLastTagZero();
                    return;
                  }
                  ParseUnknownField(input, extensionRegistry, tag);
                  break;
                }
              }
            }
            input.CheckLastTagZero();
          }
          public UnitTrainState(int _unitId, int _startTrainTime, int _duration) {
            unitId_ = _unitId;
            startTrainTime_ = _startTrainTime;
            duration_ = _duration;
          }
          public static UnitTrainState DefaultInstance {
            get {return defaultInstance;}
          }
          
          public override UnitTrainState DefaultInstanceForType {
            get { return DefaultInstance; }
          }
          
          private readonly int unitId_;
          public int UnitId {
            get { return unitId_; }
          }
          
          private readonly int startTrainTime_;
          public int StartTrainTime {
            get { return startTrainTime_; }
          }
          
          private readonly int duration_;
          public int Duration {
            get { return duration_; }
          }
          
          
          /// <summary>
          /// All three fields are written even when 0, so a default entry still serializes to 6
          /// bytes.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            CalcSerializedSize();
            output.WriteInt32(1, unitId_);
            output.WriteInt32(2, startTrainTime_);
            output.WriteInt32(3, duration_);
          }
          public override int SerializedSize {
            get { return CalcSerializedSize(); }
          }
          /// <summary>
          /// Example: unit 3, start 1000, duration 60. Values under 128 take one varint byte and
          /// 1000 takes two, so with one tag byte each the total is 2 + 3 + 2 = 7 bytes.
          /// </summary>
          private int CalcSerializedSize() {
            int size = 0;
            size += pb::CodedOutputStream.ComputeInt32Size(1, unitId_);
            size += pb::CodedOutputStream.ComputeInt32Size(2, startTrainTime_);
            size += pb::CodedOutputStream.ComputeInt32Size(3, duration_);
            return size;
          }
          public override int GetHashCode() {
            int hash = 0;
            return hash;
          }
          
          /// <summary>
          /// Entries are equal when all three ints match; no field has a presence flag.
          /// </summary>
          public override bool Equals(object obj) {
            UnitTrainState other = obj as UnitTrainState;
            if (other == null) return false;
            if (unitId_ != other.unitId_) return false;
            if (startTrainTime_ != other.startTrainTime_) return false;
            if (duration_ != other.duration_) return false;
            return true;
          }
          public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("unitId", true, unitId_, writer);
            PrintField("startTrainTime", true, startTrainTime_, writer);
            PrintField("duration", true, duration_, writer);
          }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class AdsState : pb::GeneratedMessageLite<AdsState> {
          /// <summary>
          /// Default ads state: show count 0, reset time 0.
          /// </summary>
          private static readonly AdsState defaultInstance = new AdsState(0, 0);
          static AdsState() {
            object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
          }
          private AdsState() {
          }
          public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new AdsState(input, extensionRegistry);
          }
          /// <summary>
          /// Tag 8 is field 1 and tag 16 is field 2, both varints; absent fields stay 0.
          /// </summary>
          public AdsState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            uint tag;
            while (input.ReadTag(out tag)) {
              switch (tag) {
                case 0:
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                case 8: {
                  input.ReadInt32(out showCount_);
                  break;
                }
                case 16: {
                  input.ReadInt32(out lastResetTime_);
                  break;
                }
                default: {
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    input.CheckLastTagZero();
                    return;
                  }
                  ParseUnknownField(input, extensionRegistry, tag);
                  break;
                }
              }
            }
            input.CheckLastTagZero();
          }
          public AdsState(int _showCount, int _lastResetTime) {
            showCount_ = _showCount;
            lastResetTime_ = _lastResetTime;
          }
          public static AdsState DefaultInstance {
            get {return defaultInstance;}
          }
          
          public override AdsState DefaultInstanceForType {
            get { return DefaultInstance; }
          }
          
          private readonly int showCount_;
          public int ShowCount {
            get { return showCount_; }
          }
          
          private readonly int lastResetTime_;
          public int LastResetTime {
            get { return lastResetTime_; }
          }
          
          
          /// <summary>
          /// Both fields are always written, so even the default takes 4 bytes.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            CalcSerializedSize();
            output.WriteInt32(1, showCount_);
            output.WriteInt32(2, lastResetTime_);
          }
          public override int SerializedSize {
            get { return CalcSerializedSize(); }
          }
          /// <summary>
          /// Example: showCount 2 and lastResetTime 0 give 2 + 2 = 4 bytes; embedded as field 2 of
          /// the room, that becomes 1 + 1 + 4 = 6.
          /// </summary>
          private int CalcSerializedSize() {
            int size = 0;
            size += pb::CodedOutputStream.ComputeInt32Size(1, showCount_);
            size += pb::CodedOutputStream.ComputeInt32Size(2, lastResetTime_);
            return size;
          }
          public override int GetHashCode() {
            int hash = 0;
            return hash;
          }
          
          public override bool Equals(object obj) {
            AdsState other = obj as AdsState;
            if (other == null) return false;
            if (showCount_ != other.showCount_) return false;
            if (lastResetTime_ != other.lastResetTime_) return false;
            return true;
          }
          public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("showCount", true, showCount_, writer);
            PrintField("lastResetTime", true, lastResetTime_, writer);
          }
        }
        
      }
      #endregion
      
      /// <summary>
      /// A null list becomes the cached empty collection; otherwise ReadOnlyCollection wraps it
      /// without copying, so later changes to the caller's list show through. A null _adsState
      /// leaves HasAdsState false.
      /// </summary>
      public TrainingRoomEntry(scg::IList<global::Sh.ServerInteraction.TrainingRoomEntry.Types.UnitTrainState> _trainState, global::Sh.ServerInteraction.TrainingRoomEntry.Types.AdsState _adsState) {
        trainState_ = _trainState == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TrainingRoomEntry.Types.UnitTrainState>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.TrainingRoomEntry.Types.UnitTrainState>(_trainState);
        adsState_ = _adsState;
      }
      public static TrainingRoomEntry DefaultInstance {
        get {return defaultInstance;}
      }
      
      public override TrainingRoomEntry DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.TrainingRoomEntry.Types.UnitTrainState> trainState_;
      /// <summary>
      /// Reads Count directly, relying on the constructors having replaced a null list.
      /// </summary>
      public bool TrainStateNullOrEmpty {
        get { return trainState_.Count == 0; }
      }
      public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.TrainingRoomEntry.Types.UnitTrainState> TrainStateList {
        get { return trainState_; }
      }
      
      private readonly Sh.ServerInteraction.TrainingRoomEntry.Types.AdsState adsState_;
      /// <summary>
      /// Absence is kept as a null reference, so AdsState returns null whenever this is false.
      /// </summary>
      public bool HasAdsState {
        get { return adsState_ != null; }
      }
      public Sh.ServerInteraction.TrainingRoomEntry.Types.AdsState AdsState {
        get { return adsState_; }
      }
      
      /// <summary>
      /// An empty train list and a null ads state add no bytes.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        if (trainState_ != null && trainState_.Count > 0) {
          output.WriteMessageArray(1, trainState_);
        }
        if (adsState_ != null) {
          output.WriteMessage(2, adsState_);
        }
      }
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      /// <summary>
      /// Each entry adds its tag byte, a varint length and its own size: the 7-byte entry above
      /// costs 1 + 1 + 7 = 9, and two such entries plus the 4-byte ads state total 9 + 9 + 6 = 24
      /// bytes.
      /// </summary>
      private int CalcSerializedSize() {
        int size = 0;
        if (trainState_ != null) {
          foreach (global::Sh.ServerInteraction.TrainingRoomEntry.Types.UnitTrainState element in trainState_) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
        }
        if (adsState_ != null) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, adsState_);
        }
        return size;
      }
      public override int GetHashCode() {
        int hash = 0;
        return hash;
      }
      
      public override bool Equals(object obj) {
        TrainingRoomEntry other = obj as TrainingRoomEntry;
        if (other == null) return false;
        // The same collection instance counts as equal without a walk; otherwise length and each
        // entry in order must match. Ads states then use a null-aware comparison.
        if (trainState_ != other.trainState_) {
          if (trainState_.Count != other.trainState_.Count) return false;
          for (int ix=0; ix < trainState_.Count; ix++) {
            if (!trainState_[ix].Equals(other.trainState_[ix])) return false;
          }
        }
        if (adsState_ == null ? other.adsState_ != null : !adsState_.Equals(other.adsState_)) return false;
        return true;
      }
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("trainState", trainState_, writer);
        PrintField("adsState", adsState_ != null, adsState_, writer);
      }
    }
    
#pragma warning restore 1591
  }
}
#endregion
