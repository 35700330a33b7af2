/*
 * Holds an immutable replay record made of a 64-bit id, a 32-bit version and an optional nested
 * BattleResult message, and converts it to and from the protocol buffer wire format. An instance
 * comes either from the field constructor or from the stream constructor, which Create calls
 * during parsing. WriteTo and CalcSerializedSize handle the same three fields as field numbers 1,
 * 2 and 3.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BattleReplay : pb::GeneratedMessageLite<BattleReplay> {
    private static readonly BattleReplay defaultInstance;
    private readonly long id_;
    private readonly int battleVersion_;
    private readonly global::Sh.ServerInteraction.BattleResult battleResult_;

    private BattleReplay() {
    }

    /// <summary>
    /// A null result means field 3 is absent, and writing and sizing then leave it out.
    /// </summary>
    public BattleReplay(long _id, int _battleVersion, global::Sh.ServerInteraction.BattleResult _battleResult) {
      id_ = _id;
      battleVersion_ = _battleVersion;
      battleResult_ = _battleResult;
    }

    /// <summary>
    /// Reads tags until the stream ends. Each tag is the field number shifted left three bits plus
    /// the wire type, so 8 and 16 are fields 1 and 2 as varints and 26 is field 3 as a
    /// length-delimited message. Fields never seen keep 0 or null.
    /// </summary>
    public BattleReplay(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          case 8:
            input.ReadInt64(out id_);
            break;
          case 16:
            input.ReadInt32(out battleVersion_);
            break;
          case 26:
            battleResult_ = input.ReadMessage<global::Sh.ServerInteraction.BattleResult>(global::Sh.ServerInteraction.BattleResult.DefaultInstance, extensionRegistry);
            break;
          default:
            // An end-group tag means this message sits inside a group, so parsing stops here and
            // the rest of the outer stream is left unread.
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

    static BattleReplay() {
      defaultInstance = new BattleReplay(0L, 0, null);
      // Reading Battle.Descriptor makes that type's static initialization run; the comparison
      // result is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BattleReplay(input, extensionRegistry);
    }

    public static BattleReplay DefaultInstance {
      get { return defaultInstance; }
    }

    public override BattleReplay DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public long Id {
      get { return id_; }
    }

    public int BattleVersion {
      get { return battleVersion_; }
    }

    public global::Sh.ServerInteraction.BattleResult BattleResult {
      get { return battleResult_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Id and version are written even when zero, as CalcSerializedSize counts them, so the two
      // agree. For the default instance each takes a one-byte tag plus one varint byte, 4 bytes in
      // total.
      output.WriteInt64(1, id_);
      output.WriteInt32(2, battleVersion_);
      if (battleResult_ != null) {
        output.WriteMessage(3, battleResult_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt64Size(1, id_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, battleVersion_);
      if (battleResult_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, battleResult_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      BattleReplay other = obj as BattleReplay;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (battleVersion_ != other.battleVersion_) return false;
      // A null result equals only a null result. When this result is set, its own Equals decides.
      if (battleResult_ == null && other.battleResult_ != null || battleResult_ != null && !battleResult_.Equals(other.battleResult_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("battleVersion", true, battleVersion_, writer);
      PrintField("battleResult", true, battleResult_, writer);
    }
  }
}
