/*
 * Defines three immutable protocol-buffer message types for server chat data. The first is a
 * system author record holding text and lid strings. The second is a chat status carrying a status
 * type plus extensions. The third is a ban status that attaches to ChatStatus as extension field
 * 101, just as SystemChatMsgAuthor attaches to ChatMsgAuthor as extension 102. Each type is built
 * either from field values or by reading a coded stream tag by tag, and writes its fields in the
 * same numeric order it uses to compute its size.
 */
using pb = global::Google.ProtocolBuffers;
using System;
using System.Text;
namespace Sh {
  namespace ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SystemChatMsgAuthor : pb::GeneratedMessageLite<SystemChatMsgAuthor> {
    /// <summary>
    /// The default instance has both strings null, and the parsing constructor likewise leaves a
    /// field null when its tag never appears in the stream.
    /// </summary>
    private static readonly SystemChatMsgAuthor defaultInstance = new SystemChatMsgAuthor((string) null, (string) null);
    /// <summary>
    /// Field number under which this message is carried as an extension of ChatMsgAuthor, matching
    /// the types in Ext.
    /// </summary>
    public const int ExtFieldNumber = 102;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgAuthor, global::Sh.ServerInteraction.SystemChatMsgAuthor> Ext;
    private readonly string text_;
    private readonly string lid_;
    public SystemChatMsgAuthor(string _text, string _lid) {
      text_ = _text;
      lid_ = _lid;
    }
    /// <summary>
    /// Each tag is the field number shifted left by three, ORed with the wire type. So 10 is field
    /// 1 and 18 is field 2, both length-delimited strings. A repeated tag overwrites the earlier
    /// value.
    /// </summary>
    public SystemChatMsgAuthor(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // A zero tag is never valid on the wire, so it is rejected rather than read as field 0.
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (tag == 10) {
          input.ReadString(out text_);
          continue;
        }
        if (tag == 18) {
          input.ReadString(out lid_);
          continue;
        }
        // An end-group tag means this message was embedded as a group, so parsing stops here and
        // control returns to the enclosing reader.
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        // Any other tag is passed to the base class's unknown-field handling instead of aborting
        // the parse.
        ParseUnknownField(input, extensionRegistry, tag);
      }
      input.CheckLastTagZero();
    }
    static SystemChatMsgAuthor() {
      // Touching Chat.Descriptor makes the runtime run Chat's static initialization before this
      // type is first used. The comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.Chat.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SystemChatMsgAuthor(input, extensionRegistry);
    }
    
    public static SystemChatMsgAuthor DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SystemChatMsgAuthor DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public string Text {
      get { return text_; }
    }
    
    public string Lid {
      get { return lid_; }
    }
    
    /// <summary>
    /// Writes text as field 1 and then lid as field 2, with no presence check, so both are emitted
    /// on every call.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteString(1, text_);
      output.WriteString(2, lid_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each string costs one tag byte, a varint length and its UTF-8 bytes. For text "abc" and lid
    /// "x" that is 1+1+3 plus 1+1+1, so 8 bytes. The size is recomputed on every read of
    /// SerializedSize.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, text_);
      size += pb::CodedOutputStream.ComputeStringSize(2, lid_);
      return size;
    }
    
    /// <summary>
    /// Every instance hashes to 0, which stays consistent with Equals because equal instances
    /// always share that value.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// C# string != compares contents, so two authors built separately with the same text and lid
    /// are equal, and a null field equals only null.
    /// </summary>
    public override bool Equals(object obj) {
      SystemChatMsgAuthor other = obj as SystemChatMsgAuthor;
      if (other == null) return false;
      if (text_ != other.text_) return false;
      if (lid_ != other.lid_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("text", true, text_, writer);
      PrintField("lid", true, lid_, writer);
    }
    
  }
  
  #endregion
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChatStatus : pb::ExtendableMessageLite<ChatStatus> {
    /// <summary>
    /// The default status is STATUS_PLAYER_BANNED, the same value the field initializer gives, so a
    /// parsed message lacking field 1 reads as that status.
    /// </summary>
    private static readonly ChatStatus defaultInstance = new ChatStatus(ChatStatusType.STATUS_PLAYER_BANNED);
    private ChatStatus () { }
    
    private readonly ChatStatusType type_ = ChatStatusType.STATUS_PLAYER_BANNED;
    public ChatStatus(ChatStatusType _type) {
      type_ = _type;
    }
    /// <summary>
    /// Tag 8 is field 1 as a varint, the status enum. Any other tag that is not a group end goes to
    /// ParseUnknownField together with the extension registry.
    /// </summary>
    public ChatStatus(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (tag == 8) {
          input.ReadEnum<ChatStatusType>(ref type_);
          continue;
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        ParseUnknownField(input, extensionRegistry, tag);
      }
      input.CheckLastTagZero();
    }
    static ChatStatus() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Chat.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ChatStatus(input, extensionRegistry);
    }
    
    public static ChatStatus DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ChatStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public ChatStatusType Type {
      get { return type_; }
    }
    
