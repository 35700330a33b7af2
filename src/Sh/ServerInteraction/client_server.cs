/*
 * Defines immutable protocol-buffer lite messages for cooperative play state exchanged with the
 * server. CoopState carries a state enum and accepts extensions, and CoopStateInvite and
 * CoopStateActive declare Ext handles on CoopState at field numbers 100 and 111. Those two wrap a
 * CoopInviteEntry or a CoopEntry, and a CoopEntry holds a list of nested CoopParticipant messages.
 * Each message is built either from constructor arguments or by a parsing constructor that reads
 * tags until the input or an enclosing group ends. WriteTo emits fields in ascending field-number
 * order, and CalcSerializedSize adds up the same pieces so that length prefixes computed by
 * enclosing messages match the bytes written.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  /// <summary>
  /// Extendable message whose only own field is the state enum at field 1; further payloads travel
  /// as extensions, so writing, sizing, equality and printing each also hand off to the base class
  /// for extension data.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopState : pb::ExtendableMessageLite<CoopState> {
    /// <summary>
    /// Shared default with COOP_STATE_UNKNOWN (0), which is also what type_ holds after parsing
    /// input that lacks field 1.
    /// </summary>
    private static readonly CoopState defaultInstance = new CoopState(CoopState.Types.Type.COOP_STATE_UNKNOWN);
    private readonly CoopState.Types.Type type_;
    
    private CoopState() { }
    public CoopState(CoopState.Types.Type _type) {
      this.type_ = _type;
    }
    /// <summary>
    /// Parses from a coded stream: each tag is (field number &lt;&lt; 3) | wire type, so 8 is field
    /// 1 read as a varint. Any other tag, including extension field numbers such as 100 or 111, is
    /// passed to ParseUnknownField together with the extension registry.
    /// </summary>
    public CoopState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Field number 0 is never valid in the protobuf wire format, so a zero tag means corrupt
          // input and parsing stops with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was embedded as a group in an outer message;
            // parsing stops here so the outer reader continues after the group.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              
              return;
            }
            
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // Writing through ref into a readonly field is legal only because this runs inside a
            // constructor; a later occurrence of field 1 replaces an earlier one.
            input.ReadEnum(ref this.type_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
      
    }
    /// <summary>
    /// Touching Coop.Descriptor forces its static initialization before this type is used; the
    /// comparison result is deliberately discarded.
    /// </summary>
    static CoopState() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Coop.Descriptor, null);
    }
    /// <summary>
    /// Factory for parsing through a prototype, the way other messages here pass DefaultInstance
    /// values to ReadMessage.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopState(input, extensionRegistry);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Wire values of the state; 0 doubles as the value of an unset field.
      /// </summary>
      public enum Type {
        COOP_STATE_UNKNOWN = 0,
        COOP_STATE_NOTHING = 1,
        COOP_STATE_INVITE = 2,
        COOP_STATE_PREPARE_START = 3,
        COOP_STATE_ACTIVE = 4,
        COOP_STATE_DISABLED = 5,
      }
      
    }
    #region DefaultInstance
    public static CoopState DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CoopState DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #endregion
    #region Properties
    public CoopState.Types.Type Type {
      get { return type_; }
    }
    #endregion
    #region Serialization methods
    /// <summary>
    /// Field 1 is written even when it is COOP_STATE_UNKNOWN, which costs two bytes (tag 8 and
    /// value 0). 536870912 is 2^29, one above the largest legal field number (2^29 − 1), so
    /// WriteUntil emits every extension present, after field 1, keeping field order ascending.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = this.CalcSerializedSize();
      pb::ExtendableMessageLite<CoopState>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteEnum(1, (int) type_, type_);
      extensionWriter.WriteUntil(536870912, output);
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Must add exactly what WriteTo emits. Example: COOP_STATE_ACTIVE (4) is one tag byte plus one
    /// value byte, 2 bytes, plus ExtensionsSerializedSize.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      size += ExtensionsSerializedSize;
      return size;
    }
    #endregion
    #region Hash/Equals
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Non-CoopState or null arguments are unequal; with matching types the remaining comparison,
    /// including extension data, is left to the base class.
    /// </summary>
    public override bool Equals(object obj) {
      CoopState other = obj as CoopState;
      if (other == null) {
        return false;
      }
      else if (type_ != other.type_) return false;
      return base.Equals(other);
      
    }
    
    #endregion
    
    /// <summary>
    /// The type is printed with a true flag, so it appears even at its default; the base call adds
    /// the extension content.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      base.PrintTo(writer);
    }
  }
  
  #endregion
  
  #region Messages
  /// <summary>
  /// CoopState extension payload at field number 100 holding one optional CoopInviteEntry at its
  /// own field 1; a null invite_ means the field is absent.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopStateInvite : pb::GeneratedMessageLite<CoopStateInvite> {
    /// <summary>
    /// The default has no invite, so it serializes to zero bytes.
    /// </summary>
    private static readonly CoopStateInvite defaultInstance = new CoopStateInvite(null);
    
    public const int ExtFieldNumber = 100;
    /// <summary>
    /// Extension handle typed from CoopState to this message; used to read or attach this payload
    /// through CoopState's extensions.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.CoopState, global::Sh.ServerInteraction.CoopStateInvite> Ext;
    private readonly global::Sh.ServerInteraction.CoopInviteEntry invite_;
    private CoopStateInvite() { }
    public CoopStateInvite(CoopInviteEntry _invite) {
      this.invite_ = _invite;
    }
    /// <summary>
    /// Tag 10 is field 1 with wire type 2 (length-delimited), i.e. (1 &lt;&lt; 3) | 2, the encoding
    /// of a nested message.
    /// </summary>
    public CoopStateInvite(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            // Parses a nested CoopInviteEntry with its DefaultInstance as prototype; a second
            // field-1 entry replaces the first by assignment.
            invite_ = input.ReadMessage(global::Sh.ServerInteraction.CoopInviteEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
      
    }
    static CoopStateInvite() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Coop.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopStateInvite(input, extensionRegistry);
    }
    #region DefaultInstance
    public static CoopStateInvite DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CoopStateInvite DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #endregion
    #region Properties
    public global::Sh.ServerInteraction.CoopInviteEntry Invite {
      get { return invite_; }
    }
    #endregion
    #region Serialization methods
    /// <summary>
    /// The invite is written only when present; an absent invite leaves the output empty.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = this.CalcSerializedSize();
      if (invite_ != null) {
        output.WriteMessage(1, invite_);
      }
      
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// ComputeMessageSize counts the tag byte, the length prefix and the nested message's own
    /// bytes, matching what WriteMessage emits.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (invite_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, invite_);
      }
      
      return size;
    }
    #endregion
    #region Hash/Equals
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Two null invites are equal. A null against a non-null is unequal either way round: the first
    /// clause catches null on this side, and CoopInviteEntry.Equals returns false for a null
    /// argument on the other.
    /// </summary>
    public override bool Equals(object obj) {
      CoopStateInvite other = obj as CoopStateInvite;
      if (other == null) {
        return false;
      }
      else if (invite_ == null && other.invite_ != null || invite_ != null && !invite_.Equals(other.invite_)) return false;
      return true;
      
    }
    
    #endregion
    
    /// <summary>
    /// Prints the invite with a true flag even when it is null.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("invite", true, invite_, writer);
    }
  }
  
  #endregion
  
  #region Messages
  /// <summary>
  /// CoopState extension payload at field number 111 holding one optional CoopEntry at its own
  /// field 1; a null coop_ means the field is absent.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopStateActive : pb::GeneratedMessageLite<CoopStateActive> {
    /// <summary>
    /// The default has no coop entry and serializes to zero bytes.
    /// </summary>
    private static readonly CoopStateActive defaultInstance = new CoopStateActive(null);
    
    public const int ExtFieldNumber = 111;
    /// <summary>
    /// Extension handle typed from CoopState to this message, paired with ExtFieldNumber 111.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.CoopState, global::Sh.ServerInteraction.CoopStateActive> Ext;
    private readonly global::Sh.ServerInteraction.CoopEntry coop_;
    private CoopStateActive() { }
    public CoopStateActive(CoopEntry _coop) {
      this.coop_ = _coop;
    }
    /// <summary>
    /// Same tag scheme as the other messages: 10 is field 1, length-delimited.
    /// </summary>
    public CoopStateActive(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            // A later field-1 entry replaces an earlier one by assignment.
            coop_ = input.ReadMessage(global::Sh.ServerInteraction.CoopEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
      
    }
    static CoopStateActive() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Coop.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopStateActive(input, extensionRegistry);
    }
    #region DefaultInstance
    public static CoopStateActive DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CoopStateActive DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #endregion
    #region Properties
    public global::Sh.ServerInteraction.CoopEntry Coop {
      get { return coop_; }
    }
    #endregion
    #region Serialization methods
    /// <summary>
    /// The entry is written only when present.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = this.CalcSerializedSize();
      if (coop_ != null) {
        output.WriteMessage(1, coop_);
      }
      
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Mirrors WriteTo: zero when coop_ is null, otherwise tag, length prefix and nested size.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (coop_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, coop_);
      }
      
      return size;
    }
    #endregion
    #region Hash/Equals
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// null/null counts as equal; null against non-null is unequal, since CoopEntry.Equals returns
    /// false for a null argument.
    /// </summary>
    public override bool Equals(object obj) {
      CoopStateActive other = obj as CoopStateActive;
      if (other == null) {
        return false;
      }
      else if (coop_ == null && other.coop_ != null || coop_ != null && !coop_.Equals(other.coop_)) return false;
      return true;
      
    }
    
    #endregion
    
    /// <summary>
    /// Prints coop with a true flag even when it is null.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("coop", true, coop_, writer);
    }
  }
  
  #endregion
  
  #region Messages
  /// <summary>
  /// Invite details as four scalar fields with no presence flags. All four are always written, so a
  /// zero value and an absent field parse the same way.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopInviteEntry : pb::GeneratedMessageLite<CoopInviteEntry> {
    /// <summary>
    /// Default is zero times and grades with the UNKNOWN values of both enums.
    /// </summary>
    private static readonly CoopInviteEntry defaultInstance = new CoopInviteEntry(0, CoopInviteType.COOP_INVITE_UNKNOWN, CoopParticipationType.PARTICIPATION_TYPE_UNKNOWN, 0);
    private readonly int startTime_;
    private readonly global::Sh.ServerInteraction.CoopInviteType inviteType_;
    private readonly global::Sh.ServerInteraction.CoopParticipationType participationType_;
    private readonly int throneGrade_;
    
    private CoopInviteEntry() { }
    public CoopInviteEntry(int _startTime, CoopInviteType _inviteType, CoopParticipationType _participationType, int _throneGrade) {
      this.startTime_ = _startTime;
      this.inviteType_ = _inviteType;
      this.participationType_ = _participationType;
      this.throneGrade_ = _throneGrade;
    }
    /// <summary>
    /// Tags 8, 16, 24 and 32 are fields 1 to 4, each read as a varint ((n &lt;&lt; 3) | 0).
    /// </summary>
    public CoopInviteEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out this.startTime_);
            break;
          }
          case 16: {
            input.ReadEnum(ref this.inviteType_);
            break;
          }
          case 24: {
            input.ReadEnum(ref this.participationType_);
            break;
          }
          case 32: {
            input.ReadInt32(out this.throneGrade_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
      
    }
    static CoopInviteEntry() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Coop.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopInviteEntry(input, extensionRegistry);
    }
    #region DefaultInstance
    public static CoopInviteEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CoopInviteEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #endregion
    #region Properties
    public int StartTime {
      get { return startTime_; }
    }
    public global::Sh.ServerInteraction.CoopInviteType InviteType {
      get { return inviteType_; }
    }
    public global::Sh.ServerInteraction.CoopParticipationType ParticipationType {
      get { return participationType_; }
    }
    public int ThroneGrade {
      get { return throneGrade_; }
    }
    #endregion
    #region Serialization methods
    /// <summary>
    /// All four fields are written unconditionally, in field-number order.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = this.CalcSerializedSize();
      output.WriteInt32(1, startTime_);
      output.WriteEnum(2, (int) inviteType_, inviteType_);
      output.WriteEnum(3, (int) participationType_, participationType_);
      output.WriteInt32(4, throneGrade_);
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Each field costs one tag byte plus its varint. Example: startTime 1000 needs 10 bits, so 2
    /// value bytes and 3 in total; throneGrade 5 takes 2 bytes. A negative int32 always takes 10
    /// value bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, startTime_);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) InviteType);
      size += pb::CodedOutputStream.ComputeEnumSize(3, (int) ParticipationType);
      size += pb::CodedOutputStream.ComputeInt32Size(4, throneGrade_);
      return size;
    }
    #endregion
    #region Hash/Equals
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Plain value comparison of all four fields; there is no nested or optional data.
    /// </summary>
    public override bool Equals(object obj) {
      CoopInviteEntry other = obj as CoopInviteEntry;
      if (other == null) {
        return false;
      }
      else if (startTime_ != other.startTime_) return false;
      else if (inviteType_ != other.inviteType_) return false;
      else if (participationType_ != other.participationType_) return false;
      else if (throneGrade_ != other.throneGrade_) return false;
      return true;
      
    }
    
    #endregion
    
    /// <summary>
    /// All four fields are printed with a true flag, so defaults appear too.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("startTime", true, startTime_, writer);
      PrintField("inviteType", true, inviteType_, writer);
      PrintField("participationType", true, participationType_, writer);
      PrintField("throneGrade", true, throneGrade_, writer);
    }
  }
  
  #endregion
  
  #region Messages
  /// <summary>
  /// A cooperative session: an optional map, an ordered participant list, the leader id and end
  /// time, and an optional progress percent whose presence is tracked by a separate flag.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopEntry : pb::GeneratedMessageLite<CoopEntry> {
    /// <summary>
    /// Default: no map, empty participants, leader and end time 0, and no progress (a null int?
    /// leaves hasProgressPercent false).
    /// </summary>
    private static readonly CoopEntry defaultInstance = new CoopEntry(null, 0, 0, null, null);
    private readonly global::Sh.ServerInteraction.CoopMapEntry map_;
    /// <summary>
    /// Never null once any constructor finishes; members such as ParticipantsNullOrEmpty read Count
    /// without a null check.
    /// </summary>
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.CoopEntry.Types.CoopParticipant> participants_;
    private readonly int leaderId_;
    private readonly int endTime_;
    /// <summary>
    /// Separates an absent progress from an explicit 0, which progressPercent_ alone cannot
    /// express.
    /// </summary>
    private readonly bool hasProgressPercent;
    private readonly int progressPercent_;
    
    /// <summary>
    /// Gives instances built this way the shared cached empty collection rather than null.
    /// </summary>
    private CoopEntry() {
      participants_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CoopEntry.Types.CoopParticipant>();
    }
    /// <summary>
    /// A null participant list becomes the cached empty collection; otherwise the caller's list is
    /// wrapped in a ReadOnlyCollection, which is a view and not a copy, so later changes to that
    /// list show through. Passing 0 for progress sets the flag, and field 5 is then written.
    /// </summary>
    public CoopEntry(CoopMapEntry _map, int _leaderId, int _endTime, scg::IList<global::Sh.ServerInteraction.CoopEntry.Types.CoopParticipant> _participants, int? _progressPercent) {
      this.map_ = _map;
      this.participants_ = _participants != null ? new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.CoopEntry.Types.CoopParticipant>(_participants) : pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CoopEntry.Types.CoopParticipant>();
      this.leaderId_ = _leaderId;
      this.endTime_ = _endTime;
      if (_progressPercent != null) {
        this.progressPercent_ = _progressPercent.Value;
        this.hasProgressPercent = true;
      }
    }
    /// <summary>
    /// Tags: 10 is the map (field 1, nested message), 18 the participants (field 2, nested
    /// messages), 24 and 32 the leader and end time, and 40 the progress (field 5, varint).
    /// </summary>
    public CoopEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            map_ = input.ReadMessage(global::Sh.ServerInteraction.CoopMapEntry.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            // The tag is passed so the reader knows which field's repeated entries make up the
            // array.
            participants_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.CoopEntry.Types.CoopParticipant.DefaultInstance, extensionRegistry);
            break;
          }
          case 24: {
            input.ReadInt32(out this.leaderId_);
            break;
          }
          case 32: {
            input.ReadInt32(out this.endTime_);
            break;
          }
          case 40: {
            // The presence flag takes the boolean result of the read, so progress counts as
            // present only when the read reports success.
            hasProgressPercent = input.ReadInt32(out this.progressPercent_);
            break;
          }
        }
      }
      // Input without field 2 leaves participants_ null, because this constructor does not go
      // through the private one; the empty cached collection is substituted to keep the never-null
      // rule.
      if (participants_ == null) { participants_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CoopEntry.Types.CoopParticipant>(); }
      input.CheckLastTagZero();
      
    }
    static CoopEntry() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Coop.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopEntry(input, extensionRegistry);
    }
    #region DefaultInstance
    public static CoopEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CoopEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #endregion
    #region Properties
    public global::Sh.ServerInteraction.CoopMapEntry Map {
      get { return map_; }
    }
    /// <summary>
    /// Only checks Count; nullness is already ruled out by every constructor.
    /// </summary>
    public bool ParticipantsNullOrEmpty {
      get { return participants_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.CoopEntry.Types.CoopParticipant> ParticipantsList {
      get { return participants_; }
    }
    public int LeaderId {
      get { return leaderId_; }
    }
    public int EndTime {
      get { return endTime_; }
    }
    /// <summary>
    /// Check this before trusting ProgressPercent, which returns 0 both when absent and when
    /// explicitly 0.
    /// </summary>
    public bool HasProgressPercent {
      get { return hasProgressPercent; }
    }
    public int ProgressPercent {
      get { return progressPercent_; }
    }
    #endregion
    #region Serialization methods
    /// <summary>
    /// Map and participants are skipped when null or empty; leader and end time are always written,
    /// even as 0; progress is written only when its flag is set, so an explicit 0 is still emitted.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = this.CalcSerializedSize();
      if (map_ != null) {
        output.WriteMessage(1, map_);
      }
      if (participants_ != null && participants_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.CoopEntry.Types.CoopParticipant>(2, participants_);
      }
      output.WriteInt32(3, leaderId_);
      output.WriteInt32(4, endTime_);
      if (HasProgressPercent) {
        output.WriteInt32(5, progressPercent_);
      }
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Adds one nested-message size per participant; an empty list adds nothing, matching WriteTo's
    /// Count &gt; 0 check. Example: no map, no participants, leaderId 7, endTime 0, no progress
    /// gives 2 + 2 = 4 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (map_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, map_);
      }
      if (participants_ != null) for(int i = 0; i < participants_.Count; i++) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, participants_[i]);
      }
      size += pb::CodedOutputStream.ComputeInt32Size(3, leaderId_);
      size += pb::CodedOutputStream.ComputeInt32Size(4, endTime_);
      if (HasProgressPercent) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, progressPercent_);
      }
      
      return size;
    }
    #endregion
    #region Hash/Equals
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Participant lists compare in order: the same collection instance short-cuts to equal,
    /// otherwise counts must match and then each pair must be equal, so [A, B] and [B, A] are
    /// unequal.
    /// </summary>
    public override bool Equals(object obj) {
      CoopEntry other = obj as CoopEntry;
      if (other == null) {
        return false;
      }
      else if (map_ == null && other.map_ != null || map_ != null && !map_.Equals(other.map_)) return false;
      else if (participants_ != other.participants_) {
        if (participants_.Count != other.participants_.Count) return false;
        for (int ix = 0; ix < participants_.Count; ix++) {
          if (!participants_[ix].Equals(other.participants_[ix])) return false;
        }
      }
      if (leaderId_ != other.leaderId_) return false;
      if (endTime_ != other.endTime_) return false;
      // Presence must match first; the values are compared only when both sides have progress.
      if (HasProgressPercent != other.HasProgressPercent || hasProgressPercent && !progressPercent_.Equals(other.progressPercent_)) return false;
      return true;
      
    }
    
    #endregion
    
    /// <summary>
    /// Holds the participant message nested under CoopEntry.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// One participant: character and clan info, an ordered unit list, a throne value, and three
      /// optional fields (finished flag, hero, participation type), each with its own presence
      /// rule.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class CoopParticipant : pb::GeneratedMessageLite<CoopParticipant> {
        /// <summary>
        /// Default: no character info, throne 0, no units, and none of the optional fields present.
        /// </summary>
        private static readonly CoopParticipant defaultInstance = new CoopParticipant(null, 0, null, null, null, null);
        private readonly global::Sh.ServerInteraction.CharacterWithClanInfo characterWithClanInfo_;
        private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.CoopUnit> units_;
        private readonly int throne_;
        /// <summary>
        /// Separates an explicit false from an absent finished state.
        /// </summary>
        private readonly bool hasIsFinished;
        private readonly bool isFinished_;
        private readonly global::Sh.ServerInteraction.HeroView hero_;
        private readonly bool hasParticipationType;
        private readonly global::Sh.ServerInteraction.CoopParticipationType participationType_;
        
        private CoopParticipant() {
          units_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CoopUnit>();
        }
        /// <summary>
        /// Null units become the cached empty collection. Non-null nullable arguments set their
        /// presence flags, so passing false for _isFinished still marks the field as present.
        /// </summary>
        public CoopParticipant(global::Sh.ServerInteraction.CharacterWithClanInfo _characterWithClanInfo, int _throne, scg::IList<global::Sh.ServerInteraction.CoopUnit> _units, bool? _isFinished, global::Sh.ServerInteraction.HeroView _hero, global::Sh.ServerInteraction.CoopParticipationType? _participationType) {
          this.characterWithClanInfo_ = _characterWithClanInfo;
          this.units_ = _units != null ? new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.CoopUnit>(_units) : pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CoopUnit>();
          this.throne_ = _throne;
          if (_isFinished != null) {
            this.isFinished_ = _isFinished.Value;
            this.hasIsFinished = true;
          }
          this.hero_ = _hero;
          if (_participationType != null) {
            this.participationType_ = _participationType.Value;
            this.hasParticipationType = true;
          }
        }
        /// <summary>
        /// Tags: 10 character info, 18 units, 24 throne, 32 finished flag (varint), 42 hero ((5
        /// &lt;&lt; 3) | 2, nested message), 48 participation type ((6 &lt;&lt; 3) | 0, varint).
        /// </summary>
        public CoopParticipant(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              case 10: {
                characterWithClanInfo_ = input.ReadMessage(global::Sh.ServerInteraction.CharacterWithClanInfo.DefaultInstance, extensionRegistry);
                break;
              }
              case 18: {
                units_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.CoopUnit.DefaultInstance, extensionRegistry);
                break;
              }
              case 24: {
                input.ReadInt32(out this.throne_);
                break;
              }
              case 32: {
                // Presence follows the boolean result of ReadBool, not the value read.
                hasIsFinished = input.ReadBool(out this.isFinished_);
                break;
              }
              case 42: {
                hero_ = input.ReadMessage(global::Sh.ServerInteraction.HeroView.DefaultInstance, extensionRegistry);
                break;
              }
              case 48: {
                // The presence flag is set only when ReadEnum reports true.
                if (input.ReadEnum(ref this.participationType_)) {
                  hasParticipationType = true;
                }
                break;
              }
            }
          }
          // Input without field 2 leaves units_ null; it is replaced so that UnitsNullOrEmpty and
          // the Count checks never meet null.
          if (units_ == null) { units_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CoopUnit>(); }
          input.CheckLastTagZero();
          
        }
        static CoopParticipant() {
          object.ReferenceEquals(global::Sh.ServerInteraction.Coop.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new CoopParticipant(input, extensionRegistry);
        }
        #region DefaultInstance
        public static CoopParticipant DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override CoopParticipant DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        #endregion
        #region Properties
        public global::Sh.ServerInteraction.CharacterWithClanInfo CharacterWithClanInfo {
          get { return characterWithClanInfo_; }
        }
        public bool UnitsNullOrEmpty {
          get { return units_.Count == 0; }
        }
        public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.CoopUnit> UnitsList {
          get { return units_; }
        }
        public int Throne {
          get { return throne_; }
        }
        public bool HasIsFinished {
          get { return hasIsFinished; }
        }
        public bool IsFinished {
          get { return isFinished_; }
        }
        /// <summary>
        /// Hero presence comes from nullness and has no separate flag, unlike the other optional
        /// fields.
        /// </summary>
        public bool HasHero {
          get { return hero_ != null; }
        }
        public global::Sh.ServerInteraction.HeroView Hero {
          get { return hero_; }
        }
        public bool HasParticipationType {
          get { return hasParticipationType; }
        }
        public global::Sh.ServerInteraction.CoopParticipationType ParticipationType {
          get { return participationType_; }
        }
        #endregion
        #region Serialization methods
        /// <summary>
        /// Character info and hero are written when non-null, units only when non-empty, throne
        /// always, and the finished flag and participation type only when their presence flags are
        /// set.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = this.CalcSerializedSize();
          if (characterWithClanInfo_ != null) {
            output.WriteMessage(1, characterWithClanInfo_);
          }
          if (units_ != null && units_.Count > 0) {
            output.WriteMessageArray<global::Sh.ServerInteraction.CoopUnit>(2, units_);
          }
          output.WriteInt32(3, throne_);
          if (HasIsFinished) {
            output.WriteBool(4, isFinished_);
          }
          if (hero_ != null) {
            output.WriteMessage(5, hero_);
          }
          if (HasParticipationType) {
            output.WriteEnum(6, (int) participationType_, participationType_);
          }
        }
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        
        /// <summary>
        /// Must match WriteTo piece by piece. Example: no character info, units or hero, throne 3,
        /// finished present as false, no participation type gives 2 + 2 = 4 bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          if (characterWithClanInfo_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, characterWithClanInfo_);
          }
          if (units_ != null) for(int i = 0; i < units_.Count; i++) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, units_[i]);
          }
          size += pb::CodedOutputStream.ComputeInt32Size(3, throne_);
          if (HasIsFinished) {
            size += pb::CodedOutputStream.ComputeBoolSize(4, isFinished_);
          }
          if (hero_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(5, hero_);
          }
          if (HasParticipationType) {
            size += pb::CodedOutputStream.ComputeEnumSize(6, (int) ParticipationType);
          }
          return size;
        }
        #endregion
        #region Hash/Equals
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// Units compare like CoopEntry's participants: same instance, else same count and pairwise
        /// equal in order. Optional fields require matching presence before their values count.
        /// </summary>
        public override bool Equals(object obj) {
          CoopParticipant other = obj as CoopParticipant;
          if (other == null) {
            return false;
          }
          else if (characterWithClanInfo_ == null && other.characterWithClanInfo_ != null || characterWithClanInfo_ != null && !characterWithClanInfo_.Equals(other.characterWithClanInfo_)) return false;
          else if (units_ != other.units_) {
            if (units_.Count != other.units_.Count) return false;
            for (int ix = 0; ix < units_.Count; ix++) {
              if (!units_[ix].Equals(other.units_[ix])) return false;
            }
          }
          if (throne_ != other.throne_) return false;
          if (HasIsFinished != other.HasIsFinished || hasIsFinished && !isFinished_.Equals(other.isFinished_)) return false;
          if (hero_ == null && other.hero_ != null || hero_ != null && !hero_.Equals(other.hero_)) return false;
          if (HasParticipationType != other.HasParticipationType || hasParticipationType && !participationType_.Equals(other.participationType_)) return false;
          return true;
          
        }
        
        #endregion
        
        /// <summary>
        /// Each field's presence is passed as the print flag; character info and throne are passed
        /// true unconditionally.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("characterWithClanInfo", true, characterWithClanInfo_, writer);
          PrintField("units", units_, writer);
          PrintField("throne", true, throne_, writer);
          PrintField("isFinished", HasIsFinished, isFinished_, writer);
          PrintField("hero", hero_ != null, hero_, writer);
          PrintField("participationType", HasParticipationType, participationType_, writer);
        }
      }
      
    }
    
    /// <summary>
    /// Map, leader and end time print unconditionally, while progress prints only when
    /// HasProgressPercent is set.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("map", true, map_, writer);
      PrintField("participants", participants_, writer);
      PrintField("leaderId", true, leaderId_, writer);
      PrintField("endTime", true, endTime_, writer);
      PrintField("progressPercent", HasProgressPercent, progressPercent_, writer);
    }
  }
  
  #endregion
  
}
