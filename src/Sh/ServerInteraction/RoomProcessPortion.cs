// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  /// <summary>
  /// One portion of a room process: when it finishes and how long it lasts.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class RoomProcessPortion : pb::GeneratedMessageLite<RoomProcessPortion> {
    private static readonly RoomProcessPortion defaultInstance = new RoomProcessPortion(0, 0);

    private readonly int finishTime_;
    private readonly int duration_;

    private RoomProcessPortion() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public RoomProcessPortion(int _finishTime, int _duration) {
      finishTime_ = _finishTime;
      duration_ = _duration;
    }

    public RoomProcessPortion(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out finishTime_);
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

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RoomProcessPortion(input, extensionRegistry);
    }

    public static RoomProcessPortion DefaultInstance {
      get { return defaultInstance; }
    }

    public override RoomProcessPortion DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int FinishTimeFieldNumber = 1;
    public int FinishTime {
      get { return finishTime_; }
    }

    public const int DurationFieldNumber = 2;
    public int Duration {
      get { return duration_; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      output.WriteInt32(1, finishTime_);
      output.WriteInt32(2, duration_);
    }

    public override int SerializedSize {
      get {
        int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, finishTime_);
        size += pb::CodedOutputStream.ComputeInt32Size(2, duration_);
        return size;
      }
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      RoomProcessPortion other = obj as RoomProcessPortion;
      if (other == null) return false;
      if (!object.Equals(finishTime_, other.finishTime_)) return false;
      if (!object.Equals(duration_, other.duration_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("finishTime", true, finishTime_, writer);
      PrintField("duration", true, duration_, writer);
    }
  }
}
