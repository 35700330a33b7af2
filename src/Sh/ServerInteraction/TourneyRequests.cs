/*
 * Sets up the tournament request messages and wires each one into BaseRequest as an extension with
 * field numbers 501 to 504. The TourneyRequests static constructor creates the Cmd extension
 * handles from each message's DefaultInstance, and RegisterAllExtensions adds those handles to a
 * registry so that parsers can recognize them. Each message's static constructor reads
 * TourneyRequests.Descriptor, which forces that wiring to run before the message is used. The
 * messages shown include an optional version with a presence flag, a participation type with a
 * repeated unit list, and a participant and phase pair for an attack.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  /// <summary>
  /// Holds the extension wiring for the tournament requests. Descriptor is never given a real value
  /// and only serves to trigger this class's type initializer.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class TourneyRequests {
    #region Static variables
    /// <summary>
    /// Set to null in the static constructor and read by the message classes only to force that
    /// constructor to run.
    /// </summary>
    internal static readonly object Descriptor;
    #endregion
    #region Extensions
    
      /// <summary>
      /// Calling this static method runs the static constructor first, so the Cmd fields are
      /// already assigned when they are added.
      /// </summary>
      public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
        registry.Add(global::Sh.ServerInteraction.GetTourneyStateRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.StartTourneyRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.AttackTourneyParticipantRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.GetTourneySeasonTopRequest.Cmd);
      }
    #endregion
    /// <summary>
    /// Descriptor is assigned first, so a message static constructor that re-enters on the same
    /// thread reads a settled value. Each message class then initializes its defaultInstance field
    /// before its own static constructor body runs, so the DefaultInstance passed in here is not
    /// null.
    /// </summary>
    static TourneyRequests() {
      Descriptor = null;
      // The arguments are the extension's full name, the containing BaseRequest default, the
      // message default used as a parsing prototype, field number 501 and the Message field type.
      global::Sh.ServerInteraction.GetTourneyStateRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetTourneyStateRequest>(
        "Sh.ServerInteraction.GetTourneyStateRequest.cmd",
        global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
        null,
        global::Sh.ServerInteraction.GetTourneyStateRequest.DefaultInstance,
        null,
        501,
        pbd::FieldType.Message);
      global::Sh.ServerInteraction.StartTourneyRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.StartTourneyRequest>(
        "Sh.ServerInteraction.StartTourneyRequest.cmd",
        global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
        null,
        global::Sh.ServerInteraction.StartTourneyRequest.DefaultInstance,
        null,
        502,
        pbd::FieldType.Message);
      global::Sh.ServerInteraction.AttackTourneyParticipantRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.AttackTourneyParticipantRequest>(
        "Sh.ServerInteraction.AttackTourneyParticipantRequest.cmd",
        global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
        null,
        global::Sh.ServerInteraction.AttackTourneyParticipantRequest.DefaultInstance,
        null,
        503,
        pbd::FieldType.Message);
      global::Sh.ServerInteraction.GetTourneySeasonTopRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetTourneySeasonTopRequest>(
        "Sh.ServerInteraction.GetTourneySeasonTopRequest.cmd",
        global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
        null,
        global::Sh.ServerInteraction.GetTourneySeasonTopRequest.DefaultInstance,
        null,
        504,
        pbd::FieldType.Message);
    }
  }
  #endregion
  
  #region Messages
  /// <summary>
  /// 参加状況一覧取得
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GetTourneyStateRequest : GeneratedMessageLite<GetTourneyStateRequest> {
    /// <summary>
    /// The default instance has no version set, so it serializes to zero bytes.
    /// </summary>
    private static readonly GetTourneyStateRequest defaultInstance = new GetTourneyStateRequest(null);
    public const int CmdFieldNumber = 501;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetTourneyStateRequest> Cmd;
    /// <summary>
    /// Records whether a version was supplied, because version 0 and an absent version are
    /// otherwise indistinguishable.
    /// </summary>
    private readonly bool hasVersion;
    private readonly int version_;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GetTourneyStateRequest(input, extensionRegistry);
    }

    /// <summary>
    /// Reading TourneyRequests.Descriptor forces the Cmd handles to be assigned before this type is
    /// used.
    /// </summary>
    static GetTourneyStateRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.TourneyRequests.Descriptor, null);
    }

    /// <summary>
    /// A null argument leaves hasVersion false and version_ at 0, and the field is then omitted on
    /// the wire.
    /// </summary>
    public GetTourneyStateRequest(int? _version) {
      if (_version != null) {
        this.version_ = _version.Value;
        hasVersion = true;
      }
    }
    public GetTourneyStateRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Presence comes from the read's return value, so hasVersion is true only when a value
            // was actually read.
            hasVersion = input.ReadInt32(out version_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    public static GetTourneyStateRequest DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override GetTourneyStateRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool HasVersion {
      get { return hasVersion; }
    }
    public int Version {
      get { return version_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An absent version writes nothing, which keeps it distinct from an explicit 0.
      if (hasVersion) {
        output.WriteInt32(1, version_);
      }
    }
    
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// For example, version 3 gives 1 tag byte plus 1 varint byte = 2 bytes, and no version gives
    /// 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (hasVersion) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, version_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      GetTourneyStateRequest other = obj as GetTourneyStateRequest;
      if (other == null) return false;
      // Two messages are equal when both lack a version, or when both have one and the values
      // match. A set 0 differs from an unset field.
      if (hasVersion != other.hasVersion || (hasVersion && !version_.Equals(other.version_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // The presence flag controls whether the version appears in the printed text.
      PrintField("version", hasVersion, version_, writer);
    }
  }
  
  /// <summary>
  /// 開始
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class StartTourneyRequest : GeneratedMessageLite<StartTourneyRequest> {
    /// <summary>
    /// The default instance uses the FREE participation type and an empty unit list.
    /// </summary>
    private static readonly StartTourneyRequest defaultInstance = new StartTourneyRequest(global::Sh.ServerInteraction.TourneyParticipationType.FREE, null);
    public const int CmdFieldNumber = 502;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.StartTourneyRequest> Cmd;
    /// <summary>
    /// The initializer runs before any constructor body, so parsing input without field 1 leaves
    /// FREE in place.
    /// </summary>
    private readonly global::Sh.ServerInteraction.TourneyParticipationType participationType_ = global::Sh.ServerInteraction.TourneyParticipationType.FREE;
    /// <summary>
    /// マッチングなら空
    /// </summary>
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<int> units_;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new StartTourneyRequest(input, extensionRegistry);
    }

    /// <summary>
    /// Even this constructor sets units_ to the cached empty list, so that units_ is never null.
    /// </summary>
    private StartTourneyRequest() {
      units_ = pb::ReadOnlyCollectionsCache.Get<int>();
    }
    
    static StartTourneyRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.TourneyRequests.Descriptor, null);
    }
    
    public StartTourneyRequest(global::Sh.ServerInteraction.TourneyParticipationType _participationType, scg::IList<int> _units){
      this.participationType_ = _participationType;
      // ReadOnlyCollection wraps the caller's list rather than copying it, so later changes to
      // that list show through UnitsList.
      units_ = _units == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<int>(_units);
    }

    public StartTourneyRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadEnum(ref participationType_);
            break;
          }
          // Field 2 may arrive as single varints (tag 16) or as a packed length-delimited run (tag
          // 18). Both tags go to ReadInt32Array with the tag so it can tell which form it has.
          case 16:
          case 18: {
            units_ = input.ReadInt32Array(tag);
            break;
          }
        }
      }
      // Input without field 2 would leave units_ null. Replacing it with the cached empty list
      // keeps UnitsNullOrEmpty and Equals from calling Count on null.
      if (units_ == null) {
        units_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }
    
    public static StartTourneyRequest DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override StartTourneyRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.ServerInteraction.TourneyParticipationType ParticipationType {
      get { return participationType_; }
    }
    
    /// <summary>
    /// This property does no null check and relies on every constructor making units_ non-null.
    /// </summary>
    public bool UnitsNullOrEmpty {
      get { return units_.Count == 0; }
    }
    /// <summary>
    /// マッチングなら空
    /// </summary>
    public global::System.Collections.ObjectModel.ReadOnlyCollection<int> UnitsList {
      get { return units_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The participation type is always written. Units are written only when the list is
      // non-empty, so an empty list adds nothing.
      output.WriteEnum(1, (int) participationType_, participationType_);
      if (units_ != null && units_.Count > 0) {
        output.WriteInt32Array(2, units_);
      }
    }
    
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Unit sizes count one tag byte per element plus each element's varint. For example, units {3,
    /// 200} give data 1 + 2 = 3 and tags 2, so 5 bytes on top of the enum field.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) ParticipationType);
      {
        int dataSize = 0;
        foreach (int element in UnitsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * units_.Count;
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      StartTourneyRequest other = obj as StartTourneyRequest;
      if (other == null) return false;
      if (participationType_ != other.participationType_) return false;
      // The same list reference short-circuits to equal. Otherwise the counts must match and then
      // every element, position by position.
      if(units_ != other.units_) {
        if(units_.Count != other.units_.Count) return false;
        for(int i = 0; i < units_.Count; i++){
          if(!units_[i].Equals(other.units_[i])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("participationType", true, participationType_, writer);
      // This overload takes the whole list, and no presence flag is passed.
      PrintField("units", units_, writer);
    }
  }
  
  /// <summary>
  /// Carries the participant being attacked as field 1 and a phase number as field 2, both always
  /// serialized.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AttackTourneyParticipantRequest : GeneratedMessageLite<AttackTourneyParticipantRequest> {
    private static readonly AttackTourneyParticipantRequest defaultInstance = new AttackTourneyParticipantRequest(0, 0);
    public const int CmdFieldNumber = 503;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.AttackTourneyParticipantRequest> Cmd;
    private readonly int participantId_;
    private readonly int phaseNum_;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AttackTourneyParticipantRequest(input, extensionRegistry);
    }

    private AttackTourneyParticipantRequest() { }
    
    static AttackTourneyParticipantRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.TourneyRequests.Descriptor, null);
    }
    
    public AttackTourneyParticipantRequest(int _participantId, int _phaseNum){
      this.participantId_ = _participantId;
      this.phaseNum_ = _phaseNum;
    }

    /// <summary>
    /// Tag 8 fills participantId and tag 16 fills phaseNum. Absent fields stay 0, and other tags go
    /// to ParseUnknownField.
    /// </summary>
    public AttackTourneyParticipantRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out participantId_);
            break;
          }
          case 16: {
            input.ReadInt32(out phaseNum_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    public static AttackTourneyParticipantRequest DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override AttackTourneyParticipantRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int ParticipantId {
      get { return participantId_; }
    }
    public int PhaseNum {
      get { return phaseNum_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, participantId_);
      output.WriteInt32(2, phaseNum_);
    }
    
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// For example, participantId 1000 (two-byte varint) and phaseNum 2 give 1+2 + 1+1 = 5 bytes. A
    /// negative value takes a 10-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, participantId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, phaseNum_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      AttackTourneyParticipantRequest other = obj as AttackTourneyParticipantRequest;
      if (other == null) return false;
      if (participantId_ != other.participantId_) return false;
      if (phaseNum_ != other.phaseNum_) return false;
      return true;
    }
    
    /// <summary>
    /// Both fields are printed unconditionally, matching WriteTo, which always writes them.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("participantId", true, participantId_, writer);
      PrintField("phaseNum", true, phaseNum_, writer);
    }
  }
  
}
#endregion Designer generated code
