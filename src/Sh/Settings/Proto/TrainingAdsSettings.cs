/*
 * Defines an immutable settings message for training ads, plus a nested entry pairing a throne
 * value with a time value, each read from and written to the protocol buffer wire format. Values
 * come either from a public constructor, which wraps the list in a read-only view and treats a
 * null cooldown as an absent field, or from a stream constructor that walks tags and fills the
 * readonly fields directly. WriteTo emits fields in ascending number order under the same presence
 * rules CalcSerializedSize uses for SerializedSize, so the two must change together. A static
 * holder class supplies the Descriptor field that each message's static constructor reads.
 */
#pragma warning disable 1591, 0612

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using scom = global::System.Collections.ObjectModel;
namespace Sh.Settings.Proto {

  #region Messages

  /// <summary>
  /// Holds a Descriptor field that its static constructor sets to null; the message types read it
  /// only so that this class is initialized before them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class TrainingAdsSettings {
    internal static readonly object Descriptor;
    
    static TrainingAdsSettings() {
      Descriptor = null;
    }
    
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
  #endregion

}

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TrainingAdsSettings : pb::GeneratedMessageLite<TrainingAdsSettings> {
    #region Static Constructors
    static TrainingAdsSettings() {
      // Reading the holder's Descriptor field makes the runtime run that class's static
      // constructor before any static member of this message is used; the comparison result is
      // discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.TrainingAdsSettings.Descriptor, null);
    }
    
    /// <summary>
    /// Default instance: unknown stat, zero numbers, null strings, the shared empty list (the null
    /// list argument is replaced) and no cooldown, since a null int? leaves hasShowCooldown false.
    /// </summary>
    private static readonly TrainingAdsSettings defaultInstance = new TrainingAdsSettings(global::Sh.Settings.UnitStat.UNKNOWN_UNIT_STAT, 0, default(string), 0, 0, default(string), default(scg::IList<global::Sh.Settings.TrainTimeReductionByThrone>), 0);
    public static TrainingAdsSettings DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TrainingAdsSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #endregion
    
    private readonly global::Sh.Settings.UnitStat trainedStat_;
    /// <summary>
    /// A read-only view over the caller's list, not a copy, so later changes to that list show
    /// through TrainTimeReductionList.
    /// </summary>
    private readonly scom::ReadOnlyCollection<global::Sh.Settings.TrainTimeReductionByThrone> trainTimeReduction_;
    private readonly int maxAmountInPeriod_;
    private readonly string adsPlacement_;
    private readonly int startPeriodTime_;
    private readonly int period_;
    /// <summary>
    /// Presence flag for showCooldown_, the only field here that has one, so a cooldown set to 0
    /// can be told apart from one never given.
    /// </summary>
    private readonly bool hasShowCooldown;
    private readonly int showCooldown_;
    private readonly string placementId_;
    /// <summary>
    /// Leaves every scalar at its default but gives the list the shared empty collection, so Count
    /// can be read without a null check.
    /// </summary>
    private TrainingAdsSettings() {
      trainTimeReduction_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TrainTimeReductionByThrone>();
    }
    
    /// <summary>
    /// Parameters come in a different order from the field numbers. A null _showCooldown means the
    /// field is absent: passing 0 sets hasShowCooldown and writes field 8 with value 0, while null
    /// writes nothing for it.
    /// </summary>
    public TrainingAdsSettings(global::Sh.Settings.UnitStat _trainedStat, int _maxAmountInPeriod, string _adsPlacement, int _startPeriodTime, int _period, string _placementId, scg::IList<global::Sh.Settings.TrainTimeReductionByThrone> _trainTimeReduction, int? _showCooldown) {
      trainedStat_ = _trainedStat;
      // A null list becomes the shared empty collection from ReadOnlyCollectionsCache rather than
      // a new empty one.
      trainTimeReduction_ = _trainTimeReduction == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TrainTimeReductionByThrone>() : new scom::ReadOnlyCollection<global::Sh.Settings.TrainTimeReductionByThrone>(_trainTimeReduction);
      maxAmountInPeriod_ = _maxAmountInPeriod;
      adsPlacement_ = _adsPlacement;
      startPeriodTime_ = _startPeriodTime;
      period_ = _period;
      if (_showCooldown != null) {
        showCooldown_ = _showCooldown.Value;
        hasShowCooldown = true;
      }
      placementId_ = _placementId;
    }
    
    #region Construct from serialized data
    /// <summary>
    /// Reads tags until the stream ends; each tag is the field number shifted left three bits plus
    /// the wire type, so 8 is field 1 as a varint, 18 is field 2 length-delimited, and 64 is field
    /// 8 as a varint (8&lt;&lt;3|0).
    /// </summary>
    public TrainingAdsSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            // Field numbers start at 1, so tag 0 cannot name a field and is rejected.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes a message read as a group, so parsing returns here, before
            // the list fix-up after the loop.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any other tag, such as one for a field number this class does not know, is handed to
            // ParseUnknownField.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // The readonly field is passed by reference, which C# permits only inside a
            // constructor.
            input.ReadEnum(ref trainedStat_);
            break;
          }
          case 18: {
            // The collection returned replaces any earlier value of the field.
            trainTimeReduction_ = input.ReadMessageArray<global::Sh.Settings.TrainTimeReductionByThrone>(tag, global::Sh.Settings.TrainTimeReductionByThrone.DefaultInstance, extensionRegistry);
            break;
          }
          case 24: {
            // Tag 24 is field 3, a varint, read straight into the readonly field.
            input.ReadInt32(out maxAmountInPeriod_);
            break;
          }
          case 34: {
            input.ReadString(out adsPlacement_);
            break;
          }
          case 40: {
            input.ReadInt32(out startPeriodTime_);
            break;
          }
          case 48: {
            input.ReadInt32(out period_);
            break;
          }
          case 64: {
            // The presence flag takes ReadInt32's return value, so only tag 64 can set it.
            hasShowCooldown = input.ReadInt32(out showCooldown_);
            break;
          }
          case 74: {
            input.ReadString(out placementId_);
            break;
          }
        }
      }
      // A message with no tag 18 leaves the list null, so it is swapped for the shared empty
      // collection, which keeps TrainTimeReductionNullOrEmpty and Equals free of null checks.
      if(trainTimeReduction_ == null)
        trainTimeReduction_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TrainTimeReductionByThrone>();
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.TrainingAdsSettings(input, extensionRegistry);
    }
    #endregion
    
    #region PropertiesAndMethods
    public global::Sh.Settings.UnitStat TrainedStat {
      get { return trainedStat_; }
    }
    
    /// <summary>
    /// Tests only Count; null is not checked here because constructors that run to the end always
    /// set a collection.
    /// </summary>
    public bool TrainTimeReductionNullOrEmpty {
      get { return trainTimeReduction_.Count == 0; }
    }
    
    public scom::ReadOnlyCollection<global::Sh.Settings.TrainTimeReductionByThrone> TrainTimeReductionList {
      get {
        return trainTimeReduction_;
      }
    }
    public int MaxAmountInPeriod {
      get { return maxAmountInPeriod_; }
    }
    public string AdsPlacement {
      get { return adsPlacement_; }
    }
    public int StartPeriodTime {
      get { return startPeriodTime_; }
    }
    public int Period {
      get { return period_; }
    }
    public bool HasShowCooldown {
      get { return hasShowCooldown; }
    }
    /// <summary>
    /// Returns 0 when no cooldown was given; use HasShowCooldown to tell that from a cooldown set
    /// to 0.
    /// </summary>
    public int ShowCooldown {
      get { return showCooldown_; }
    }
    public string PlacementId {
      get { return placementId_; }
    }
    #endregion
    
    #region Serialization methods
    /// <summary>
    /// Writes fields 1 to 9 in ascending order with no field 7: the enum, the three ints and both
    /// strings every time, the list only when non-empty, and field 8 only when its flag is set.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) trainedStat_, trainedStat_);
      if(trainTimeReduction_ != null && trainTimeReduction_.Count > 0) {
        output.WriteMessageArray(2, trainTimeReduction_);
      }
      output.WriteInt32(3, maxAmountInPeriod_);
      output.WriteString(4, adsPlacement_);
      output.WriteInt32(5, startPeriodTime_);
      output.WriteInt32(6, period_);
      if (hasShowCooldown) {
        output.WriteInt32(8, showCooldown_);
      }
      output.WriteString(9, placementId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Must agree with WriteTo field for field. Example: maxAmountInPeriod_ = 5 costs 2 bytes, one
    /// for tag 24 and one for the varint 5, while 300 costs 3 because it needs two varint bytes. An
    /// empty list adds nothing, matching WriteTo skipping it.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) TrainedStat);
      if(trainTimeReduction_ != null) {
        foreach (global::Sh.Settings.TrainTimeReductionByThrone element in trainTimeReduction_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      size += pb::CodedOutputStream.ComputeInt32Size(3, maxAmountInPeriod_);
      size += pb::CodedOutputStream.ComputeStringSize(4, adsPlacement_);
      size += pb::CodedOutputStream.ComputeInt32Size(5, startPeriodTime_);
      size += pb::CodedOutputStream.ComputeInt32Size(6, period_);
      if (hasShowCooldown) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, showCooldown_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(9, placementId_);
      return size;
    }
    #endregion
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Lists that are the same object skip the element loop; otherwise counts, then each element's
    /// Equals in order, decide. Strings use C#'s value equality. The cooldown is compared only when
    /// both sides have it, so two instances without it are equal whatever showCooldown_ holds.
    /// </summary>
    public override bool Equals(object obj) {
      global::Sh.Settings.TrainingAdsSettings other = obj as global::Sh.Settings.TrainingAdsSettings;
      if (other == null) return false;
      if (trainedStat_ != other.trainedStat_) return false;
      if ((object)trainTimeReduction_ != (object)other.trainTimeReduction_) {
        if (trainTimeReduction_.Count != other.trainTimeReduction_.Count) return false;
        for (int i=0; i < trainTimeReduction_.Count; i++)
          if (!trainTimeReduction_[i].Equals(other.trainTimeReduction_[i])) return false;
      }
      if (maxAmountInPeriod_ != other.maxAmountInPeriod_) return false;
      if (adsPlacement_ != other.adsPlacement_) return false;
      if (startPeriodTime_ != other.startPeriodTime_) return false;
      if (period_ != other.period_) return false;
      if (hasShowCooldown != other.hasShowCooldown || 
          (hasShowCooldown && !showCooldown_.Equals(other.showCooldown_))) return false;
      if (placementId_ != other.placementId_) return false;
      return true;
    }
    
    /// <summary>
    /// The second PrintField argument is a presence flag: true for fields always present,
    /// hasShowCooldown for the cooldown; the list overload takes no flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("trainedStat", true, trainedStat_, writer);
      PrintField("trainTimeReduction", trainTimeReduction_, writer);
      PrintField("maxAmountInPeriod", true, maxAmountInPeriod_, writer);
      PrintField("adsPlacement", true, adsPlacement_, writer);
      PrintField("startPeriodTime", true, startPeriodTime_, writer);
      PrintField("period", true, period_, writer);
      PrintField("showCooldown", hasShowCooldown, showCooldown_, writer);
      PrintField("placementId", true, placementId_, writer);
    }
  }
  
  /// <summary>
  /// Pairs a throne value with a time value as fields 1 and 2; both are always written and both
  /// decide equality.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TrainTimeReductionByThrone : pb::GeneratedMessageLite<TrainTimeReductionByThrone> {
    #region Static Constructors
    static TrainTimeReductionByThrone() {
      object.ReferenceEquals(global::Sh.Settings.Proto.TrainingAdsSettings.Descriptor, null);
    }
    
    private static readonly TrainTimeReductionByThrone defaultInstance = new TrainTimeReductionByThrone(0, 0);
    public static TrainTimeReductionByThrone DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TrainTimeReductionByThrone DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #endregion
    
    private TrainTimeReductionByThrone() { }
    private readonly int throne_;
    private readonly int time_;
    
    public TrainTimeReductionByThrone(int _throne, int _time) {
      throne_ = _throne;
      time_ = _time;
    }
    
    #region Construct from serialized data
    /// <summary>
    /// Tag 8 is field 1 and tag 16 is field 2, both varints; unlike the outer message there is no
    /// list to fix up after the loop.
    /// </summary>
    public TrainTimeReductionByThrone(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out throne_);
            break;
          }
          case 16: {
            input.ReadInt32(out time_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.TrainTimeReductionByThrone(input, extensionRegistry);
    }
    #endregion
    
    #region PropertiesAndMethods
    public int Throne {
      get { return throne_; }
    }
    public int Time {
      get { return time_; }
    }
    #endregion
    
    #region Serialization methods
    /// <summary>
    /// Both ints are always written, so even 0 and 0 serialize to four bytes: a tag byte and a
    /// one-byte varint per field.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, throne_);
      output.WriteInt32(2, time_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, throne_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, time_);
      return size;
    }
    #endregion
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      global::Sh.Settings.TrainTimeReductionByThrone other = obj as global::Sh.Settings.TrainTimeReductionByThrone;
      if (other == null) return false;
      if (throne_ != other.throne_) return false;
      if (time_ != other.time_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("throne", true, throne_, writer);
      PrintField("time", true, time_, writer);
    }
  }
	
}
