/*
 * Defines immutable protocol-buffer request messages for co-op play, each carrying a few integer,
 * boolean, list or nested-message fields. Every class follows one pattern: a value constructor or
 * a stream constructor sets readonly fields once, and a static constructor builds a zero-valued
 * shared DefaultInstance. Create lets that DefaultInstance parse new messages from a stream.
 * WriteTo emits fields in field-number order, and CalcSerializedSize walks the same fields to
 * report the byte count, so the two must change together. Each class also declares a Cmd extension
 * typed on BaseRequest beside a CmdFieldNumber constant, numbered 705 through 712 across the file.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  /// <summary>
  /// Request carrying a friend id and a start time as int32 fields 1 and 2; both are always
  /// written, even when zero.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RefuseCoopInviteFriendRequest : pb::GeneratedMessageLite<RefuseCoopInviteFriendRequest> {
    /// <summary>
    /// Shared zero-valued instance built by the static constructor; DefaultInstance and
    /// DefaultInstanceForType both return this same object.
    /// </summary>
    private static readonly RefuseCoopInviteFriendRequest defaultInstance;

    /// <summary>
    /// Field number for this request as a BaseRequest extension; the classes in this file take 705
    /// to 712 in order, so a new request needs a number none of them already uses.
    /// </summary>
    public const int CmdFieldNumber = 705;
    /// <summary>
    /// Extension handle typed to link BaseRequest with this message type, used together with
    /// CmdFieldNumber.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, RefuseCoopInviteFriendRequest> Cmd;
    /// <summary>
    /// Readonly, yet filled through out arguments in the stream constructor, which C# permits
    /// inside a constructor body.
    /// </summary>
    private readonly int friendId_;
    private readonly int startTime_;
    private RefuseCoopInviteFriendRequest() { }

    /// <summary>
    /// Builds a message ready to send; values are stored as given with no range check, so negative
    /// ids are accepted and each costs ten varint bytes on the wire.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RefuseCoopInviteFriendRequest(
        int _friendId,
        int _startTime) {
      friendId_ = _friendId;
      startTime_ = _startTime;
    }

    /// <summary>
    /// Reads fields until ReadTag reports no more tags. A tag is the field number shifted left
    /// three bits plus the wire type, so 8 is field 1 and 16 is field 2, both varints. A field
    /// never seen keeps its zero default; a field seen twice keeps the last value read.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RefuseCoopInviteFriendRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
          // Tag 0 cannot name a real field, so it is rejected as a malformed stream.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // The default label sits before the known cases, which C# allows; a switch matches by
          // value, not by position.
          default: {
            // An end-group tag means this message was read as a group and its end has been
            // reached, so parsing stops here after the final tag check.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any other tag, including a known field number sent with a different wire type, goes
            // to the base class's ParseUnknownField instead of being read here.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out friendId_);
            break;
          }
          case 16: {
            input.ReadInt32(out startTime_);
            break;
          }
        }
      }
      // Confirms the last tag is zero, the state left when input ran out at a message boundary
      // rather than partway through one.
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Runs once, before the type is first used.
    /// </summary>
    static RefuseCoopInviteFriendRequest() {
      defaultInstance = new RefuseCoopInviteFriendRequest(0, 0);
      // The comparison result is discarded; evaluating CoopRequests.Descriptor forces that type's
      // static initialization to run before this message is used.
      object.ReferenceEquals(global::Sh.ServerInteraction.CoopRequests.Descriptor, null);
    }
    
    /// <summary>
    /// Lets an existing instance, typically DefaultInstance, act as a parser: it returns a new
    /// message read from the stream and leaves this one unchanged.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RefuseCoopInviteFriendRequest(input, extensionRegistry);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static RefuseCoopInviteFriendRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override RefuseCoopInviteFriendRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    
    public int FriendId {
      get { return friendId_; }
    }
    
    public int StartTime {
      get { return startTime_; }
    }
    
    /// <summary>
    /// Writes field 1 then field 2 unconditionally, so zero values still appear on the wire;
    /// CalcSerializedSize lists the same fields so the reported size matches.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, friendId_);
      output.WriteInt32(2, startTime_);
    }
    
    /// <summary>
    /// Recomputed on every read; nothing is cached.
    /// </summary>
    public override int SerializedSize { 
	  get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Adds one tag byte plus the varint length for each field: friendId 5 and startTime 1000 give
    /// (1 + 1) + (1 + 2) = 5 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size_ = 0;
      size_ += pb::CodedOutputStream.ComputeInt32Size(1, friendId_);
      size_ += pb::CodedOutputStream.ComputeInt32Size(2, startTime_);
      return size_;
    }

	/// <summary>
	/// Every instance hashes to 0, which stays consistent with Equals whatever the field values.
	/// </summary>
	public override int GetHashCode() {
      return 0;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object obj) {
      RefuseCoopInviteFriendRequest other = obj as RefuseCoopInviteFriendRequest;
      if (other == null) return false;
        if (friendId_ != other.friendId_) return false;
        if (startTime_ != other.startTime_) return false;
      return true;
    }
	
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	  public override void PrintTo(global::System.Text.StringBuilder writer) {
	    PrintField("friendId", true, friendId_, writer);
	    PrintField("startTime", true, startTime_, writer);
  	}
  }
  /// <summary>
  /// Request naming a single point by id in int32 field 1, written even when zero.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopPointRequest : pb::GeneratedMessageLite<CoopPointRequest> {
    private static readonly CoopPointRequest defaultInstance;

    public const int CmdFieldNumber = 706;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, CoopPointRequest> Cmd;
    private readonly int pointId_;
    private CoopPointRequest() { }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public CoopPointRequest(
        int _pointId) {
      pointId_ = _pointId;
    }

    /// <summary>
    /// Same loop as the other requests: tag 8 is the only field read here, tag 0 fails, and an
    /// end-group tag ends parsing early.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public CoopPointRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out pointId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static CoopPointRequest() {
      defaultInstance = new CoopPointRequest(0);
      object.ReferenceEquals(global::Sh.ServerInteraction.CoopRequests.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopPointRequest(input, extensionRegistry);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static CoopPointRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override CoopPointRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    
    public int PointId {
      get { return pointId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // pointId is always written, so even the default instance serializes to two bytes, one tag
      // and one zero varint.
      CalcSerializedSize();
      output.WriteInt32(1, pointId_);
    }
    
    public override int SerializedSize { 
	  get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size_ = 0;
      // Tag byte plus varint: pointId 300 gives 1 + 2 = 3 bytes, while pointId -1 gives 1 + 10 =
      // 11.
      size_ += pb::CodedOutputStream.ComputeInt32Size(1, pointId_);
      return size_;
    }

	public override int GetHashCode() {
      return 0;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object obj) {
      CoopPointRequest other = obj as CoopPointRequest;
      if (other == null) return false;
        if (pointId_ != other.pointId_) return false;
      return true;
    }
	
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	  public override void PrintTo(global::System.Text.StringBuilder writer) {
	    PrintField("pointId", true, pointId_, writer);
  	}
  }
  /// <summary>
  /// Request that sets a list of unit ids on a point together with a version number: field 1 point
  /// id, field 2 repeated unit ids, field 3 version. The unit list is never null after any
  /// constructor, so the members below read it without null checks.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopBattlePointSetUnitsRequest : pb::GeneratedMessageLite<CoopBattlePointSetUnitsRequest> {
    private static readonly CoopBattlePointSetUnitsRequest defaultInstance;

    public const int CmdFieldNumber = 707;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, CoopBattlePointSetUnitsRequest> Cmd;
    private readonly int pointId_;
    /// <summary>
    /// Never null: each constructor ends with either the given list wrapped read-only or the cached
    /// empty collection.
    /// </summary>
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<int> unitsIds_;
    private readonly int version_;
    private CoopBattlePointSetUnitsRequest() {
      // The parameterless path also takes the cached empty collection, so the non-null rule holds
      // here too.
      unitsIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
    }

    /// <summary>
    /// Parameter order is pointId, version, unitsIds, unlike the field numbers, where unit ids are
    /// field 2 and version field 3; positional callers must follow the parameter order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public CoopBattlePointSetUnitsRequest(
        int _pointId,
        int _version,
        scg::IList<int> _unitsIds) {
      pointId_ = _pointId;
      // A null list becomes the cached empty collection. Otherwise ReadOnlyCollection wraps the
      // caller's list rather than copying it, so changes the caller later makes to that list show
      // through this message.
      unitsIds_ = _unitsIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<int>(_unitsIds);
      version_ = _version;
		}

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public CoopBattlePointSetUnitsRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out pointId_);
            break;
          }
          // Field 2 arrives under either wire type: 16 is one varint per element, 18 a
          // length-prefixed packed block. Both go to ReadInt32Array, which is given the tag so it
          // reads the matching form.
          case 16:
          case 18: {
            unitsIds_ = input.ReadInt32Array(tag);
            break;
          }
          case 24: {
            input.ReadInt32(out version_);
            break;
          }
        }
      }
      // With no field-2 tag in the input the field is still null here, so it is set to the cached
      // empty collection to keep the non-null rule.
      if (unitsIds_ == null) {
        unitsIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }
    
    static CoopBattlePointSetUnitsRequest() {
      // Passing null takes the value constructor's empty-collection path.
      defaultInstance = new CoopBattlePointSetUnitsRequest(0, 0, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.CoopRequests.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopBattlePointSetUnitsRequest(input, extensionRegistry);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static CoopBattlePointSetUnitsRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override CoopBattlePointSetUnitsRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    
    public int PointId {
      get { return pointId_; }
    }
    
    /// <summary>
    /// Returns the stored read-only collection itself, not a copy.
    /// </summary>
    public global::System.Collections.ObjectModel.ReadOnlyCollection<int> UnitsIdsList {
      get { return unitsIds_; }
    }
    /// <summary>
    /// Only the count is tested; the field cannot be null, so an empty list gives true.
    /// </summary>
    public bool UnitsIdsNullOrEmpty {
      get { return unitsIds_.Count == 0; }
    }
    
    public int Version {
      get { return version_; }
    }
    
    /// <summary>
    /// Fields go out in number order. The unit list is skipped when empty, so an empty list and an
    /// absent field look the same on the wire, while point id and version are always written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, pointId_);
      if (unitsIds_ != null && unitsIds_.Count > 0) {
        output.WriteInt32Array(2, unitsIds_);
      }
      output.WriteInt32(3, version_);
    }
    
    public override int SerializedSize { 
	  get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Point id and version each cost a tag byte plus their varint. Unit ids cost each element's
    /// varint size plus one byte per element. Example: pointId 1, units [5, 300] and version 2 give
    /// 2 + (1 + 2 + 2) + 2 = 9 bytes; an empty list adds nothing.
    /// </summary>
    private int CalcSerializedSize() {
      int size_ = 0;
      size_ += pb::CodedOutputStream.ComputeInt32Size(1, pointId_);
      {
        int dataSize = 0;
        foreach (int element in UnitsIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size_ += dataSize;
        // One byte per element covers a field-2 tag, which fits in one byte because field numbers
        // below 16 encode in a single byte.
        size_ += 1 * unitsIds_.Count;
      }
      size_ += pb::CodedOutputStream.ComputeInt32Size(3, version_);
      return size_;
    }

	public override int GetHashCode() {
      return 0;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object obj) {
      CoopBattlePointSetUnitsRequest other = obj as CoopBattlePointSetUnitsRequest;
      if (other == null) return false;
        if (pointId_ != other.pointId_) return false;
        // The same reference means the same contents, so the element loop is skipped; otherwise
        // the lists must match in count and then element by element in order.
        if (!object.ReferenceEquals(unitsIds_, other.unitsIds_)) {
          if(unitsIds_.Count != other.unitsIds_.Count) return false;
          for (int ix = 0; ix < unitsIds_.Count; ix++) {
            if (unitsIds_[ix] != other.unitsIds_[ix]) return false;
          }
        }
        if (version_ != other.version_) return false;
      return true;
    }
	
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	  public override void PrintTo(global::System.Text.StringBuilder writer) {
	    PrintField("pointId", true, pointId_, writer);
	    PrintField<int>("unitsIds", unitsIds_, writer);
	    PrintField("version", true, version_, writer);
  	}
  }
  /// <summary>
  /// Request that marks a point ready or not ready, with a version number: int32 field 1, bool
  /// field 2, int32 field 3, all always written.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopPointReadyRequest : pb::GeneratedMessageLite<CoopPointReadyRequest> {
    private static readonly CoopPointReadyRequest defaultInstance;

    public const int CmdFieldNumber = 708;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, CoopPointReadyRequest> Cmd;
    private readonly int pointId_;
    private readonly bool ready_;
    private readonly int version_;
    private CoopPointReadyRequest() { }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public CoopPointReadyRequest(
        int _pointId,
        bool _ready,
        int _version) {
      pointId_ = _pointId;
      ready_ = _ready;
      version_ = _version;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public CoopPointReadyRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out pointId_);
            break;
          }
          // Tag 16 is field 2 as a varint, read here as a bool.
          case 16: {
            input.ReadBool(out ready_);
            break;
          }
          case 24: {
            input.ReadInt32(out version_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static CoopPointReadyRequest() {
      // Defaults are 0, false and 0, and the default instance still writes all three fields.
      defaultInstance = new CoopPointReadyRequest(0, false, 0);
      object.ReferenceEquals(global::Sh.ServerInteraction.CoopRequests.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopPointReadyRequest(input, extensionRegistry);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static CoopPointReadyRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override CoopPointReadyRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    
    public int PointId {
      get { return pointId_; }
    }
    
    public bool Ready {
      get { return ready_; }
    }
    
    public int Version {
      get { return version_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, pointId_);
      output.WriteBool(2, ready_);
      output.WriteInt32(3, version_);
    }
    
    public override int SerializedSize { 
	  get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size_ = 0;
      size_ += pb::CodedOutputStream.ComputeInt32Size(1, pointId_);
      // A bool takes one byte after its tag, so this adds 2 whether ready is true or false; with
      // all three fields at 0 or false the total is 6 bytes.
      size_ += pb::CodedOutputStream.ComputeBoolSize(2, ready_);
      size_ += pb::CodedOutputStream.ComputeInt32Size(3, version_);
      return size_;
    }

	public override int GetHashCode() {
      return 0;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object obj) {
      CoopPointReadyRequest other = obj as CoopPointReadyRequest;
      if (other == null) return false;
        if (pointId_ != other.pointId_) return false;
        if (ready_ != other.ready_) return false;
        if (version_ != other.version_) return false;
      return true;
    }
	
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	  public override void PrintTo(global::System.Text.StringBuilder writer) {
	    PrintField("pointId", true, pointId_, writer);
	    PrintField("ready", true, ready_, writer);
	    PrintField("version", true, version_, writer);
  	}
  }
  /// <summary>
  /// Request with a version number and an optional visited point id. A presence flag tracks the
  /// optional field, so a stored id of 0 can be told apart from an absent one.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GetActiveCoopDetailsRequest : pb::GeneratedMessageLite<GetActiveCoopDetailsRequest> {
    private static readonly GetActiveCoopDetailsRequest defaultInstance;

    public const int CmdFieldNumber = 709;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, GetActiveCoopDetailsRequest> Cmd;
    private readonly int version_;
    /// <summary>
    /// True only when a visited point id was given or read; the write, size, equality and print
    /// code all test it before using visitedPointId_.
    /// </summary>
    private readonly bool hasVisitedPointId;
    /// <summary>
    /// Stays 0 while the presence flag is false.
    /// </summary>
    private readonly int visitedPointId_;
    private GetActiveCoopDetailsRequest() { }

    /// <summary>
    /// A null argument leaves the flag false and the id at 0; any non-null value, 0 included, sets
    /// the flag.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public GetActiveCoopDetailsRequest(
        int _version,
        int? _visitedPointId) {
      version_ = _version;
      if (_visitedPointId != null) {
      	visitedPointId_ = _visitedPointId.Value;
      	hasVisitedPointId = true;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public GetActiveCoopDetailsRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out version_);
            break;
          }
          case 16: {
            // The flag takes the boolean that ReadInt32 returns, so it is set only by an actual
            // read of field 2.
            hasVisitedPointId = input.ReadInt32(out visitedPointId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static GetActiveCoopDetailsRequest() {
      defaultInstance = new GetActiveCoopDetailsRequest(0, 0);
      object.ReferenceEquals(global::Sh.ServerInteraction.CoopRequests.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GetActiveCoopDetailsRequest(input, extensionRegistry);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static GetActiveCoopDetailsRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override GetActiveCoopDetailsRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    
    public int Version {
      get { return version_; }
    }
    
    public bool HasVisitedPointId {
      get { return hasVisitedPointId; }
    }
    public int VisitedPointId {
      get { return visitedPointId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, version_);
      // Field 2 is written only when present; version is always written.
      if (hasVisitedPointId) {
        output.WriteInt32(2, visitedPointId_);
      }
    }
    
    public override int SerializedSize { 
	  get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size_ = 0;
      size_ += pb::CodedOutputStream.ComputeInt32Size(1, version_);
      // Example: version 3 with no visited point gives 2 bytes; adding visitedPointId 200 adds 1 +
      // 2, for 5 bytes.
      if (hasVisitedPointId) {
        size_ += pb::CodedOutputStream.ComputeInt32Size(2, visitedPointId_);
      }
      return size_;
    }

	public override int GetHashCode() {
      return 0;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object obj) {
      GetActiveCoopDetailsRequest other = obj as GetActiveCoopDetailsRequest;
      if (other == null) return false;
        if (version_ != other.version_) return false;
        // Instances differ if only one has the field; when both have it the values must match, and
        // when neither has it the stored values are not compared.
        if (hasVisitedPointId != other.hasVisitedPointId ||
            (hasVisitedPointId && !visitedPointId_.Equals(other.visitedPointId_))) return false;
      return true;
    }
	
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	  public override void PrintTo(global::System.Text.StringBuilder writer) {
	    PrintField("version", true, version_, writer);
	    // The presence flag decides whether visitedPointId is printed.
	    PrintField("visitedPointId", hasVisitedPointId, visitedPointId_, writer);
  	}
  }
  /// <summary>
  /// Request wrapping one FriendInvite message as field 1. The invite may be null; a null invite is
  /// left out of the output and the size, and is handled in the comparison.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AddFriendCoopInviteRequest : pb::GeneratedMessageLite<AddFriendCoopInviteRequest> {
    private static readonly AddFriendCoopInviteRequest defaultInstance;

    public const int CmdFieldNumber = 710;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, AddFriendCoopInviteRequest> Cmd;
    /// <summary>
    /// May be null: the default instance and any stream without field 1 leave it unset.
    /// </summary>
    private readonly FriendInvite invite_;
    private AddFriendCoopInviteRequest() { }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public AddFriendCoopInviteRequest(
        FriendInvite _invite) {
      invite_ = _invite;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public AddFriendCoopInviteRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 10 is field 1 with the length-delimited wire type that nested messages use.
          // FriendInvite.DefaultInstance is passed as the prototype to read the nested message
          // from, and the registry is passed on for any extensions inside it.
          case 10: {
            invite_ = input.ReadMessage<FriendInvite>(global::Sh.ServerInteraction.FriendInvite.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static AddFriendCoopInviteRequest() {
      // The default instance carries no invite.
      defaultInstance = new AddFriendCoopInviteRequest(null);
      object.ReferenceEquals(global::Sh.ServerInteraction.CoopRequests.Descriptor, null);
    }
    
    /// <summary>
    /// Same parser role as Create in the other requests; the nested invite is read the same way
    /// through FriendInvite's own default instance.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AddFriendCoopInviteRequest(input, extensionRegistry);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static AddFriendCoopInviteRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override AddFriendCoopInviteRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    
    /// <summary>
    /// May return null.
    /// </summary>
    public FriendInvite Invite {
      get { return invite_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (invite_ != null) {
        // The nested message follows tag 10 with its own length prefix.
        output.WriteMessage(1, invite_);
      }
    }
    
    public override int SerializedSize { 
	  get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size_ = 0;
      if (invite_ != null) {
        // ComputeMessageSize counts the tag, the length prefix and the invite's own serialized
        // size.
        size_ += pb::CodedOutputStream.ComputeMessageSize(1, invite_);
      }
      return size_;
    }

	public override int GetHashCode() {
      return 0;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object obj) {
      AddFriendCoopInviteRequest other = obj as AddFriendCoopInviteRequest;
      if (other == null) return false;
        // Two null invites count as equal; otherwise the comparison is handed to
        // FriendInvite.Equals.
        if (invite_ == null) {
          if (other.invite_ != null) return false;
        } else if (!invite_.Equals(other.invite_)) return false;
      return true;
    }
	
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	  public override void PrintTo(global::System.Text.StringBuilder writer) {
	    PrintField("invite", true, invite_, writer);
  	}
  }
  /// <summary>
  /// Request naming a point and a slot index, int32 fields 1 and 2, both always written; the slot
  /// index gets no range check here.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopShopPointBuyGoodRequest : pb::GeneratedMessageLite<CoopShopPointBuyGoodRequest> {
    private static readonly CoopShopPointBuyGoodRequest defaultInstance;

    public const int CmdFieldNumber = 711;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, CoopShopPointBuyGoodRequest> Cmd;
    private readonly int pointId_;
    private readonly int slotIndex_;
    private CoopShopPointBuyGoodRequest() { }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public CoopShopPointBuyGoodRequest(
        int _pointId,
        int _slotIndex) {
      pointId_ = _pointId;
      slotIndex_ = _slotIndex;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public CoopShopPointBuyGoodRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out pointId_);
            break;
          }
          case 16: {
            input.ReadInt32(out slotIndex_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static CoopShopPointBuyGoodRequest() {
      defaultInstance = new CoopShopPointBuyGoodRequest(0, 0);
      object.ReferenceEquals(global::Sh.ServerInteraction.CoopRequests.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopShopPointBuyGoodRequest(input, extensionRegistry);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static CoopShopPointBuyGoodRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override CoopShopPointBuyGoodRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    
    public int PointId {
      get { return pointId_; }
    }
    
    public int SlotIndex {
      get { return slotIndex_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, pointId_);
      output.WriteInt32(2, slotIndex_);
    }
    
    public override int SerializedSize { 
	  get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size_ = 0;
      // pointId 12 and slotIndex 0 give (1 + 1) + (1 + 1) = 4 bytes.
      size_ += pb::CodedOutputStream.ComputeInt32Size(1, pointId_);
      size_ += pb::CodedOutputStream.ComputeInt32Size(2, slotIndex_);
      return size_;
    }

	public override int GetHashCode() {
      return 0;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object obj) {
      CoopShopPointBuyGoodRequest other = obj as CoopShopPointBuyGoodRequest;
      if (other == null) return false;
        if (pointId_ != other.pointId_) return false;
        if (slotIndex_ != other.slotIndex_) return false;
      return true;
    }
	
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	  public override void PrintTo(global::System.Text.StringBuilder writer) {
	    PrintField("pointId", true, pointId_, writer);
	    PrintField("slotIndex", true, slotIndex_, writer);
  	}
  }
  /// <summary>
  /// Request pairing a unit id with a price id as int32 fields 1 and 2, parsed, written and
  /// compared like the other two-field requests here.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopResurrectUnitRequest : pb::GeneratedMessageLite<CoopResurrectUnitRequest> {
    private static readonly CoopResurrectUnitRequest defaultInstance;

    public const int CmdFieldNumber = 712;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, CoopResurrectUnitRequest> Cmd;
    private readonly int unitId_;
    private readonly int priceId_;
    private CoopResurrectUnitRequest() { }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public CoopResurrectUnitRequest(
        int _unitId,
        int _priceId) {
      unitId_ = _unitId;
      priceId_ = _priceId;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public CoopResurrectUnitRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out unitId_);
            break;
          }
          case 16: {
            input.ReadInt32(out priceId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static CoopResurrectUnitRequest() {
      defaultInstance = new CoopResurrectUnitRequest(0, 0);
      object.ReferenceEquals(global::Sh.ServerInteraction.CoopRequests.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopResurrectUnitRequest(input, extensionRegistry);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static CoopResurrectUnitRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override CoopResurrectUnitRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    
    public int UnitId {
      get { return unitId_; }
    }
    
    public int PriceId {
      get { return priceId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, unitId_);
      output.WriteInt32(2, priceId_);
    }
    
    public override int SerializedSize { 
	  get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size_ = 0;
      // unitId 128 needs two varint bytes, so with priceId 1 the total is (1 + 2) + (1 + 1) = 5
      // bytes.
      size_ += pb::CodedOutputStream.ComputeInt32Size(1, unitId_);
      size_ += pb::CodedOutputStream.ComputeInt32Size(2, priceId_);
      return size_;
    }

	public override int GetHashCode() {
      return 0;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object obj) {
      CoopResurrectUnitRequest other = obj as CoopResurrectUnitRequest;
      if (other == null) return false;
        if (unitId_ != other.unitId_) return false;
        if (priceId_ != other.priceId_) return false;
      return true;
    }
	
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	  public override void PrintTo(global::System.Text.StringBuilder writer) {
	    PrintField("unitId", true, unitId_, writer);
	    PrintField("priceId", true, priceId_, writer);
  	}
  }

  #endregion
  
}

#endregion Designer generated code
