// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// A pack of craft pieces of one kind.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PiecePack : pb::GeneratedMessageLite<PiecePack> {
    private static readonly PiecePack defaultInstance = new PiecePack(0, 0);

    private readonly int craftPieceId_;
    private readonly int count_;

    private PiecePack() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public PiecePack(int _craftPieceId, int _count) {
      craftPieceId_ = _craftPieceId;
      count_ = _count;
    }

    public PiecePack(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out craftPieceId_);
            break;
          }
          case 16: {
            input.ReadInt32(out count_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PiecePack(input, extensionRegistry);
    }

    public static PiecePack DefaultInstance {
      get { return defaultInstance; }
    }

    public override PiecePack DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int CraftPieceIdFieldNumber = 1;
    public int CraftPieceId {
      get { return craftPieceId_; }
    }

    public const int CountFieldNumber = 2;
    public int Count {
      get { return count_; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      output.WriteInt32(1, craftPieceId_);
      output.WriteInt32(2, count_);
    }

    public override int SerializedSize {
      get {
        int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, craftPieceId_);
        size += pb::CodedOutputStream.ComputeInt32Size(2, count_);
        return size;
      }
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      PiecePack other = obj as PiecePack;
      if (other == null) return false;
      if (!object.Equals(craftPieceId_, other.craftPieceId_)) return false;
      if (!object.Equals(count_, other.count_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("craftPieceId", true, craftPieceId_, writer);
      PrintField("count", true, count_, writer);
    }
  }
}
