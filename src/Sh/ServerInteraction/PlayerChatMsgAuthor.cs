// source: Chat.proto
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages

  /// <summary>
  /// Message with a single nested field 1 whose presence is the reference being non-null; unlike
  /// ChatMsgAuthor it has no extensions of its own.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PlayerChatMsgAuthor : pb::GeneratedMessageLite<PlayerChatMsgAuthor> {
    private static readonly PlayerChatMsgAuthor defaultInstance;

    /// <summary>
    /// Null means field 1 is absent; DefaultInstance holds null.
    /// </summary>
    private readonly global::Sh.ServerInteraction.CharacterWithClanInfo characterWithClanInfo_;

    private PlayerChatMsgAuthor() { }

    public PlayerChatMsgAuthor(global::Sh.ServerInteraction.CharacterWithClanInfo _characterWithClanInfo) {
      characterWithClanInfo_ = _characterWithClanInfo;
    }

    /// <summary>
    /// Parses fields from the stream; if field 1 appears more than once, the last occurrence
    /// replaces the earlier ones.
    /// </summary>
    public PlayerChatMsgAuthor(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          // Tag 10 is (1 << 3) | 2, field 1 with length-delimited wire type 2.
          case 10:
            // DefaultInstance of the nested type is passed as the prototype that builds the nested
            // message.
            characterWithClanInfo_ = input.ReadMessage<global::Sh.ServerInteraction.CharacterWithClanInfo>(global::Sh.ServerInteraction.CharacterWithClanInfo.DefaultInstance, extensionRegistry);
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

    static PlayerChatMsgAuthor() {
      defaultInstance = new PlayerChatMsgAuthor((global::Sh.ServerInteraction.CharacterWithClanInfo) null);
      // Touching Chat.Descriptor forces the Chat type's static initialization; the comparison
      // result is unused.
      object.ReferenceEquals(global::Sh.ServerInteraction.Chat.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PlayerChatMsgAuthor(input, extensionRegistry);
    }

    public static PlayerChatMsgAuthor DefaultInstance {
      get { return defaultInstance; }
    }

    public override PlayerChatMsgAuthor DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public global::Sh.ServerInteraction.CharacterWithClanInfo CharacterWithClanInfo {
      get { return characterWithClanInfo_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Nothing is written when the reference is null, so an absent author produces zero bytes.
      if (characterWithClanInfo_ != null) {
        output.WriteMessage(1, CharacterWithClanInfo);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      if (characterWithClanInfo_ != null) {
        // Counts the tag, a varint length and the nested bytes; a 20-byte nested message gives 1 +
        // 1 + 20 = 22.
        size += pb::CodedOutputStream.ComputeMessageSize(1, CharacterWithClanInfo);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      PlayerChatMsgAuthor other = obj as PlayerChatMsgAuthor;
      if (other == null) return false;
      // Two nulls are equal, and a null never equals a non-null; otherwise the comparison is
      // delegated to CharacterWithClanInfo.Equals.
      if (characterWithClanInfo_ == null ? other.characterWithClanInfo_ != null : !characterWithClanInfo_.Equals(other.characterWithClanInfo_)) return false;
      return true;
    }

    /// <summary>
    /// This type is declared as an extension value of ChatMsgAuthor at field number 101, matching
    /// the Ext field's type arguments.
    /// </summary>
    public const int ExtFieldNumber = 101;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgAuthor, global::Sh.ServerInteraction.PlayerChatMsgAuthor> Ext;
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Passes true as the presence flag, so the field is passed to PrintField even when it is
      // null.
      PrintField("characterWithClanInfo", true, characterWithClanInfo_, writer);
    }
  }

  #endregion

}

#endregion Designer generated code
