// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// A mob at a given level.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class MobLevel : pb::GeneratedMessageLite<MobLevel> {
    private static readonly MobLevel defaultInstance = new MobLevel(0, 0);

    private readonly int mobId_;
    private readonly int level_;

    private MobLevel() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public MobLevel(int _mobId, int _level) {
      mobId_ = _mobId;
      level_ = _level;
    }

    public MobLevel(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out mobId_);
            break;
          }
          case 16: {
            input.ReadInt32(out level_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new MobLevel(input, extensionRegistry);
    }

    public static MobLevel DefaultInstance {
      get { return defaultInstance; }
    }

    public override MobLevel DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int MobIdFieldNumber = 1;
    public int MobId {
      get { return mobId_; }
    }

    public const int LevelFieldNumber = 2;
    public int Level {
      get { return level_; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      output.WriteInt32(1, mobId_);
      output.WriteInt32(2, level_);
    }

    public override int SerializedSize {
      get {
        int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, mobId_);
        size += pb::CodedOutputStream.ComputeInt32Size(2, level_);
        return size;
      }
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      MobLevel other = obj as MobLevel;
      if (other == null) return false;
      if (!object.Equals(mobId_, other.mobId_)) return false;
      if (!object.Equals(level_, other.level_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("mobId", true, mobId_, writer);
      PrintField("level", true, level_, writer);
    }
  }
}
