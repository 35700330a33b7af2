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
  /// Immutable message whose field 1 holds the author kind, with its presence kept in a separate
  /// flag; being extendable, it also carries extensions, and WriteTo emits them after field 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChatMsgAuthor : pb::ExtendableMessageLite<ChatMsgAuthor> {
    private static readonly ChatMsgAuthor defaultInstance;

    private readonly bool hasType;
    /// <summary>
    /// Stays UNKNOWN_AUTHOR whenever hasType is false, so Type never tells on its own whether field
    /// 1 was present.
    /// </summary>
    private readonly global::Sh.ServerInteraction.ChatMsgAuthor.Types.Type type_ = global::Sh.ServerInteraction.ChatMsgAuthor.Types.Type.UNKNOWN_AUTHOR;

    /// <summary>
    /// A null argument leaves hasType false; any non-null value, UNKNOWN_AUTHOR included, sets it,
    /// so new ChatMsgAuthor(UNKNOWN_AUTHOR) reports HasType true and writes field 1 with value 0.
    /// </summary>
    public ChatMsgAuthor(global::Sh.ServerInteraction.ChatMsgAuthor.Types.Type? _type) {
      if (_type != null) {
        type_ = (global::Sh.ServerInteraction.ChatMsgAuthor.Types.Type) _type;
        hasType = true;
      }
    }

    /// <summary>
    /// Reads tags until ReadTag reports no more; each branch either fills the field or hands the
    /// tag on, so repeated occurrences of field 1 overwrite earlier ones.
    /// </summary>
    public ChatMsgAuthor(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          // Tag 8 is field 1 shifted left three bits with varint wire type 0, i.e. (1 << 3) | 0.
          case 8:
            // hasType is set only when ReadEnum reports success; otherwise the flag stays false.
            if (input.ReadEnum<global::Sh.ServerInteraction.ChatMsgAuthor.Types.Type>(ref type_)) {
              hasType = true;
            }
            break;
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags other than field 1 go to the base parser together with the registry.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Evaluating Chat.Descriptor runs the Chat type's static initialization before any instance is
    /// used; the comparison result itself is discarded.
    /// </summary>
    static ChatMsgAuthor() {
      // The argument is non-null, so DefaultInstance has HasType true.
      defaultInstance = new ChatMsgAuthor(global::Sh.ServerInteraction.ChatMsgAuthor.Types.Type.UNKNOWN_AUTHOR);
      object.ReferenceEquals(global::Sh.ServerInteraction.Chat.Descriptor, null);
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      public enum Type {
        UNKNOWN_AUTHOR = 0,
        PLAYER_AUTHOR = 1,
        SYSTEM_AUTHOR = 2,
      }

    }
    #endregion

    /// <summary>
    /// Lets an existing instance, typically DefaultInstance, serve as the factory that parses new
    /// messages from a stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ChatMsgAuthor(input, extensionRegistry);
    }

    public static ChatMsgAuthor DefaultInstance {
      get { return defaultInstance; }
    }

    public override ChatMsgAuthor DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public bool HasType {
      get { return hasType; }
    }
    public global::Sh.ServerInteraction.ChatMsgAuthor.Types.Type Type {
      get { return type_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      pb::ExtendableMessageLite<ChatMsgAuthor>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      if (hasType) {
        output.WriteEnum(1, (int) type_, type_);
      }
      // 536870912 is 2^29, one above the largest legal field number, so every extension is
      // written.
      extensionWriter.WriteUntil(536870912, output);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      if (hasType) {
        // For SYSTEM_AUTHOR (2) this adds one tag byte plus one varint byte, giving 2.
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      size += ExtensionsSerializedSize;
      return size;
    }

    /// <summary>
    /// Every instance hashes to 0, which stays consistent with Equals; hash-based collections then
    /// rely on Equals for every comparison.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      ChatMsgAuthor other = obj as ChatMsgAuthor;
      if (other == null) return false;
      // Presence must match, and the enum values are compared only when both sides have field 1.
      if (hasType != other.hasType || (hasType && !type_.Equals(other.type_))) return false;
      if (!base.Equals(other)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", hasType, type_, writer);
      base.PrintTo(writer);
    }
  }

  #endregion

}

#endregion Designer generated code
