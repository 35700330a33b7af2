/*
 * Holds two integer settings for clan war chat in an immutable protobuf lite message. The message
 * is built from values or parsed from a coded stream, and it is written back under the same field
 * numbers, 1 and 4, that the parser reads and CalcSerializedSize counts. The static constructor
 * touches ClanWars.Descriptor before first use.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
#region Messages
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanWarChatSettings : pb::GeneratedMessageLite<ClanWarChatSettings> {
    /// <summary>
    /// The default instance has both values at 0.
    /// </summary>
    private static readonly ClanWarChatSettings defaultInstance = new ClanWarChatSettings(0, 0);

    private readonly int chatFinishTimeSec_;
    private readonly int messageCooldown_;
    private ClanWarChatSettings () {}
    public ClanWarChatSettings (int _chatFinishTimeSec, int _messageCooldown) {
      chatFinishTimeSec_ = _chatFinishTimeSec;
      messageCooldown_ = _messageCooldown;
    }
    
    /// <summary>
    /// Tag 8 is field 1 as a varint (1 &lt;&lt; 3 | 0), and tag 32 is field 4 (4 &lt;&lt; 3 | 0).
    /// Fields 2 and 3 have no case and go to ParseUnknownField. A field repeated in the stream
    /// keeps its last value.
    /// </summary>
    public ClanWarChatSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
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
            input.ReadInt32(out chatFinishTimeSec_);
            break;
          }
          case 32: {
            input.ReadInt32(out messageCooldown_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static ClanWarChatSettings() {
      object.ReferenceEquals(global::Sh.Settings.ClanWars.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanWarChatSettings(input, extensionRegistry);
    }

    public static ClanWarChatSettings DefaultInstance {
      get { return defaultInstance; }
    }

    public override ClanWarChatSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int ChatFinishTimeSec {
      get { return chatFinishTimeSec_; }
    }
    
    public int MessageCooldown {
      get { return messageCooldown_; }
    }
    
    /// <summary>
    /// Both fields are written without a zero check, field 1 then field 4, matching the two terms
    /// CalcSerializedSize adds.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, chatFinishTimeSec_);
      output.WriteInt32(4, messageCooldown_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      // Example: a chatFinishTimeSec_ of 60 fits a one-byte varint, so with its one-byte tag it
      // adds 2; a cooldown of 300 adds 3.
      size += pb::CodedOutputStream.ComputeInt32Size(1, chatFinishTimeSec_);
      size += pb::CodedOutputStream.ComputeInt32Size(4, messageCooldown_);
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      ClanWarChatSettings other = obj as ClanWarChatSettings;
      if (other == null)
        return false;
      // The messages are equal only when both integers match.
      if (chatFinishTimeSec_ != other.chatFinishTimeSec_) return false;
      if (messageCooldown_ != other.messageCooldown_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("chatFinishTimeSec", true, chatFinishTimeSec_, writer);
      PrintField("messageCooldown", true, messageCooldown_, writer);
    }
  }
  #endregion
  
}

#endregion Designer generated code
