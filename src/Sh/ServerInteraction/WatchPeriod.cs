/*
 * Immutable watch-period message with a start time, a watch count and an optional next-available
 * time guarded by a has flag. It is built by the public constructor or parsed from a coded stream,
 * and AdsEntry nests it as field 2. WriteTo and CalcSerializedSize follow the same field order and
 * conditions, so the size equals the bytes written.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class WatchPeriod : pb::GeneratedMessageLite<WatchPeriod> {
    #region Constructors
    /// <summary>
    /// Default instance: start time and count are 0. Its next-available time of 0 counts as
    /// present, because 0 is a non-null int?.
    /// </summary>
    private static readonly WatchPeriod defaultInstance = new WatchPeriod(0,0,0);
    private readonly int startTime_;
    private readonly int watchCount_;
    private readonly bool hasNextWatchAvailableTime;
    private readonly int nextWatchAvailableTime_;
    private WatchPeriod() {
    }
    /// <summary>
    /// Only a null next-available time leaves the has flag false. Passing 0 still marks the field
    /// present.
    /// </summary>
    public WatchPeriod(int _startTime, int _watchCount, int? _nextWatchAvailableTime) {
      startTime_ = _startTime;
      watchCount_ = _watchCount;
      if (_nextWatchAvailableTime != null) {
        nextWatchAvailableTime_ = _nextWatchAvailableTime.Value;
        hasNextWatchAvailableTime = true;
      }
    }
    public WatchPeriod(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Fields absent from the stream keep their defaults: 0 for both ints and false for the has
      // flag.
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 cannot encode a field, so it is rejected as invalid.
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
          // Tags 8, 16 and 24 are fields 1, 2 and 3 with the varint wire type (field << 3 | 0).
          case 8: {
            input.ReadInt32(out startTime_);
            break;
          }
          case 16: {
            input.ReadInt32(out watchCount_);
            break;
          }
          case 24: {
            // The has flag takes the value that ReadInt32 returns for field 3.
            hasNextWatchAvailableTime = input.ReadInt32(out nextWatchAvailableTime_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Touching Ads.Descriptor makes the Ads static constructor run before this type is used.
    /// </summary>
    static WatchPeriod() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Ads.Descriptor, null);
    }
    #endregion
    
    #region Instance methods
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new WatchPeriod(input, extensionRegistry);
    }

    public static WatchPeriod DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override WatchPeriod DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int StartTime {
      get { return startTime_; }
    }
    public int WatchCount {
      get { return watchCount_; }
    }
    public bool HasNextWatchAvailableTime {
      get { return hasNextWatchAvailableTime; }
    }
    public int NextWatchAvailableTime {
      get { return nextWatchAvailableTime_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Start time and watch count are always written, even when 0.
      output.WriteInt32(1, startTime_);
      output.WriteInt32(2, watchCount_);
      if (hasNextWatchAvailableTime) {
        output.WriteInt32(3, nextWatchAvailableTime_);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// For example, startTime 100 and watchCount 1 with no next time: field 1 takes 1 tag byte + 1
    /// byte (100 &lt; 128), field 2 takes 1 + 1, total 4 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, startTime_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, watchCount_);
      if (hasNextWatchAvailableTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, nextWatchAvailableTime_);
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      WatchPeriod other = obj as WatchPeriod;
      if (other == null) return false;
      if (startTime_ != other.startTime_) return false;
      
      if (watchCount_ != other.watchCount_) return false;
      
      // Presence must match on both sides, and the next-available times are compared only when
      // both are present.
      if (hasNextWatchAvailableTime != other.hasNextWatchAvailableTime ||
          hasNextWatchAvailableTime && !nextWatchAvailableTime_.Equals(other.nextWatchAvailableTime_)) return false;
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer)  {
      PrintField("startTime", true, startTime_, writer);
      PrintField("watchCount", true, watchCount_, writer);
      PrintField("nextWatchAvailableTime", hasNextWatchAvailableTime, nextWatchAvailableTime_, writer);
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
