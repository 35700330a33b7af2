/*
 * Defines an immutable protocol buffer lite message reporting a chat send cooldown: an end time,
 * the chat type it applies to and the configured cooldown. The parsing constructor fills the
 * fields from a coded stream, WriteTo and CalcSerializedSize emit the same three fields in field
 * order, and Equals compares them by value. The message is declared as extension field 102 of
 * ChatStatus through Ext. Clan exposes a null descriptor and a registration hook.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MsgCooldownStatus : pb::GeneratedMessageLite<MsgCooldownStatus> {
    private static readonly MsgCooldownStatus defaultInstance;
    public const int ExtFieldNumber = 102;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatStatus, global::Sh.ServerInteraction.MsgCooldownStatus> Ext;
    
    private readonly int endTime_;
    /// <summary>
    /// Starts at GLOBAL so that a parsed message without field 2 keeps that value.
    /// </summary>
    private readonly global::Sh.ServerInteraction.ChatType chatType_ = global::Sh.ServerInteraction.ChatType.GLOBAL;
    private readonly int configSendCooldown_;
    
    private MsgCooldownStatus() { }
    
    public MsgCooldownStatus(
        int _endTime, 
        global::Sh.ServerInteraction.ChatType _chatType, 
        int _configSendCooldown) {
      endTime_ = _endTime;
      chatType_ = _chatType;
      configSendCooldown_ = _configSendCooldown;
    }
    public MsgCooldownStatus(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Tags combine field number and wire type as number times 8 plus type, so varint fields 1, 2
      // and 3 arrive as 8, 16 and 24.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Tag zero is never valid on the wire and aborts parsing.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends a message embedded as a group, so reading stops there without
            // the final check below.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Unrecognised tags are handed to ParseUnknownField, which lets newer senders add
            // fields without breaking this reader.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out endTime_);
            break;
          }
          case 16: {
            // Reads through ref so the field keeps its GLOBAL default unless the stream carries
            // field 2.
            input.ReadEnum(ref chatType_);
            break;
          }
          case 24: {
            input.ReadInt32(out configSendCooldown_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static MsgCooldownStatus() {
      // The default instance holds zero times and GLOBAL, matching the values an empty stream
      // parses to.
      defaultInstance = new MsgCooldownStatus(0, global::Sh.ServerInteraction.ChatType.GLOBAL, 0);
      // Reading Chat.Descriptor runs that type's static initialisation first; the comparison
      // result is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.Chat.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new MsgCooldownStatus(input, extensionRegistry);
    }
    public static MsgCooldownStatus DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override MsgCooldownStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    public int EndTime {
      get { return endTime_; }
    }
    public global::Sh.ServerInteraction.ChatType ChatType {
      get { return chatType_; }
    }
    public int ConfigSendCooldown {
      get { return configSendCooldown_; }
    }
    /// <summary>
    /// Writes all three fields every time, zero values included, so output size matches
    /// CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, endTime_);
      output.WriteEnum(2, (int) chatType_, chatType_);
      output.WriteInt32(3, configSendCooldown_);
    }
    
    public override int SerializedSize {
      // Recomputed on every read, since nothing caches it.
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, endTime_);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) ChatType);
      size += pb::CodedOutputStream.ComputeInt32Size(3, configSendCooldown_);
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Two messages are equal only when all three fields match; any non-MsgCooldownStatus argument
    /// gives false.
    /// </summary>
    public override bool Equals(object obj) {
      MsgCooldownStatus other = obj as MsgCooldownStatus;
      if (other == null) return false;
      if (endTime_ != other.endTime_) return false;
      if (chatType_ != other.chatType_) return false;
      if (configSendCooldown_ != other.configSendCooldown_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("endTime", true, endTime_, writer);
      PrintField("chatType", true, chatType_, writer);
      PrintField("configSendCooldown", true, configSendCooldown_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Clan {
      internal static readonly object Descriptor = null;
    
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
}
