/*
 * Defines immutable chat message types for a lite protocol-buffer runtime. A ChatMsg envelope
 * holds an id, a send time, a ChatMsgBody and a ChatMsgAuthor, and four body payloads (simple
 * text, replay, system and replay-system-info) are declared against ChatMsgBody with extension
 * field numbers 101 to 104. Each class is built either from explicit values or by a constructor
 * that reads tags from an ICodedInputStream until the stream or an end-group tag ends it,
 * dispatching on each tag to fill readonly fields. Serialization mirrors parsing:
 * CalcSerializedSize and WriteTo walk the same fields in ascending field-number order and skip
 * optional fields that are absent. Each static constructor reads Chat.Descriptor so that type's
 * static initialization has run.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  /// <summary>
  /// Envelope message. The scalars msgId and sendTime are always written, even when zero. Body and
  /// author are written only when non-null, so a null submessage and a missing field look the same
  /// on the wire.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChatMsg : pb::GeneratedMessageLite<ChatMsg> {
    #region Constructors
    /// <summary>
    /// Shared instance with zero scalars and null submessages, returned by DefaultInstance and
    /// DefaultInstanceForType.
    /// </summary>
    private static readonly ChatMsg defaultInstance = new ChatMsg(0L, 0, (ChatMsgBody)null, (ChatMsgAuthor)null);
    /// <summary>
    /// The fields are readonly, yet the parsing constructor fills them through out parameters and
    /// plain assignment. C# allows this only inside a constructor, so none of these fields can be
    /// reassigned once the object exists.
    /// </summary>
    private readonly long msgId_;
    private readonly int sendTime_;
    private readonly ChatMsgBody body_;
    private readonly ChatMsgAuthor author_;
    private ChatMsg() {
    }

    /// <summary>
    /// Builds a message from explicit values. Body and author may be null, and WriteTo then omits
    /// fields 3 and 4.
    /// </summary>
    public ChatMsg(long _msgId, int _sendTime, ChatMsgBody _body, ChatMsgAuthor _author) {
      msgId_ = _msgId;
      sendTime_ = _sendTime;
      body_ = _body;
      author_ = _author;
    }

    /// <summary>
    /// Reads tags until ReadTag returns false. A tag is the field number shifted left three bits,
    /// plus the wire type: 8 is field 1 varint, 16 is field 2 varint, 26 is field 3
    /// length-delimited and 34 is field 4 length-delimited. Fields never seen keep zero or null. A
    /// tag that appears twice overwrites the earlier value rather than merging with it.
    /// </summary>
    public ChatMsg(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag zero encodes field number 0, which protobuf does not allow, so parsing aborts with
          // an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // The default label is listed first, but C# matches case labels regardless of their
          // order, so it only takes tags that have no explicit case.
          default: {
            // An end-group tag (wire type 4) closes this message inside an enclosing group, so the
            // constructor returns here instead of reading on.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags with no case here go to the base class's ParseUnknownField, and the loop then
            // continues with the next tag.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt64(out msgId_);
            break;
          }
          case 16: {
            input.ReadInt32(out sendTime_);
            break;
          }
          case 26: {
            // Parses the length-delimited submessage with ChatMsgBody.DefaultInstance as the
            // prototype. The same registry is passed on so ChatMsgBody extensions can be resolved
            // if they are registered in it.
            body_ = input.ReadMessage(global::Sh.ServerInteraction.ChatMsgBody.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            author_ = input.ReadMessage(global::Sh.ServerInteraction.ChatMsgAuthor.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    static ChatMsg() {
      // Reading Chat.Descriptor forces that type's static initialization; the comparison result is
      // discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.Chat.Descriptor, null);
    }
    
    /// <summary>
    /// Lets a prototype such as DefaultInstance produce a freshly parsed instance of this type.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ChatMsg(input, extensionRegistry);
    }
    
    public static ChatMsg DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ChatMsg DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #endregion
    
    #region Accessors
    public long MsgId {
      get { return msgId_; }
    }
    public int SendTime {
      get { return sendTime_; }
    }
    public ChatMsgBody Body {
      get { return body_; }
    }
    public ChatMsgAuthor Author {
      get { return author_; }
    }
    #endregion
    
    /// <summary>
    /// Writes fields in ascending number order, the same order and conditions CalcSerializedSize
    /// uses, so SerializedSize matches the bytes written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt64(1, msgId_);
      output.WriteInt32(2, sendTime_);
      if (body_ != null) {
        output.WriteMessage(3, Body);
      }
      if (author_ != null) {
        output.WriteMessage(4, Author);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Worked size: msgId 300 costs 1 tag byte plus 2 varint bytes, which is 3. sendTime 0 costs 1
    /// + 1 = 2. A message with no body or author is therefore 5 bytes. A negative sendTime is
    /// sign-extended and takes 10 varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt64Size(1, msgId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, sendTime_);
      if (body_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, Body);
      }
      if (author_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, Author);
      }
      return size;
    }
    /// <summary>
    /// Returns 0 for every instance, which stays consistent with Equals whatever the field values.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;return hash;
    }
    
    /// <summary>
    /// Value equality over all four fields. For submessages, a null on one side matches only a null
    /// on the other, and a non-null body or author delegates to its own Equals.
    /// </summary>
    public override bool Equals(object obj) {
      ChatMsg other = obj as ChatMsg;
      if (other == null) return false;
      if (msgId_ != other.msgId_) return false;
      if (sendTime_ != other.sendTime_) return false;
      if ((body_ == null && other.body_ != null) || (body_ != null && !body_.Equals(other.body_))) return false;
      if ((author_ == null && other.author_ != null) || (author_ != null && !author_.Equals(other.author_))) return false;
      return true;
    }
    /// <summary>
    /// Passes a presence flag of true for every field, even when body or author is null.
    /// ReplayMsgBody instead passes its null checks.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("msgId", true, msgId_, writer);
      PrintField("sendTime", true, sendTime_, writer);
      PrintField("body", true, body_, writer);
      PrintField("author", true, author_, writer);
    }
  }
  
  /// <summary>
  /// Extendable body message. Its only declared field is an optional type tag. The payload travels
  /// as an extension field (SimpleMsgBody, ReplayMsgBody, SystemMsgBody or ReplaySysInfoMsgBody,
  /// numbers 101 to 104), written after field 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChatMsgBody : pb::ExtendableMessageLite<ChatMsgBody> {
    #region Constructors
    /// <summary>
    /// The cast value is non-null, so the default instance reports HasType true with
    /// UNKNOWN_CHAT_MSG.
    /// </summary>
    private static readonly ChatMsgBody defaultInstance = new ChatMsgBody((global::Sh.ServerInteraction.ChatMsgBody.Types.Type) global::Sh.ServerInteraction.ChatMsgBody.Types.Type.UNKNOWN_CHAT_MSG);
    /// <summary>
    /// Presence is tracked apart from type_ because 0 (UNKNOWN_CHAT_MSG) is also a real enum value
    /// and cannot mark absence.
    /// </summary>
    private readonly bool hasType;
    private readonly global::Sh.ServerInteraction.ChatMsgBody.Types.Type type_;
    /// <summary>
    /// A null argument leaves hasType false and type_ at its default of UNKNOWN_CHAT_MSG. The type
    /// is then neither written nor compared by Equals.
    /// </summary>
    public ChatMsgBody(global::System.Nullable<global::Sh.ServerInteraction.ChatMsgBody.Types.Type> _type) {
      if (_type != null) {
        type_ = _type.Value;
        hasType = true;
      }
    }
    
    public ChatMsgBody(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // hasType is set only when ReadEnum returns true; otherwise hasType keeps its earlier
            // value.
            if(input.ReadEnum(ref type_)) {
              hasType = true;
            }
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    static ChatMsgBody() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Chat.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ChatMsgBody(input, extensionRegistry);
    }
    
    public static ChatMsgBody DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ChatMsgBody DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #endregion
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Enum values 0 to 10 travel as varints; WriteTo and CalcSerializedSize cast the enum to
      /// int.
      /// </summary>
      public enum Type {
        UNKNOWN_CHAT_MSG = 0,
        SIMPLE_CHAT_MSG = 1,
        REPLAY_CHAT_MSG = 2,
        SYSTEM_MSG = 3,
        EQUIPMENT_MSG = 4,
        TOURNEY_WIN_MSG = 5,
        EQUIPMENT_VIEW_MSG = 6,
        RESOURCE_MSG = 7,
        GEMSTONE_MSG = 8,
        CRAFTPIECE_MSG = 9,
        RUNE_MSG = 10,
      }
      
    }
    #endregion
    
    #region Accessors
    public bool HasType {
      get { return hasType; }
    }
    /// <summary>
    /// Yields UNKNOWN_CHAT_MSG when HasType is false, because type_ then holds its default value 0.
    /// </summary>
    public global::Sh.ServerInteraction.ChatMsgBody.Types.Type Type {
      get { return type_; }
    }
    #endregion
    
    /// <summary>
    /// Field 1 goes out before the extensions, whose numbers start at 101, which keeps the output
    /// in ascending field order.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      pb::ExtendableMessageLite<global::Sh.ServerInteraction.ChatMsgBody>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      if (hasType) {
        output.WriteEnum(1, (int) Type, Type);
      }
      // WriteUntil writes the extensions numbered below the given limit. 536870912 is 2^29, one
      // more than the largest legal protobuf field number, so no extension is left out.
      extensionWriter.WriteUntil(536870912, output);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Example: type RUNE_MSG (10) costs 1 tag byte plus 1 varint byte, which is 2, and
    /// ExtensionsSerializedSize adds whatever the extensions need.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      size += ExtensionsSerializedSize;
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;return hash;
    }
    
    /// <summary>
    /// Types match only when both sides have the flag or both lack it, and type_ is compared only
    /// when present. The base class's Equals then decides the rest.
    /// </summary>
    public override bool Equals(object obj) {
      ChatMsgBody other = obj as ChatMsgBody;
      if (other == null) return false;
      if (hasType != other.hasType || (hasType && !type_.Equals(other.type_))) return false;
      if (!base.Equals(other)) return false;
      return true;
    }
    /// <summary>
    /// Uses hasType as the presence flag for type, then appends the base class's output.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", hasType, type_, writer);
      base.PrintTo(writer);
    }
  }
  
  /// <summary>
  /// Plain-text payload, extension field 101 of ChatMsgBody. Its single field 1 is always written.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SimpleMsgBody : pb::GeneratedMessageLite<SimpleMsgBody> {
    #region Constructors
    /// <summary>
    /// The default instance has a null text.
    /// </summary>
    private static readonly SimpleMsgBody defaultInstance = new SimpleMsgBody((string) null);
    public const int ExtFieldNumber = 101;
    /// <summary>
    /// Typed to extend ChatMsgBody with this message; ExtFieldNumber holds the matching field
    /// number.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgBody, global::Sh.ServerInteraction.SimpleMsgBody> Ext;
    private readonly string text_;
    private SimpleMsgBody() {
    }

    public SimpleMsgBody(string _text) {
      text_ = _text;
    }

    public SimpleMsgBody(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 10 is field 1 with wire type 2, a length-delimited string.
          case 10: {
            input.ReadString(out text_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    static SimpleMsgBody() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Chat.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SimpleMsgBody(input, extensionRegistry);
    }
    
    public static SimpleMsgBody DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SimpleMsgBody DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #endregion
    
    #region Accessors
    public string Text {
      get { return text_; }
    }
    #endregion
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, Text);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, Text);
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;return hash;
    }
    
    public override bool Equals(object obj) {
      SimpleMsgBody other = obj as SimpleMsgBody;
      if (other == null) return false;
      // The string != operator compares contents, so two null texts count as equal.
      if (text_ != other.text_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("text", true, text_, writer);
    }
  }
  
  /// <summary>
  /// Replay payload, extension field 102. Text and replay id are always written. Attacker, defender
  /// and copiedLocationChanges count as present when non-null. supportedByClient and dieTime carry
  /// explicit has-flags, since false and 0 cannot mark absence.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ReplayMsgBody : pb::GeneratedMessageLite<ReplayMsgBody> {
    #region Constructors
    /// <summary>
    /// The Nullable casts of false and 0 are non-null, so the default instance has
    /// HasSupportedByClient and HasDieTime both true. An instance built with null arguments has
    /// both false.
    /// </summary>
    private static readonly ReplayMsgBody defaultInstance = new ReplayMsgBody((string) null, 0L, (global::Sh.ServerInteraction.CharacterWithClanInfo) null, (global::Sh.ServerInteraction.CharacterWithClanInfo) null, (global::System.Nullable<bool> ) false, (global::System.Nullable<int> ) 0, (global::Sh.ServerInteraction.CopiedLocationChanges) null);
    public const int ExtFieldNumber = 102;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgBody, global::Sh.ServerInteraction.ReplayMsgBody> Ext;
    private readonly string text_;
    private readonly long replayId_;
    private readonly global::Sh.ServerInteraction.CharacterWithClanInfo attacker_;
    private readonly global::Sh.ServerInteraction.CharacterWithClanInfo defender_;
    private readonly bool hasSupportedByClient;
    private readonly bool supportedByClient_;
    private readonly bool hasDieTime;
    private readonly int dieTime_;
    private readonly global::Sh.ServerInteraction.CopiedLocationChanges copiedLocationChanges_;
    private ReplayMsgBody() {
    }

    /// <summary>
    /// Passing null for _supportedByClient or _dieTime leaves the matching has-flag false, so
    /// fields 5 and 6 are then omitted on write.
    /// </summary>
    public ReplayMsgBody(string _text, long _replayId, global::Sh.ServerInteraction.CharacterWithClanInfo _attacker, global::Sh.ServerInteraction.CharacterWithClanInfo _defender, global::System.Nullable<bool> _supportedByClient, global::System.Nullable<int> _dieTime, global::Sh.ServerInteraction.CopiedLocationChanges _copiedLocationChanges) {
      text_ = _text;
      replayId_ = _replayId;
      attacker_ = _attacker;
      defender_ = _defender;
      if (_supportedByClient != null) {
        supportedByClient_ = _supportedByClient.Value;
        hasSupportedByClient = true;
      }
      if (_dieTime != null) {
        dieTime_ = _dieTime.Value;
        hasDieTime = true;
      }
      copiedLocationChanges_ = _copiedLocationChanges;
    }

    /// <summary>
    /// Tags here are 10 text, 16 replayId, 26 attacker, 34 defender, 40 supportedByClient, 48
    /// dieTime and 58 copiedLocationChanges. For example, 58 is 7 &lt;&lt; 3 | 2.
    /// </summary>
    public ReplayMsgBody(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            input.ReadString(out text_);
            break;
          }
          case 16: {
            input.ReadInt64(out replayId_);
            break;
          }
          case 26: {
            attacker_ = input.ReadMessage(global::Sh.ServerInteraction.CharacterWithClanInfo.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            defender_ = input.ReadMessage(global::Sh.ServerInteraction.CharacterWithClanInfo.DefaultInstance, extensionRegistry);
            break;
          }
          case 40: {
            // The has-flag is set straight from ReadBool's return value, so it becomes false
            // whenever that call returns false.
            hasSupportedByClient = input.ReadBool(out supportedByClient_);
            break;
          }
          case 48: {
            // Same pattern as supportedByClient: HasDieTime reflects ReadInt32's return value.
            hasDieTime = input.ReadInt32(out dieTime_);
            break;
          }
          case 58: {
            copiedLocationChanges_ = input.ReadMessage(global::Sh.ServerInteraction.CopiedLocationChanges.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    static ReplayMsgBody() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Chat.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ReplayMsgBody(input, extensionRegistry);
    }
    
    public static ReplayMsgBody DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ReplayMsgBody DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #endregion
    
    #region Accessors
    public string Text {
      get { return text_; }
    }
    public long ReplayId {
      get { return replayId_; }
    }
    /// <summary>
    /// Presence of the submessages is derived from null rather than stored in a separate flag.
    /// </summary>
    public bool HasAttacker {
      get { return attacker_ != null; }
    }
    public global::Sh.ServerInteraction.CharacterWithClanInfo Attacker {
      get { return attacker_; }
    }
    public bool HasDefender {
      get { return defender_ != null; }
    }
    public global::Sh.ServerInteraction.CharacterWithClanInfo Defender {
      get { return defender_; }
    }
    public bool HasSupportedByClient {
      get { return hasSupportedByClient; }
    }
    public bool SupportedByClient {
      get { return supportedByClient_; }
    }
    public bool HasDieTime {
      get { return hasDieTime; }
    }
    public int DieTime {
      get { return dieTime_; }
    }
    public bool HasCopiedLocationChanges {
      get { return copiedLocationChanges_ != null; }
    }
    public global::Sh.ServerInteraction.CopiedLocationChanges CopiedLocationChanges {
      get { return copiedLocationChanges_; }
    }
    #endregion
    
    /// <summary>
    /// Writes fields 1 to 7 in order, each under the same condition CalcSerializedSize checks.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, Text);
      output.WriteInt64(2, replayId_);
      if (attacker_ != null) {
        output.WriteMessage(3, Attacker);
      }
      if (defender_ != null) {
        output.WriteMessage(4, Defender);
      }
      if (hasSupportedByClient) {
        output.WriteBool(5, SupportedByClient);
      }
      if (hasDieTime) {
        output.WriteInt32(6, DieTime);
      }
      if (copiedLocationChanges_ != null) {
        output.WriteMessage(7, CopiedLocationChanges);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Example: an empty text costs 1 + 1 = 2, replayId 5 costs 2, and dieTime 30 costs 2. With
    /// every other field absent, the total is 6 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, Text);
      size += pb::CodedOutputStream.ComputeInt64Size(2, replayId_);
      if (attacker_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, Attacker);
      }
      if (defender_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, Defender);
      }
      if (hasSupportedByClient) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, SupportedByClient);
      }
      if (hasDieTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, DieTime);
      }
      if (copiedLocationChanges_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, CopiedLocationChanges);
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;return hash;
    }
    
    public override bool Equals(object obj) {
      ReplayMsgBody other = obj as ReplayMsgBody;
      if (other == null) return false;
      if (text_ != other.text_) return false;
      if (replayId_ != other.replayId_) return false;
      if ((attacker_ == null && other.attacker_ != null) || (attacker_ != null && !attacker_.Equals(other.attacker_))) return false;
      if ((defender_ == null && other.defender_ != null) || (defender_ != null && !defender_.Equals(other.defender_))) return false;
      // Optional scalars match only when both sides have the same has-flag and, if it is set, the
      // same value.
      if (hasSupportedByClient != other.hasSupportedByClient || (hasSupportedByClient && !supportedByClient_.Equals(other.supportedByClient_))) return false;
      if (hasDieTime != other.hasDieTime || (hasDieTime && !dieTime_.Equals(other.dieTime_))) return false;
      if ((copiedLocationChanges_ == null && other.copiedLocationChanges_ != null) || (copiedLocationChanges_ != null && !copiedLocationChanges_.Equals(other.copiedLocationChanges_))) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("text", true, text_, writer);
      PrintField("replayId", true, replayId_, writer);
      // Presence passed here follows the null checks and has-flags, while text and replayId are
      // always passed as present.
      PrintField("attacker", attacker_ != null, attacker_, writer);
      PrintField("defender", defender_ != null, defender_, writer);
      PrintField("supportedByClient", hasSupportedByClient, supportedByClient_, writer);
      PrintField("dieTime", hasDieTime, dieTime_, writer);
      PrintField("copiedLocationChanges", copiedLocationChanges_ != null, copiedLocationChanges_, writer);
    }
  }
  
  /// <summary>
  /// System payload, extension field 103, with two strings that are always written. It has no
  /// parameterless constructor, so instances come from the two-argument or the parsing constructor.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SystemMsgBody : pb::GeneratedMessageLite<SystemMsgBody> {
    #region Constructors
    private static readonly SystemMsgBody defaultInstance = new SystemMsgBody((string) null, (string) null);
    public const int ExtFieldNumber = 103;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgBody, global::Sh.ServerInteraction.SystemMsgBody> Ext;
    private readonly string text_;
    private readonly string lid_;
    public SystemMsgBody(string _text, string _lid) {
      text_ = _text;
      lid_ = _lid;
    }
    
    public SystemMsgBody(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            input.ReadString(out text_);
            break;
          }
          // Tag 18 is field 2, length-delimited.
          case 18: {
            input.ReadString(out lid_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    static SystemMsgBody() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Chat.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SystemMsgBody(input, extensionRegistry);
    }
    
    public static SystemMsgBody DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SystemMsgBody DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #endregion
    
    #region Accessors
    public string Text {
      get { return text_; }
    }
    public string Lid {
      get { return lid_; }
    }
    #endregion
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, Text);
      output.WriteString(2, Lid);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Example: text "hi" and an empty lid cost (1 + 1 + 2) + (1 + 1 + 0), which is 6 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, Text);
      size += pb::CodedOutputStream.ComputeStringSize(2, Lid);
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;return hash;
    }
    
    public override bool Equals(object obj) {
      SystemMsgBody other = obj as SystemMsgBody;
      if (other == null) return false;
      if (text_ != other.text_) return false;
      // Both strings are compared by content; a null matches only another null.
      if (lid_ != other.lid_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("text", true, text_, writer);
      PrintField("lid", true, lid_, writer);
    }
  }
  
  /// <summary>
  /// Payload for extension field 104, with two int32 fields that are always written, zero included.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ReplaySysInfoMsgBody : pb::GeneratedMessageLite<ReplaySysInfoMsgBody> {
    #region Constructors
    private static readonly ReplaySysInfoMsgBody defaultInstance = new ReplaySysInfoMsgBody(0, 0);
    public const int ExtFieldNumber = 104;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgBody, global::Sh.ServerInteraction.ReplaySysInfoMsgBody> Ext;
    private readonly int version_;
    private readonly int created_;
    private ReplaySysInfoMsgBody() {
    }

    public ReplaySysInfoMsgBody(int _version, int _created) {
      version_ = _version;
      created_ = _created;
    }

    /// <summary>
    /// Tag 8 fills version (field 1) and tag 16 fills created (field 2). A field missing from the
    /// stream stays 0.
    /// </summary>
    public ReplaySysInfoMsgBody(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out version_);
            break;
          }
          case 16: {
            input.ReadInt32(out created_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    static ReplaySysInfoMsgBody() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Chat.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ReplaySysInfoMsgBody(input, extensionRegistry);
    }
    
    public static ReplaySysInfoMsgBody DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ReplaySysInfoMsgBody DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #endregion
    
    #region Accessors
    public int Version {
      get { return version_; }
    }
    public int Created {
      get { return created_; }
    }
    #endregion
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, version_);
      output.WriteInt32(2, created_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Example: version 3 and created 0 give 2 + 2 = 4 bytes. A negative created would take 1 + 10.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, version_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, created_);
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;return hash;
    }
    
    /// <summary>
    /// Both ints are compared directly, with no has-flags, so a field set to zero equals one never
    /// read.
    /// </summary>
    public override bool Equals(object obj) {
      ReplaySysInfoMsgBody other = obj as ReplaySysInfoMsgBody;
      if (other == null) return false;
      if (version_ != other.version_) return false;
      if (created_ != other.created_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("version", true, version_, writer);
      PrintField("created", true, created_, writer);
    }
  }
}

#endregion Designer generated code
