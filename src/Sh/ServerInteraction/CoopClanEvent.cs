/*
 * Represents an immutable cooperative clan event as a protocol-buffers lite message, carried as
 * extension 25 of BaseClanEvent. It holds the text, the initiator's member token, the invite start
 * time and the squad power. Its two integers keep presence flags, set by non-null constructor
 * arguments or by reads while decoding. Those flags decide what WriteTo, CalcSerializedSize,
 * Equals and PrintTo include.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
	
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopClanEvent : Google.ProtocolBuffers.GeneratedMessageLite<CoopClanEvent> {
    private static readonly CoopClanEvent defaultInstance;
		
		/// <summary>
		/// Event describes the BaseClanEvent extension whose value is a CoopClanEvent, and this
		/// constant is its field number.
		/// </summary>
		public const int EventFieldNumber = 25;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.CoopClanEvent> Event;

    private readonly string text_;
    private readonly global::Sh.ServerInteraction.ClanMemberRoleToken initiator_;
    /// <summary>
    /// Presence flags keep an explicit 0 distinct from an absent value.
    /// </summary>
    private readonly bool hasInviteStartTime;
    private readonly int inviteStartTime_;
    private readonly bool hasSquadPower;
    private readonly int squadPower_;
    
    #region Constructors

    private CoopClanEvent() { }
    
    /// <summary>
    /// A null argument leaves its flag false and its value 0. Passing _squadPower = 0 still sets
    /// hasSquadPower, so that 0 is written.
    /// </summary>
    public CoopClanEvent(
      global::Sh.ServerInteraction.ClanMemberRoleToken _initiator,
      string _text,
      global::System.Nullable<int> _inviteStartTime,
      global::System.Nullable<int> _squadPower)
    {
      this.text_ = _text;
      this.initiator_ = _initiator;
      if (_inviteStartTime.HasValue) {
        this.inviteStartTime_ = _inviteStartTime.Value;
        this.hasInviteStartTime = true;
      }
      if (_squadPower.HasValue) {
        this.squadPower_ = _squadPower.Value;
        this.hasSquadPower = true;
      }
    }

    /// <summary>
    /// Tag 10 is field 1 and tag 18 is field 2 (field*8 + 2, length-delimited); tags 24 and 32 are
    /// fields 3 and 4 as varints. Unlisted tags go to ParseUnknownField, and an end-group tag stops
    /// decoding early.
    /// </summary>
    public CoopClanEvent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 18: {
            initiator_ = input.ReadMessage<global::Sh.ServerInteraction.ClanMemberRoleToken>(global::Sh.ServerInteraction.ClanMemberRoleToken.DefaultInstance, extensionRegistry);
            break;
          }
          case 24: {
            // The flag takes the read's boolean result, so presence follows what the read
            // reported.
            hasInviteStartTime = input.ReadInt32(out inviteStartTime_);
            break;
          }
          case 32: {
            hasSquadPower = input.ReadInt32(out squadPower_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    static CoopClanEvent() {
      // The null arguments leave both optional fields absent in the default instance.
      defaultInstance = new CoopClanEvent(null, null, null, null);
      // Touching ClanEvents.Descriptor makes that type initialize before this one is used; the
      // result is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanEvents.Descriptor, null);
    }
    
    #endregion

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopClanEvent(input, extensionRegistry);
    }

    public static CoopClanEvent DefaultInstance {
      get { return defaultInstance; }
    }

    public override CoopClanEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public string Text {
      get { return text_; }
    }

    public global::Sh.ServerInteraction.ClanMemberRoleToken Initiator {
      get { return initiator_; }
    }

    public bool HasInviteStartTime {
      get { return hasInviteStartTime; }
    }
    public int InviteStartTime {
      get { return inviteStartTime_; }
    }

    public bool HasSquadPower {
      get { return hasSquadPower; }
    }
    public int SquadPower {
      get { return squadPower_; }
    }

    /// <summary>
    /// Text is written without a presence check, while the initiator is skipped when null and each
    /// integer is written only when its flag is set.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteString(1, text_);
      if (initiator_ != null) {
        output.WriteMessage(2, Initiator);
      }
      if (hasInviteStartTime) {
        output.WriteInt32(3, inviteStartTime_);
      }
      if (hasSquadPower) {
        output.WriteInt32(4, squadPower_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// For example, squadPower_ 300 with hasSquadPower true adds 3 bytes: one for tag 32 and two
    /// for the varint 300.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, text_);
      if (initiator_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Initiator);
      }
      if (hasInviteStartTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, inviteStartTime_);
      }
      if (hasSquadPower) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, squadPower_);
      }

      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      CoopClanEvent other = obj as CoopClanEvent;
      if (other == null) return false;
      // String != compares by value, so two null texts match.
      if (text_ != other.text_) return false;
      if (initiator_ != other.initiator_ && (initiator_ == null || !initiator_.Equals(other.initiator_))) return false;
      // The flags must match first; values are compared only when present.
      if (hasInviteStartTime != other.hasInviteStartTime || (hasInviteStartTime && !inviteStartTime_.Equals(other.inviteStartTime_))) return false;
      if (hasSquadPower != other.hasSquadPower || (hasSquadPower && !squadPower_.Equals(other.squadPower_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("text", true, text_, writer);
      // Text and initiator get a true flag, so they are printed even when null.
      PrintField("initiator", true, initiator_, writer);
      PrintField("inviteStartTime", hasInviteStartTime, inviteStartTime_, writer);
      PrintField("squadPower", hasSquadPower, squadPower_, writer);
    }
  }
  #endregion
}
