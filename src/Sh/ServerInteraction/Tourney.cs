/*
 * Defines the tourney status messages. TourneyState is an extendable envelope with an optional
 * state type and an optional next-free-tourney time. Per-state payloads attach to it as extensions
 * numbered 100, 102, 103 and 104. The static Tourney class creates those four extension objects in
 * its static constructor. Each message class in this file reads Tourney.Descriptor in its own
 * static constructor, so initializing any of them also initializes Tourney. RegisterAllExtensions
 * fills an ExtensionRegistry, which the parsing constructors pass to ParseUnknownField together
 * with each tag they don't handle themselves. TourneyParticipationDetails is nested inside the
 * waiting-for-start payload as its field 3.
 */
#pragma warning disable 1591, 0612
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Tourney {
    /// <summary>
    /// Descriptor is set to null and is read by the message classes' static constructors. That read
    /// forces this class's static constructor to run.
    /// </summary>
    internal static readonly object Descriptor;

    /// <summary>
    /// Creates each Ext object and binds it to TourneyState, using TourneyState.DefaultInstance as
    /// the container and the payload's DefaultInstance as the prototype. Each one also gets its
    /// field number and the message field type. Where a payload's ExtFieldNumber is shown (100 and
    /// 102), it matches the number used here.
    /// </summary>
    static Tourney() {
      Descriptor = null;
      global::Sh.ServerInteraction.TourneyStateUnavailable.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.TourneyState, global::Sh.ServerInteraction.TourneyStateUnavailable>(
        "Sh.ServerInteraction.TourneyStateUnavailable.ext", global::Sh.ServerInteraction.TourneyState.DefaultInstance, null,
        global::Sh.ServerInteraction.TourneyStateUnavailable.DefaultInstance, null, 100, FieldType.Message);
      global::Sh.ServerInteraction.TourneyStateWaitingForStart.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.TourneyState, global::Sh.ServerInteraction.TourneyStateWaitingForStart>(
        "Sh.ServerInteraction.TourneyStateWaitingForStart.ext", global::Sh.ServerInteraction.TourneyState.DefaultInstance, null,
        global::Sh.ServerInteraction.TourneyStateWaitingForStart.DefaultInstance, null, 102, FieldType.Message);
      global::Sh.ServerInteraction.TourneyStateActive.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.TourneyState, global::Sh.ServerInteraction.TourneyStateActive>(
        "Sh.ServerInteraction.TourneyStateActive.ext", global::Sh.ServerInteraction.TourneyState.DefaultInstance, null,
        global::Sh.ServerInteraction.TourneyStateActive.DefaultInstance, null, 103, FieldType.Message);
      global::Sh.ServerInteraction.TourneyStateFinished.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.TourneyState, global::Sh.ServerInteraction.TourneyStateFinished>(
        "Sh.ServerInteraction.TourneyStateFinished.ext", global::Sh.ServerInteraction.TourneyState.DefaultInstance, null,
        global::Sh.ServerInteraction.TourneyStateFinished.DefaultInstance, null, 104, FieldType.Message);
    }

    /// <summary>
    /// Calling a static method first runs the static constructor above, so each Ext added here has
    /// already been assigned. Parsing a TourneyState with a registry that lacks these entries hands
    /// the extension tags to ParseUnknownField without them.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.ServerInteraction.TourneyStateUnavailable.Ext);
      registry.Add(global::Sh.ServerInteraction.TourneyStateWaitingForStart.Ext);
      registry.Add(global::Sh.ServerInteraction.TourneyStateActive.Ext);
      registry.Add(global::Sh.ServerInteraction.TourneyStateFinished.Ext);
    }
  }
  
  #region Messages
  /// <summary>
  /// Holds two optional fields with explicit presence flags plus any extension payloads. The
  /// extension support, meaning ExtensionsSerializedSize, CreateExtensionWriter and the base Equals
  /// and PrintTo, comes from ExtendableMessageLite.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneyState : pb::ExtendableMessageLite<TourneyState> {
    /// <summary>
    /// A null argument leaves that field at its default and its flag false. For example, new
    /// TourneyState(null, 5) gives HasType false and HasNextFreeTourneyAvailableServerTime true
    /// with value 5.
    /// </summary>
    public TourneyState(global::System.Nullable<global::Sh.ServerInteraction.TourneyStateType> _type, global::System.Nullable<int> _nextFreeTourneyAvailableServerTime) {
      if (_type.HasValue) {
        type_ = _type.Value;
        hasType = true;
      }
      if (_nextFreeTourneyAvailableServerTime.HasValue) {
        nextFreeTourneyAvailableServerTime_ = _nextFreeTourneyAvailableServerTime.Value;
        hasNextFreeTourneyAvailableServerTime = true;
      }

    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TourneyState(input, extensionRegistry);
    }
    
    /// <summary>
    /// Tag 8 is field 1 (a varint enum) and tag 16 is field 2 (a varint int32). Any other tag,
    /// including extension numbers such as 100, goes to ParseUnknownField along with the registry.
    /// </summary>
    public TourneyState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // hasType is set only when ReadEnum returns true. A false result leaves the flag as it
            // was.
            if (input.ReadEnum<TourneyStateType>(ref type_)) {
              hasType = true;
            }
            break;
          }
          case 16: {
            // Here the flag takes ReadInt32's return value directly, so it reflects the latest
            // occurrence of field 2.
            hasNextFreeTourneyAvailableServerTime = input.ReadInt32(out nextFreeTourneyAvailableServerTime_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// The default prototype supplies both values, so both of its presence flags are true and it
    /// serializes to 4 bytes, two per field. A parse of empty input, by contrast, leaves both flags
    /// false.
    /// </summary>
    private static readonly TourneyState defaultInstance = new TourneyState(global::Sh.ServerInteraction.TourneyStateType.TOURNEY_STATE_UNAVAILABLE, 0);
    public static TourneyState DefaultInstance {
      get { return defaultInstance; }
    }
                            
    public override TourneyState DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    /// <summary>
    /// Reading Tourney.Descriptor ensures Tourney's static constructor has run, and that
    /// constructor assigns the Ext fields.
    /// </summary>
    static TourneyState() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Tourney.Descriptor, null);
    }  
    
    private readonly bool hasType;
    private readonly global::Sh.ServerInteraction.TourneyStateType type_;
    public bool HasType {
      get { return hasType; }
    }
    public global::Sh.ServerInteraction.TourneyStateType Type {
      get { return type_; }
    }
    
    private readonly bool hasNextFreeTourneyAvailableServerTime;
    private readonly int nextFreeTourneyAvailableServerTime_;
    public bool HasNextFreeTourneyAvailableServerTime {
      get { return hasNextFreeTourneyAvailableServerTime; }
    }
    public int NextFreeTourneyAvailableServerTime {
      get { return nextFreeTourneyAvailableServerTime_; }
    }
    
    /// <summary>
    /// Writes fields 1 and 2 only when present, then the extensions. WriteUntil with 536870912
    /// (2^29, one past the largest legal field number) writes the registered extensions. Because
    /// the extensions defined here (100 to 104) come after fields 1 and 2, the output stays in
    /// ascending field order.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      pb::ExtendableMessageLite<global::Sh.ServerInteraction.TourneyState>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      if (hasType) {
        output.WriteEnum(1, (int) type_, type_);
      }
      if (hasNextFreeTourneyAvailableServerTime) {
        output.WriteInt32(2, nextFreeTourneyAvailableServerTime_);
      }
      extensionWriter.WriteUntil(536870912, output);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: Type with enum value 1 takes 2 bytes and a time of 300 takes 1 + 2 = 3, for a total
    /// of 5 plus ExtensionsSerializedSize.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      if (hasNextFreeTourneyAvailableServerTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, nextFreeTourneyAvailableServerTime_);
      }
      size += ExtensionsSerializedSize;
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Absent fields count as equal regardless of their stored value, while present fields must
    /// also match in value. The base class's Equals must then agree as well.
    /// </summary>
    public override bool Equals(object obj) {
      TourneyState other = obj as TourneyState;
      if (other == null) return false;
      if (hasType != other.hasType || (hasType && !type_.Equals(other.type_))) return false;
      if (hasNextFreeTourneyAvailableServerTime != other.hasNextFreeTourneyAvailableServerTime || (hasNextFreeTourneyAvailableServerTime && !nextFreeTourneyAvailableServerTime_.Equals(other.nextFreeTourneyAvailableServerTime_))) return false;
      if (!base.Equals(other)) return false;
      return true;
    }

    /// <summary>
    /// The presence flags are passed along so absent fields can be told apart from set ones.
    /// base.PrintTo appends the base class's output after the two fields.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", hasType, type_, writer);
      PrintField("nextFreeTourneyAvailableServerTime", hasNextFreeTourneyAvailableServerTime, nextFreeTourneyAvailableServerTime_, writer);
      base.PrintTo(writer);
    }
  }
  
  /// <summary>
  /// Payload for TourneyState extension 100. It holds one optional reason enum with a presence
  /// flag.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneyStateUnavailable : pb::GeneratedMessageLite<TourneyStateUnavailable> {
    /// <summary>
    /// The default prototype has reason DISABLED with hasReason true, so it writes 2 bytes. A
    /// message parsed from empty input has hasReason false and writes nothing.
    /// </summary>
    private static readonly TourneyStateUnavailable defaultInstance = new TourneyStateUnavailable(global::Sh.ServerInteraction.TourneyStateUnavailable.Types.Reason.TOURNEY_UNAVAILABLE_REASON_DISABLED);
    
    /// <summary>
    /// Passing null leaves hasReason false and reason_ at its zero value.
    /// </summary>
    public TourneyStateUnavailable(global::System.Nullable<global::Sh.ServerInteraction.TourneyStateUnavailable.Types.Reason> _reason) {
      if (_reason.HasValue) {
        reason_ = _reason.Value;
        hasReason = true;
      }
    }

    public const int ExtFieldNumber = 100;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.TourneyState, global::Sh.ServerInteraction.TourneyStateUnavailable> Ext;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TourneyStateUnavailable(input, extensionRegistry);
    }
    
    public TourneyStateUnavailable(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // The presence flag is set only when ReadEnum returns true.
            if (input.ReadEnum<global::Sh.ServerInteraction.TourneyStateUnavailable.Types.Reason>(ref reason_)) {
              hasReason = true;
            }
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public static TourneyStateUnavailable DefaultInstance {
      get { return defaultInstance; }
    }

                            
    public override TourneyStateUnavailable DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    static TourneyStateUnavailable() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Tourney.Descriptor, null);
    }  
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// These are the values written by WriteEnum for field 1. An unset reason_ is also 0, so
      /// HasReason, not the value, is what tells an unset reason apart from DISABLED.
      /// </summary>
      public enum Reason {
        TOURNEY_UNAVAILABLE_REASON_DISABLED = 0,
        TOURNEY_UNAVAILABLE_REASON_REQUIREMENTS = 1,
        TOURNEY_UNAVAILABLE_REASON_MAINTENANCE = 2,
      }
      
    }
    #endregion
    
    private readonly bool hasReason;
    private readonly global::Sh.ServerInteraction.TourneyStateUnavailable.Types.Reason reason_;
    public bool HasReason {
      get { return hasReason; }
    }
    public global::Sh.ServerInteraction.TourneyStateUnavailable.Types.Reason Reason {
      get { return reason_; }
    }
    
    /// <summary>
    /// Field 1 is emitted only when hasReason is true, matching the condition in
    /// CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (hasReason) {
        output.WriteEnum(1, (int) reason_, reason_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (hasReason) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Reason);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Both flags must match, and the reasons are compared only when the flags are set.
    /// </summary>
    public override bool Equals(object obj) {
      TourneyStateUnavailable other = obj as TourneyStateUnavailable;
      if (other == null) return false;
      if (hasReason != other.hasReason || (hasReason && !reason_.Equals(other.reason_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("reason", hasReason, reason_, writer);
    }
  }
  
  /// <summary>
  /// Nested in TourneyStateWaitingForStart as its field 3. It holds a throne room grade and a
  /// participation type, both written unconditionally with no presence flags.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneyParticipationDetails : pb::GeneratedMessageLite<TourneyParticipationDetails> {
    private TourneyParticipationDetails() { }
    
    /// <summary>
    /// The default prototype has grade 0 and type FREE.
    /// </summary>
    private static readonly TourneyParticipationDetails defaultInstance = new TourneyParticipationDetails(0, global::Sh.ServerInteraction.TourneyParticipationType.FREE);
    
    public TourneyParticipationDetails(int _throneRoomGrade, global::Sh.ServerInteraction.TourneyParticipationType _participationType): this() {
      throneRoomGrade_ = _throneRoomGrade;
      participationType_ = _participationType;
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TourneyParticipationDetails(input, extensionRegistry);
    }
    
    /// <summary>
    /// Tag 8 supplies field 1 and tag 16 supplies field 2. ReadEnum's result is ignored here, so
    /// unlike in TourneyState, no flag records whether field 2 was read.
    /// </summary>
    public TourneyParticipationDetails(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry): this() {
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
            input.ReadInt32(out throneRoomGrade_);
            break;
          }
          case 16: {
            input.ReadEnum<global::Sh.ServerInteraction.TourneyParticipationType>(ref participationType_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public static TourneyParticipationDetails DefaultInstance {
      get { return defaultInstance; }
    }

                            
    public override TourneyParticipationDetails DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    static TourneyParticipationDetails() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Tourney.Descriptor, null);
    }  
    
    private readonly int throneRoomGrade_;
    public int ThroneRoomGrade {
      get { return throneRoomGrade_; }
    }
    
    /// <summary>
    /// Field initializers run in every constructor, including the one the parser chains to, so a
    /// parse that never sees tag 16 still yields FREE.
    /// </summary>
    private readonly global::Sh.ServerInteraction.TourneyParticipationType participationType_ = global::Sh.ServerInteraction.TourneyParticipationType.FREE;
    public global::Sh.ServerInteraction.TourneyParticipationType ParticipationType {
      get { return participationType_; }
    }
    
    /// <summary>
    /// Both fields are written even when they hold their default values.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, throneRoomGrade_);
      output.WriteEnum(2, (int) participationType_, participationType_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: a grade of 5 takes 2 bytes and a grade of 200 takes 3, since 200 needs two varint
    /// bytes. The enum adds its tag byte plus its own varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, throneRoomGrade_);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) ParticipationType);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      TourneyParticipationDetails other = obj as TourneyParticipationDetails;
      if (other == null) return false;
      if (throneRoomGrade_ != other.throneRoomGrade_) return false;
      if (participationType_ != other.participationType_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("throneRoomGrade", true, throneRoomGrade_, writer);
      PrintField("participationType", true, participationType_, writer);
    }
  }
  
  /// <summary>
  /// Payload for TourneyState extension 102. It holds a start time, a found-player count, an
  /// optional nested TourneyParticipationDetails and a maximum player count.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneyStateWaitingForStart : pb::GeneratedMessageLite<TourneyStateWaitingForStart> {
    private TourneyStateWaitingForStart() { }
    
    /// <summary>
    /// The default prototype has every number zero and null details, so it serializes to 6 bytes:
    /// three always-written int32 fields at 2 bytes each.
    /// </summary>
    private static readonly TourneyStateWaitingForStart defaultInstance = new TourneyStateWaitingForStart(0, 0, null, 0);
    
    public TourneyStateWaitingForStart(int _startTime, int _foundPlayersCount, global::Sh.ServerInteraction.TourneyParticipationDetails _participationDetails, int _maxPlayers): this() {
      startTime_ = _startTime;
      foundPlayersCount_ = _foundPlayersCount;
      participationDetails_ = _participationDetails;
      maxPlayers_ = _maxPlayers;
    }

    public const int ExtFieldNumber = 102;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.TourneyState, global::Sh.ServerInteraction.TourneyStateWaitingForStart> Ext;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TourneyStateWaitingForStart(input, extensionRegistry);
    }
    
    /// <summary>
    /// Tags 8, 16 and 32 are the varint fields 1, 2 and 4. Tag 26 is field 3, length-delimited,
    /// parsed into a new TourneyParticipationDetails with the same registry passed down.
    /// </summary>
    public TourneyStateWaitingForStart(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry): this() {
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
            input.ReadInt32(out startTime_);
            break;
          }
          case 16: {
            input.ReadInt32(out foundPlayersCount_);
            break;
          }
          case 26: {
            participationDetails_ = input.ReadMessage<global::Sh.ServerInteraction.TourneyParticipationDetails>(global::Sh.ServerInteraction.TourneyParticipationDetails.DefaultInstance, extensionRegistry);
            break;
          }
          case 32: {
            input.ReadInt32(out maxPlayers_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public static TourneyStateWaitingForStart DefaultInstance {
      get { return defaultInstance; }
    }

                            
    public override TourneyStateWaitingForStart DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    static TourneyStateWaitingForStart() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Tourney.Descriptor, null);
    }  
    
    private readonly int startTime_;
    public int StartTime {
      get { return startTime_; }
    }
    
    private readonly int foundPlayersCount_;
    public int FoundPlayersCount {
      get { return foundPlayersCount_; }
    }
    
    private readonly global::Sh.ServerInteraction.TourneyParticipationDetails participationDetails_;
    public global::Sh.ServerInteraction.TourneyParticipationDetails ParticipationDetails {
      get { return participationDetails_; }
    }
    
    private readonly int maxPlayers_;
    public int MaxPlayers {
      get { return maxPlayers_; }
    }
    
    /// <summary>
    /// Fields 1, 2 and 4 are always written and field 3 only when it is non-null. They are written
    /// in field-number order.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, startTime_);
      output.WriteInt32(2, foundPlayersCount_);
      if (participationDetails_ != null) {
        output.WriteMessage(3, participationDetails_);
      }
      output.WriteInt32(4, maxPlayers_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: startTime 0, foundPlayersCount 3, maxPlayers 10 and a 4-byte details message give 2
    /// + 2 + (1 + 1 + 4) + 2 = 12.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, startTime_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, foundPlayersCount_);
      if (participationDetails_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, participationDetails_);
      }
      size += pb::CodedOutputStream.ComputeInt32Size(4, maxPlayers_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Null participation details are compared by reference state. Non-null details defer to
    /// TourneyParticipationDetails.Equals, which compares grade and type.
    /// </summary>
    public override bool Equals(object obj) {
      TourneyStateWaitingForStart other = obj as TourneyStateWaitingForStart;
      if (other == null) return false;
      if (startTime_ != other.startTime_) return false;
      if (foundPlayersCount_ != other.foundPlayersCount_) return false;
      if (participationDetails_ == null ? other.participationDetails_ != null : !participationDetails_.Equals(other.participationDetails_)) return false;
      if (maxPlayers_ != other.maxPlayers_) return false;
      return true;
    }

    /// <summary>
    /// Every field, including null participation details, is passed with a true presence flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("startTime", true, startTime_, writer);
      PrintField("foundPlayersCount", true, foundPlayersCount_, writer);
      PrintField("participationDetails", true, participationDetails_, writer);
      PrintField("maxPlayers", true, maxPlayers_, writer);
    }
  }
  
  #endregion
  
}