    /// <summary>
    /// Writes the status as field 1, then uses the extension writer for every extension numbered
    /// below 536870912 (2^29). That limit is above the largest legal protobuf field number, so all
    /// extensions follow the core field.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      pb::ExtendableMessageLite<ChatStatus>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteEnum(1, (int) type_, type_);
      extensionWriter.WriteUntil(536870912, output);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// The size is the enum's tag and varint plus the extensions' share. A status value from 0 to
    /// 127 takes 2 bytes before extensions are added.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      size += ExtensionsSerializedSize;
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Compares the status type first and then defers to base.Equals for the rest of the
    /// comparison.
    /// </summary>
    public override bool Equals(object obj) {
      ChatStatus other = obj as ChatStatus;
      if (other == null) return false;
      if (type_ != other.type_) return false;
      if (!base.Equals(other)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      // Prints the type field and then lets the base class append its own output.
      base.PrintTo(writer);
    }
    
  }
  
  #endregion
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BannedChatStatus : pb::GeneratedMessageLite<BannedChatStatus> {
    /// <summary>
    /// Default ban: finish time 0, reason type TEXT, chat GLOBAL, null reason. The constructor
    /// takes chat type before reason, the reverse of their field numbers 3 and 4, so positional
    /// arguments must follow the parameter order.
    /// </summary>
    private static readonly BannedChatStatus defaultInstance = new BannedChatStatus(0, BanReasonType.TEXT, ChatType.GLOBAL, null);
    /// <summary>
    /// Field number under which this message is carried as an extension of ChatStatus, matching the
    /// types in Ext.
    /// </summary>
    public const int ExtFieldNumber = 101;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatStatus, global::Sh.ServerInteraction.BannedChatStatus> Ext;
    private BannedChatStatus () { }
    
    private readonly int banFinishTime_;
    private readonly BanReasonType reasonType_ = BanReasonType.TEXT;
    private readonly string reason_;
    private readonly ChatType chatType_ = ChatType.GLOBAL;
    public BannedChatStatus(int _banFinishTime, BanReasonType _reasonType, ChatType _chatType, string _reason) {
      banFinishTime_ = _banFinishTime;
      reasonType_ = _reasonType;
      reason_ = _reason;
      chatType_ = _chatType;
    }
    /// <summary>
    /// Tags: 8 is the finish time (varint), 16 the reason type (varint), 26 the reason string
    /// (length-delimited) and 32 the chat type (varint). Absent fields keep their initializers:
    /// TEXT and GLOBAL for the enums, 0 for the time and null for the reason.
    /// </summary>
    public BannedChatStatus(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (tag == 8) {
          input.ReadInt32(out banFinishTime_);
          continue;
        }
        if (tag == 16) {
          input.ReadEnum<BanReasonType>(ref reasonType_);
          continue;
        }
        if (tag == 26) {
          input.ReadString(out reason_);
          continue;
        }
        if (tag == 32) {
          input.ReadEnum<ChatType>(ref chatType_);
          continue;
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        ParseUnknownField(input, extensionRegistry, tag);
      }
      input.CheckLastTagZero();
    }
    static BannedChatStatus() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Chat.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BannedChatStatus(input, extensionRegistry);
    }
    
    public static BannedChatStatus DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BannedChatStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int BanFinishTime {
      get { return banFinishTime_; }
    }
    
    public BanReasonType ReasonType {
      get { return reasonType_; }
    }
    
    public string Reason {
      get { return reason_; }
    }
    
    public ChatType ChatType {
      get { return chatType_; }
    }
    
    /// <summary>
    /// Writes all four fields in field-number order, each unconditionally, even when a value equals
    /// the default.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, banFinishTime_);
      output.WriteEnum(2, (int) reasonType_, reasonType_);
      output.WriteString(3, reason_);
      output.WriteEnum(4, (int) chatType_, chatType_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: finish time 1000, enum values under 128 and reason "spam" give 1+2, 1+1, 1+1+4 and
    /// 1+1, for a total of 13 bytes. A negative finish time is sign-extended to a 10-byte varint,
    /// so that field alone takes 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, banFinishTime_);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) ReasonType);
      size += pb::CodedOutputStream.ComputeStringSize(3, reason_);
      size += pb::CodedOutputStream.ComputeEnumSize(4, (int) ChatType);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// All four fields must match. The reason is compared by string contents, and a null reason
    /// equals only null.
    /// </summary>
    public override bool Equals(object obj) {
      BannedChatStatus other = obj as BannedChatStatus;
      if (other == null) return false;
      if (banFinishTime_ != other.banFinishTime_) return false;
      if (reasonType_ != other.reasonType_) return false;
      if (reason_ != other.reason_) return false;
      if (chatType_ != other.chatType_) return false;
      return true;
    }
    
    /// <summary>
    /// Prints the fields in field-number order, the same order used for writing.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("banFinishTime", true, banFinishTime_, writer);
      PrintField("reasonType", true, reasonType_, writer);
      PrintField("reason", true, reason_, writer);
      PrintField("chatType", true, chatType_, writer);
    }
    
  }
  
  #endregion
  
  }
}
