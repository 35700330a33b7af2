/*
 * Defines three immutable protocol-buffer lite messages for festival data: a disabled-festival
 * time window, a festival's reward list, and an ads-watch counter per placement. Each message is
 * built either from explicit values or by reading tagged fields from a coded input stream, and is
 * written back with the same field numbers. The parsing loops stop at the end of the stream or at
 * an end-group tag, and pass any other unrecognised tag to ParseUnknownField. Sizes are recomputed
 * on every SerializedSize read and inside each WriteTo, since nothing is cached. Each static
 * constructor builds a zero-valued default instance and reads Festival.Descriptor, which forces
 * that type's static initialization first.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Messages
namespace Sh.ServerInteraction {  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DisabledFestivalEntry : pb::GeneratedMessageLite<DisabledFestivalEntry> {
    /// <summary>
    /// Created once in the static constructor with every field zero, and shared by DefaultInstance
    /// and DefaultInstanceForType.
    /// </summary>
    private static readonly DisabledFestivalEntry defaultInstance;
    /// <summary>
    /// These fields are readonly but still filled through out arguments, which C# allows inside a
    /// constructor.
    /// </summary>
    private readonly int festivalId_;
    private readonly int startTime_;
    private readonly int endTime_;
    
    private DisabledFestivalEntry() { }

    public DisabledFestivalEntry(int _festivalId, int _startTime, int _endTime) {
      festivalId_ = _festivalId;
      startTime_ = _startTime;
      endTime_ = _endTime;
    }

    /// <summary>
    /// A tag packs the field number and wire type as (number &lt;&lt; 3) | type, so 8, 16 and 24
    /// are fields 1, 2 and 3 as varints. If a field appears twice, the later read overwrites the
    /// earlier value.
    /// </summary>
    public DisabledFestivalEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            // Field number zero is not legal in the wire format, so a zero tag means corrupt
            // input.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          case 8:
            input.ReadInt32(out festivalId_);
            break;
          case 16:
            input.ReadInt32(out startTime_);
            break;
          case 24:
            input.ReadInt32(out endTime_);
            break;
          default:
            // An end-group tag means this message was embedded as a group, so parsing stops here
            // and leaves the rest of the stream to the enclosing reader.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
        }
      }
      input.CheckLastTagZero();
    }

    static DisabledFestivalEntry() {
      defaultInstance = new DisabledFestivalEntry(0, 0, 0);
      // The comparison result is thrown away; the only effect is touching Festival.Descriptor so
      // its static setup runs before this type is used.
      object.ReferenceEquals(Festival.Descriptor, null);
    }

    /// <summary>
    /// Lets the shared default instance act as a parser factory for this message type.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DisabledFestivalEntry(input, extensionRegistry);
    }
    
    public static DisabledFestivalEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override DisabledFestivalEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int FestivalId {
      get { return festivalId_; }
    }
    
    public int StartTime {
      get { return startTime_; }
    }
    
    public int EndTime {
      get { return endTime_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The returned size is discarded here.
      CalcSerializedSize();
      // All three fields are written even when zero, so a default entry still serialises to three
      // tag/value pairs, 2 bytes each. A negative int32 is sign-extended to a 10-byte varint, as
      // in standard protobuf.
      output.WriteInt32(1, festivalId_);
      output.WriteInt32(2, startTime_);
      output.WriteInt32(3, endTime_);
    }
    
    public override int SerializedSize {
      get { 
        return CalcSerializedSize();
      }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, festivalId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, startTime_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, endTime_);
      return size;
    }

    /// <summary>
    /// Every instance returns the same hash, which stays consistent with the field-wise Equals
    /// below.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Two entries are equal only when all three integer fields match. Any
    /// non-DisabledFestivalEntry argument, including null, gives false.
    /// </summary>
    public override bool Equals(object obj) {
      DisabledFestivalEntry other = obj as DisabledFestivalEntry;
      if (other == null) return false;
      if (festivalId_ != other.festivalId_) return false;
      if (startTime_ != other.startTime_) return false;
      if (endTime_ != other.endTime_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("festivalId", true, festivalId_, writer);
      PrintField("startTime", true, startTime_, writer);
      PrintField("endTime", true, endTime_, writer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FestivalRewards : pb::GeneratedMessageLite<FestivalRewards> {
    private static readonly FestivalRewards defaultInstance;
    private readonly int festivalId_;
    /// <summary>
    /// All constructors set this to a non-null collection.
    /// </summary>
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
    
    private FestivalRewards() {
      rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
    }

    /// <summary>
    /// A null list becomes the shared cached empty collection. Otherwise ReadOnlyCollection wraps
    /// the caller's list without copying, so later changes to that list show through.
    /// </summary>
    public FestivalRewards(int _festivalId, scg::IList<global::Sh.Settings.Reward> _rewards) {
      festivalId_ = _festivalId;
      rewards_ = _rewards == null
        ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>()
        : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
    }

    public FestivalRewards(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          case 8:
            input.ReadInt32(out festivalId_);
            break;
          // 18 is field 2 with the length-delimited wire type (2 << 3 | 2). The array read from
          // the stream replaces rewards_.
          case 18:
            rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
        }
      }
      // If field 2 never appeared, rewards_ is still null here. Swapping in the cached empty
      // collection lets Count-based members such as RewardsNullOrEmpty work.
      if (rewards_ == null) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      input.CheckLastTagZero();
    }

    static FestivalRewards() {
      defaultInstance = new FestivalRewards(0, null);
      object.ReferenceEquals(Festival.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new FestivalRewards(input, extensionRegistry);
    }
    
    public static FestivalRewards DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override FestivalRewards DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int FestivalId {
      get { return festivalId_; }
    }

    /// <summary>
    /// Checks only Count, relying on the constructors never leaving rewards_ null.
    /// </summary>
    public bool RewardsNullOrEmpty {
      get { return rewards_.Count == 0; }
    }

    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, festivalId_);
      // The festival id is always written. Field 2 is emitted only when there is at least one
      // reward, so an empty list adds nothing to the output.
      if (rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.Reward>(2, rewards_);
      }
    }
    
    public override int SerializedSize {
      get { 
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Each reward adds its own tag, length prefix and body. With no rewards the size is just the
    /// festival id's pair, for example 2 bytes for id 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, festivalId_);
      if (rewards_ != null) {
        foreach (global::Sh.Settings.Reward element in rewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      FestivalRewards other = obj as FestivalRewards;
      if (other == null) return false;
      if (festivalId_ != other.festivalId_) return false;
      // If both messages share one collection, such as the cached empty one, the element loop is
      // skipped. Otherwise the lists must have equal length and match pairwise in order through
      // Reward.Equals.
      if (!ReferenceEquals(rewards_, other.rewards_)) {
        if(rewards_.Count != other.rewards_.Count) return false;
        for(int ix=0; ix < rewards_.Count; ix++)
          if(!rewards_[ix].Equals(other.rewards_[ix])) return false;
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("festivalId", true, festivalId_, writer);
      PrintField<global::Sh.Settings.Reward>("rewards", rewards_, writer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FestivalAdsEntry : pb::GeneratedMessageLite<FestivalAdsEntry> {
    private static readonly FestivalAdsEntry defaultInstance;
    /// <summary>
    /// Null in the default instance, since the static constructor passes null for the placement.
    /// </summary>
    private readonly string adsPlacement_;
    private readonly int lastResetTime_;
    private readonly int watchedCount_;
    
    private FestivalAdsEntry() { }

    public FestivalAdsEntry(string _adsPlacement, int _lastResetTime, int _watchedCount) {
      adsPlacement_ = _adsPlacement;
      lastResetTime_ = _lastResetTime;
      watchedCount_ = _watchedCount;
    }

    public FestivalAdsEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          // 10 is field 1 with the length-delimited wire type (1 << 3 | 2), read as a string. Tags
          // 16 and 24 are the two varint counters.
          case 10:
            input.ReadString(out adsPlacement_);
            break;
          case 16:
            input.ReadInt32(out lastResetTime_);
            break;
          case 24:
            input.ReadInt32(out watchedCount_);
            break;
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
        }
      }
      input.CheckLastTagZero();
    }

    static FestivalAdsEntry() {
      defaultInstance = new FestivalAdsEntry(null, 0, 0);
      object.ReferenceEquals(Festival.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new FestivalAdsEntry(input, extensionRegistry);
    }
    
    public static FestivalAdsEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override FestivalAdsEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public string AdsPlacement {
      get { return adsPlacement_; }
    }
    
    public int LastResetTime {
      get { return lastResetTime_; }
    }
    
    public int WatchedCount {
      get { return watchedCount_; }
    }
    
    /// <summary>
    /// All three fields are written unconditionally, as in DisabledFestivalEntry.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, adsPlacement_);
      output.WriteInt32(2, lastResetTime_);
      output.WriteInt32(3, watchedCount_);
    }
    
    public override int SerializedSize {
      get { 
        return CalcSerializedSize();
      }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, adsPlacement_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, lastResetTime_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, watchedCount_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      FestivalAdsEntry other = obj as FestivalAdsEntry;
      if (other == null) return false;
      // C# string != compares text, not references, so two null placements count as equal.
      if (adsPlacement_ != other.adsPlacement_) return false;
      if (lastResetTime_ != other.lastResetTime_) return false;
      if (watchedCount_ != other.watchedCount_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("adsPlacement", true, adsPlacement_, writer);
      PrintField("lastResetTime", true, lastResetTime_, writer);
      PrintField("watchedCount", true, watchedCount_, writer);
    }
  }
  
}

#endregion
