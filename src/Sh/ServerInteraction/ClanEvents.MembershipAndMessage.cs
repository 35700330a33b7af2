/*
 * Defines five immutable clan event payloads (membership change, role change, join request, join
 * request outcome and clan chat message), each exposed as an extension of BaseClanEvent under
 * field numbers 10 to 14. Each payload is built either from values through its public constructor
 * or from a protocol buffer stream through its parsing constructor, which decodes wire tags into
 * readonly fields. WriteTo and CalcSerializedSize encode those fields back under the same field
 * numbers. A shared default instance with null or zero fields serves as the type's prototype. Each
 * static constructor touches ClanEvents.Descriptor so that class is initialized before the type is
 * used.
 */
using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MembersChangedEvent : pb::GeneratedMessageLite<MembersChangedEvent> {
    private MembersChangedEvent() { }

    
    /// <summary>
    /// Prototype returned by DefaultInstance, with both tokens null, so neither field is written or
    /// counted by WriteTo or CalcSerializedSize.
    /// </summary>
    private static readonly MembersChangedEvent defaultInstance = new MembersChangedEvent((ClanMemberRoleToken) null, (ClanMemberRoleToken) null);

    
    /// <summary>
    /// Extension handle under which this payload rides inside a BaseClanEvent. It is declared but
    /// not assigned in this class.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.MembersChangedEvent> Event;
    /// <summary>
    /// Field number of the extension in BaseClanEvent. Each event type in this file uses its own
    /// number, from 10 to 14.
    /// </summary>
    public const int EventFieldNumber = 10;
    
    public MembersChangedEvent(ClanMemberRoleToken _initiator, ClanMemberRoleToken _target) {
      initiator_ = _initiator;
      target_ = _target;
    }
    
    /// <summary>
    /// Decodes fields until ReadTag reports no more input. A tag is (field number &lt;&lt; 3) |
    /// wire type, so 10 is field 1 and 18 is field 2, both length-delimited (wire type 2). If a
    /// field appears more than once, the later value replaces the earlier one.
    /// </summary>
    public MembersChangedEvent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            // A tag of zero is not a valid field key, so the input is rejected instead of being
            // read as field 0.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was embedded as a group, so parsing stops here
            // without consuming any more of the enclosing stream.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any tag without a case here, including a known field number sent with a different
            // wire type, goes to ParseUnknownField instead of failing.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // Nested messages are parsed against ClanMemberRoleToken.DefaultInstance as the
            // prototype and get the same extension registry.
            initiator_ = input.ReadMessage<ClanMemberRoleToken>(ClanMemberRoleToken.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            target_ = input.ReadMessage<ClanMemberRoleToken>(ClanMemberRoleToken.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static MembersChangedEvent() {
      // The comparison result is discarded. Reading ClanEvents.Descriptor makes the runtime run
      // ClanEvents' static initialization before this type is first used.
      object.ReferenceEquals(Sh.ServerInteraction.ClanEvents.Descriptor, null);
    }
    
    
    /// <summary>
    /// Factory used through the base class so that a prototype such as DefaultInstance can parse a
    /// fresh instance from a stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new MembersChangedEvent(input, extensionRegistry); }
    public static MembersChangedEvent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override MembersChangedEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    private readonly global::Sh.ServerInteraction.ClanMemberRoleToken initiator_;
    public ClanMemberRoleToken Initiator {
      get { return initiator_; }
    }
    
    private readonly global::Sh.ServerInteraction.ClanMemberRoleToken target_;
    public ClanMemberRoleToken Target {
      get { return target_; }
    }
    
    /// <summary>
    /// Fields go out in field-number order. A null token is skipped entirely, so a reader parsing
    /// the output leaves that field null.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (initiator_ != null) {
        output.WriteMessage(1, initiator_);
      }
      if (target_ != null) {
        output.WriteMessage(2, target_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Adds tag and length-prefixed body for each non-null token. With both null the size is 0,
    /// which matches the empty output of WriteTo.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (initiator_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, initiator_);
      }
      if (target_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, target_);
      }
      return size;
    }

    /// <summary>
    /// Every instance returns 0. This agrees with Equals for any pair of field values.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      MembersChangedEvent other = obj as MembersChangedEvent;
      if (other == null) {
        return false;
      }
      // A pair of nulls counts as equal. A null on this side only is unequal. Otherwise the
      // token's own Equals decides.
      if ((initiator_ == null && other.initiator_ != null) || (initiator_ != null && !initiator_.Equals(other.initiator_))) {
        return false;
      }
      if ((target_ == null && other.target_ != null) || (target_ != null && !target_.Equals(other.target_))) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Prints both fields by name in wire order, null or not.
      PrintField("initiator", true, initiator_, writer);
      PrintField("target", true, target_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RoleChangedEvent : pb::GeneratedMessageLite<RoleChangedEvent> {
    private RoleChangedEvent() { }

    
    /// <summary>
    /// Prototype with id 0 and both roles NO_ROLE. Unlike the tokens, these values are still
    /// written, because WriteTo emits the scalar fields unconditionally.
    /// </summary>
    private static readonly RoleChangedEvent defaultInstance = new RoleChangedEvent(0, global::Sh.ServerInteraction.ClanMemberRole.NO_ROLE, global::Sh.ServerInteraction.ClanMemberRole.NO_ROLE, null);

    
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.RoleChangedEvent> Event;
    public const int EventFieldNumber = 11;
    
    public RoleChangedEvent(int _targetId, ClanMemberRole _targetRoleBefore, ClanMemberRole _targetRoleAfter, ClanMemberRoleToken _initiator) {
      targetId_ = _targetId;
      targetRoleBefore_ = _targetRoleBefore;
      targetRoleAfter_ = _targetRoleAfter;
      initiator_ = _initiator;
    }
    
    /// <summary>
    /// Tags 8, 16 and 24 are fields 1 to 3 as varints (wire type 0). Tag 34 is field 4,
    /// length-delimited. The readonly fields can be filled through out and ref only because this
    /// code runs inside a constructor.
    /// </summary>
    public RoleChangedEvent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out targetId_);
            break;
          }
          case 16: {
            // Reads the varint into the enum field by reference rather than assigning a returned
            // value.
            input.ReadEnum(ref targetRoleBefore_);
            break;
          }
          case 24: {
            input.ReadEnum(ref targetRoleAfter_);
            break;
          }
          case 34: {
            initiator_ = input.ReadMessage<ClanMemberRoleToken>(ClanMemberRoleToken.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static RoleChangedEvent() {
      object.ReferenceEquals(Sh.ServerInteraction.ClanEvents.Descriptor, null);
    }
    
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new RoleChangedEvent(input, extensionRegistry); }
    public static RoleChangedEvent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RoleChangedEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    private readonly int targetId_;
    public int TargetId {
      get { return targetId_; }
    }
    
    private readonly global::Sh.ServerInteraction.ClanMemberRole targetRoleBefore_;
    public ClanMemberRole TargetRoleBefore {
      get { return targetRoleBefore_; }
    }
    
    private readonly global::Sh.ServerInteraction.ClanMemberRole targetRoleAfter_;
    public ClanMemberRole TargetRoleAfter {
      get { return targetRoleAfter_; }
    }
    
    private readonly global::Sh.ServerInteraction.ClanMemberRoleToken initiator_;
    public ClanMemberRoleToken Initiator {
      get { return initiator_; }
    }
    
    /// <summary>
    /// Id and both roles are always written, even when zero or NO_ROLE. Only the initiator token is
    /// optional on the wire.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, targetId_);
      // The enum is passed both as its number, which is what gets encoded, and as the typed value.
      output.WriteEnum(2, (int) targetRoleBefore_, targetRoleBefore_);
      output.WriteEnum(3, (int) targetRoleAfter_, targetRoleAfter_);
      if (initiator_ != null) {
        output.WriteMessage(4, initiator_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// The enum sizes are computed through the public properties, which return the same backing
    /// fields. For example, targetId 5 costs 1 tag byte plus 1 varint byte, 2 bytes in all. A
    /// negative id is encoded as a 10-byte varint, 11 bytes in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, targetId_);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) TargetRoleBefore);
      size += pb::CodedOutputStream.ComputeEnumSize(3, (int) TargetRoleAfter);
      if (initiator_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, initiator_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      RoleChangedEvent other = obj as RoleChangedEvent;
      if (other == null) {
        return false;
      }
      if (targetId_ != other.targetId_) {
        return false;
      }
      if (targetRoleBefore_ != other.targetRoleBefore_) {
        return false;
      }
      if (targetRoleAfter_ != other.targetRoleAfter_) {
        return false;
      }
      // The same null-aware comparison as the scalar checks above, applied to the optional token.
      if ((initiator_ == null && other.initiator_ != null) || (initiator_ != null && !initiator_.Equals(other.initiator_))) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("targetId", true, targetId_, writer);
      PrintField("targetRoleBefore", true, targetRoleBefore_, writer);
      PrintField("targetRoleAfter", true, targetRoleAfter_, writer);
      PrintField("initiator", true, initiator_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class JoinRequestEvent : pb::GeneratedMessageLite<JoinRequestEvent> {
    private JoinRequestEvent() { }

    
    /// <summary>
    /// Prototype with character id 0. That 0 is still written, costing 2 bytes on the wire.
    /// </summary>
    private static readonly JoinRequestEvent defaultInstance = new JoinRequestEvent(0);

    
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.JoinRequestEvent> Event;
    public const int EventFieldNumber = 12;
    
    public JoinRequestEvent(int _characterId) {
      characterId_ = _characterId;
    }
    
    /// <summary>
    /// Only tag 8 (field 1, varint) is recognized. Every other non-zero tag that is not an
    /// end-group tag goes to ParseUnknownField.
    /// </summary>
    public JoinRequestEvent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out characterId_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static JoinRequestEvent() {
      object.ReferenceEquals(Sh.ServerInteraction.ClanEvents.Descriptor, null);
    }
    
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new JoinRequestEvent(input, extensionRegistry); }
    public static JoinRequestEvent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override JoinRequestEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    private readonly int characterId_;
    public int CharacterId {
      get { return characterId_; }
    }
    
    /// <summary>
    /// The single field is always written, so even the default instance produces a non-empty
    /// encoding.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, characterId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// ComputeInt32Size counts the tag plus the varint. For example, id 300 needs 1 tag byte and 2
    /// varint bytes, 3 in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, characterId_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Two join requests are equal exactly when their character ids match.
    /// </summary>
    public override bool Equals(object obj) {
      JoinRequestEvent other = obj as JoinRequestEvent;
      if (other == null) {
        return false;
      }
      if (characterId_ != other.characterId_) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("characterId", true, characterId_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class JoinRequestDispatchedEvent : pb::GeneratedMessageLite<JoinRequestDispatchedEvent> {
    private JoinRequestDispatchedEvent() { }

    
    /// <summary>
    /// Prototype with no initiator, target 0 and accepted false. The last two are still written by
    /// WriteTo.
    /// </summary>
    private static readonly JoinRequestDispatchedEvent defaultInstance = new JoinRequestDispatchedEvent(null, 0, false);

    
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.JoinRequestDispatchedEvent> Event;
    public const int EventFieldNumber = 13;
    
    public JoinRequestDispatchedEvent(ClanMemberRoleToken _initiator, int _targetId, bool _accepted) {
      initiator_ = _initiator;
      targetId_ = _targetId;
      accepted_ = _accepted;
    }
    
    /// <summary>
    /// Tag 10 is field 1, length-delimited. Tags 16 and 24 are fields 2 and 3, as varints. The
    /// boolean is read from a varint at tag 24.
    /// </summary>
    public JoinRequestDispatchedEvent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            initiator_ = input.ReadMessage<ClanMemberRoleToken>(ClanMemberRoleToken.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            input.ReadInt32(out targetId_);
            break;
          }
          case 24: {
            input.ReadBool(out accepted_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static JoinRequestDispatchedEvent() {
      object.ReferenceEquals(Sh.ServerInteraction.ClanEvents.Descriptor, null);
    }
    
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new JoinRequestDispatchedEvent(input, extensionRegistry); }
    public static JoinRequestDispatchedEvent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override JoinRequestDispatchedEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    private readonly global::Sh.ServerInteraction.ClanMemberRoleToken initiator_;
    public ClanMemberRoleToken Initiator {
      get { return initiator_; }
    }
    
    private readonly int targetId_;
    public int TargetId {
      get { return targetId_; }
    }
    
    private readonly bool accepted_;
    public bool Accepted {
      get { return accepted_; }
    }
    
    /// <summary>
    /// The initiator is optional on the wire, but the target id and the accepted flag are always
    /// written, so a rejected request (accepted false) is encoded explicitly rather than omitted.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (initiator_ != null) {
        output.WriteMessage(1, initiator_);
      }
      output.WriteInt32(2, targetId_);
      output.WriteBool(3, accepted_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// With a null initiator and target 7, the size is 2 bytes for field 2 plus 2 bytes for the
    /// bool (tag and one byte), 4 in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (initiator_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, initiator_);
      }
      size += pb::CodedOutputStream.ComputeInt32Size(2, targetId_);
      size += pb::CodedOutputStream.ComputeBoolSize(3, accepted_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Compares initiator, target id and accepted flag in that order and stops at the first
    /// difference.
    /// </summary>
    public override bool Equals(object obj) {
      JoinRequestDispatchedEvent other = obj as JoinRequestDispatchedEvent;
      if (other == null) {
        return false;
      }
      if ((initiator_ == null && other.initiator_ != null) || (initiator_ != null && !initiator_.Equals(other.initiator_))) {
        return false;
      }
      if (targetId_ != other.targetId_) {
        return false;
      }
      if (accepted_ != other.accepted_) {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// Prints the three fields by name in field-number order, null initiator included.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("initiator", true, initiator_, writer);
      PrintField("targetId", true, targetId_, writer);
      PrintField("accepted", true, accepted_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanMessageEvent : pb::GeneratedMessageLite<ClanMessageEvent> {
    private ClanMessageEvent() { }

    
    /// <summary>
    /// Both casts are needed to pick the two-argument constructor with a null initiator and null
    /// message. The prototype therefore serializes to nothing.
    /// </summary>
    private static readonly ClanMessageEvent defaultInstance = new ClanMessageEvent((ClanMemberRoleToken) null, (ChatMsgBody) null);

    
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.ClanMessageEvent> Event;
    public const int EventFieldNumber = 14;
    
    public ClanMessageEvent(ClanMemberRoleToken _initiator, ChatMsgBody _msg) {
      initiator_ = _initiator;
      msg_ = _msg;
    }
    
    /// <summary>
    /// Tags 10 and 18 are fields 1 and 2, both length-delimited. The second field is parsed against
    /// ChatMsgBody.DefaultInstance rather than the token prototype.
    /// </summary>
    public ClanMessageEvent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            initiator_ = input.ReadMessage<ClanMemberRoleToken>(ClanMemberRoleToken.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            msg_ = input.ReadMessage<ChatMsgBody>(ChatMsgBody.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static ClanMessageEvent() {
      object.ReferenceEquals(Sh.ServerInteraction.ClanEvents.Descriptor, null);
    }
    
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new ClanMessageEvent(input, extensionRegistry); }
    public static ClanMessageEvent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ClanMessageEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    private readonly global::Sh.ServerInteraction.ClanMemberRoleToken initiator_;
    public ClanMemberRoleToken Initiator {
      get { return initiator_; }
    }
    
    private readonly global::Sh.ServerInteraction.ChatMsgBody msg_;
    public ChatMsgBody Msg {
      get { return msg_; }
    }
    
    /// <summary>
    /// Each part is written only when present. An event with neither part produces an empty body,
    /// just like the default instance.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (initiator_ != null) {
        output.WriteMessage(1, initiator_);
      }
      if (msg_ != null) {
        output.WriteMessage(2, msg_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// The total is the sum of the tag-plus-length-prefixed sizes of the parts that are present, so
    /// it matches what WriteTo emits.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (initiator_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, initiator_);
      }
      if (msg_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, msg_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// The initiator and the message body are compared with the same null-aware rule. Both must
    /// match for the events to be equal.
    /// </summary>
    public override bool Equals(object obj) {
      ClanMessageEvent other = obj as ClanMessageEvent;
      if (other == null) {
        return false;
      }
      if ((initiator_ == null && other.initiator_ != null) || (initiator_ != null && !initiator_.Equals(other.initiator_))) {
        return false;
      }
      if ((msg_ == null && other.msg_ != null) || (msg_ != null && !msg_.Equals(other.msg_))) {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// Prints initiator then message by name, in field-number order.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("initiator", true, initiator_, writer);
      PrintField("msg", true, msg_, writer);
    }
  }
  
}
