// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// A tutorial battle: the attacking side the player is given.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TutorialBattle : pb::GeneratedMessageLite<TutorialBattle> {
    /// <summary>
    /// Holds a tutorial battle's id and its attacking side as a protobuf-lite message whose fields
    /// are set only by its constructors. Values come either from the public constructor or from the
    /// stream constructor. The stream constructor reads field 1 as an int and field 2 as a nested
    /// TutorialBattleOpponent, and skips any other field. WriteTo and SerializedSize use the same
    /// field numbers, so the read and write paths must change together. The shared default instance
    /// has id 0 and no attacker.
    /// </summary>
    private static readonly TutorialBattle defaultInstance = new TutorialBattle(0, null);

    private readonly int id_;
    private readonly global::Sh.Settings.TutorialBattleOpponent attacker_;

    private TutorialBattle() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public TutorialBattle(int _id, global::Sh.Settings.TutorialBattleOpponent _attacker = null) {
      id_ = _id;
      attacker_ = _attacker;
    }

    public TutorialBattle(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Each tag is the field number shifted left three bits plus the wire type: 8 is field 1 as a
      // varint (1<<3|0), and 18 is field 2 as a length-delimited message (2<<3|2).
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is embedded as a group, so parsing
            // returns without reading further.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 18: {
            // If field 2 appears twice in the stream, the later attacker replaces the earlier one
            // rather than merging with it.
            attacker_ = input.ReadMessage<global::Sh.Settings.TutorialBattleOpponent>(global::Sh.Settings.TutorialBattleOpponent.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TutorialBattle(input, extensionRegistry);
    }

    public static TutorialBattle DefaultInstance {
      get { return defaultInstance; }
    }

    public override TutorialBattle DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int IdFieldNumber = 1;
    public int Id {
      get { return id_; }
    }

    public const int AttackerFieldNumber = 2;
    public global::Sh.Settings.TutorialBattleOpponent Attacker {
      get { return attacker_; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The id is written even when it is 0, so a serialized battle always carries field 1.
      output.WriteInt32(1, id_);
      if (attacker_ != null) {
        output.WriteMessage(2, attacker_);
      }
    }

    public override int SerializedSize {
      get {
        int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
        size += pb::CodedOutputStream.ComputeMessageSize(2, attacker_);
        return size;
      }
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      TutorialBattle other = obj as TutorialBattle;
      if (other == null) return false;
      // Both comparisons go through object.Equals. Two null attackers count as equal, and non-null
      // attackers are compared with TutorialBattleOpponent's Equals.
      if (!object.Equals(id_, other.id_)) return false;
      if (!object.Equals(attacker_, other.attacker_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("attacker", true, attacker_, writer);
    }
  }
}
