/*
 * Request messages in the lite Protocol Buffers runtime, each an immutable class with only
 * read-only int fields. An instance is made in one of two ways: a value constructor used by the
 * sending side, or a constructor that reads a coded input stream tag by tag into the fields.
 * WriteTo and SerializedSize turn the same fields back into wire bytes. Every class declares a
 * CmdFieldNumber and a static Cmd, typed as an extension of BaseRequest that carries that message.
 * The static constructors touch LocationRequests.Descriptor, so that type is initialized before
 * any of these messages is used.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages

  /// <summary>
  /// Carries two required ints, Id and RoomId, as wire fields 1 and 2. The attribute makes the
  /// debugger step over this code.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AcceptRandomEventPropagationRequest : pb::GeneratedMessageLite<AcceptRandomEventPropagationRequest> {
    /// <summary>
    /// Both fields are zero, the same values a parse of an empty stream yields.
    /// </summary>
    private static readonly AcceptRandomEventPropagationRequest defaultInstance = new AcceptRandomEventPropagationRequest(0, 0);
    private AcceptRandomEventPropagationRequest() { }
    public AcceptRandomEventPropagationRequest(int _id, int _roomId) {
      id_ = _id;
      roomId_ = _roomId;
    }

    /// <summary>
    /// Field number under which Cmd attaches this message to a BaseRequest.
    /// </summary>
    public const int CmdFieldNumber = 252;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.AcceptRandomEventPropagationRequest> Cmd;
    /// <summary>
    /// Fields are readonly, and C# lets them be passed as out arguments only inside a constructor,
    /// which is why parsing happens here and the instance cannot change afterwards. A field missing
    /// from the stream stays 0. If a field appears twice, the later read overwrites the earlier
    /// one.
    /// </summary>
    public AcceptRandomEventPropagationRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
      uint tag;
      // ReadTag returns false at the end of the input, which ends the loop normally.
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // A tag of zero is never a valid field key, so the stream is rejected with an exception
          // instead of being skipped.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes the group this message was nested in. Parsing stops here and
            // leaves the rest of the stream to the caller.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Fields with other numbers, or ints sent with an unexpected wire type, go to the base
            // class's unknown-field handling, so they do not overwrite id_ or roomId_.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // A protobuf tag is (field number << 3) | wire type. For field 1 as a varint that is (1
          // << 3) | 0 = 8.
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          // Field 2 as a varint: (2 << 3) | 0 = 16.
          case 16: {
            input.ReadInt32(out roomId_);
            break;
          }
        }
      }
      // Called after the loop has used up the input, matching the check made on the end-group path
      // above.
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Reading the static Descriptor property runs LocationRequests' type initializer first. The
    /// comparison result is discarded, because only that side effect matters.
    /// </summary>
    static AcceptRandomEventPropagationRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AcceptRandomEventPropagationRequest(input, extensionRegistry);
    }
    public static AcceptRandomEventPropagationRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override AcceptRandomEventPropagationRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int id_;
    public int Id {
      get { return id_; }
    }

    private readonly int roomId_;
    public int RoomId {
      get { return roomId_; }
    }

    /// <summary>
    /// Both fields are written even when they are zero, so a zero id still costs two bytes on the
    /// wire.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteInt32(2, roomId_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Each ComputeInt32Size adds one tag byte plus the varint length of the value. With id 5 and
    /// roomId 300: 1+1 plus 1+2, which is 5 bytes. A negative int32 takes a 10-byte varint, so 11
    /// bytes for that field.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, roomId_);
      return size;
    }

    /// <summary>
    /// A constant hash agrees with Equals for any two equal instances, since every instance returns
    /// the same value.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Equality is by field values, and only against the same type. Any other type or null gives
    /// false.
    /// </summary>
    public override bool Equals(object obj) {
      AcceptRandomEventPropagationRequest other = obj as AcceptRandomEventPropagationRequest;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (roomId_ != other.roomId_) return false;
      return true;
    }
    /// <summary>
    /// Both fields are passed as present, so they print even when zero.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer)
    {
      PrintField("id", true, id_, writer);
      PrintField("roomId", true, roomId_, writer);

    }
  }

  /// <summary>
  /// Same two-field layout and wire format as AcceptRandomEventPropagationRequest, under its own
  /// extension number.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ResolveRandomEventRequest : pb::GeneratedMessageLite<ResolveRandomEventRequest> {
    private static readonly ResolveRandomEventRequest defaultInstance = new ResolveRandomEventRequest(0, 0);
    private ResolveRandomEventRequest() { }
    public ResolveRandomEventRequest(int _id, int _roomId) {
      id_ = _id;
      roomId_ = _roomId;
    }

    /// <summary>
    /// The extension number is 253, one above AcceptRandomEventPropagationRequest's 252.
    /// </summary>
    public const int CmdFieldNumber = 253;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ResolveRandomEventRequest> Cmd;
    /// <summary>
    /// Same parsing rules: tag 8 is field 1 (id), tag 16 is field 2 (roomId), tag 0 throws, and
    /// other tags are handed to unknown-field parsing.
    /// </summary>
    public ResolveRandomEventRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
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
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            input.ReadInt32(out roomId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    static ResolveRandomEventRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ResolveRandomEventRequest(input, extensionRegistry);
    }
    public static ResolveRandomEventRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override ResolveRandomEventRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int id_;
    public int Id {
      get { return id_; }
    }

    private readonly int roomId_;
    public int RoomId {
      get { return roomId_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteInt32(2, roomId_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// With id 0 and roomId 0 the result is 4 bytes, two per field.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, roomId_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      ResolveRandomEventRequest other = obj as ResolveRandomEventRequest;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (roomId_ != other.roomId_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer)
    {
      PrintField("id", true, id_, writer);
      PrintField("roomId", true, roomId_, writer);

    }
  }

  /// <summary>
  /// Holds a single required int, TypeId, as wire field 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DefenceTypeOperationRequest : pb::GeneratedMessageLite<DefenceTypeOperationRequest> {
    private static readonly DefenceTypeOperationRequest defaultInstance = new DefenceTypeOperationRequest(0);
    private DefenceTypeOperationRequest() { }
    public DefenceTypeOperationRequest(int _typeId) {
      typeId_ = _typeId;
    }

    public const int CmdFieldNumber = 254;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.DefenceTypeOperationRequest> Cmd;
    /// <summary>
    /// Only tag 8, (1 &lt;&lt; 3) | 0, fills typeId_. A stream without it leaves TypeId at 0.
    /// </summary>
    public DefenceTypeOperationRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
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
            input.ReadInt32(out typeId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    static DefenceTypeOperationRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DefenceTypeOperationRequest(input, extensionRegistry);
    }
    public static DefenceTypeOperationRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override DefenceTypeOperationRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int typeId_;
    public int TypeId {
      get { return typeId_; }
    }

    /// <summary>
    /// typeId_ is written even when it is 0, in which case the output is the two bytes for tag 8
    /// and a zero varint.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, typeId_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, typeId_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      DefenceTypeOperationRequest other = obj as DefenceTypeOperationRequest;
      if (other == null) return false;
      if (typeId_ != other.typeId_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer)
    {
      PrintField("typeId", true, typeId_, writer);

    }
  }

  /// <summary>
  /// Holds a single required int, SutypeId, as wire field 1, under extension number 255.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DefenceSubtypeOperationRequest : pb::GeneratedMessageLite<DefenceSubtypeOperationRequest> {
    private static readonly DefenceSubtypeOperationRequest defaultInstance = new DefenceSubtypeOperationRequest(0);
    private DefenceSubtypeOperationRequest() { }
    public DefenceSubtypeOperationRequest(int _sutypeId) {
      sutypeId_ = _sutypeId;
    }

    public const int CmdFieldNumber = 255;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.DefenceSubtypeOperationRequest> Cmd;
    /// <summary>
    /// Tag 8 fills sutypeId_. Tag 0 throws, an end-group tag returns early, and other tags are
    /// handed to unknown-field parsing.
    /// </summary>
    public DefenceSubtypeOperationRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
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
            input.ReadInt32(out sutypeId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    static DefenceSubtypeOperationRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DefenceSubtypeOperationRequest(input, extensionRegistry);
    }
    public static DefenceSubtypeOperationRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override DefenceSubtypeOperationRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int sutypeId_;
    public int SutypeId {
      get { return sutypeId_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, sutypeId_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Tag byte plus varint length. A sutypeId_ of 127 costs 2 bytes, and 128 costs 3.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, sutypeId_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      DefenceSubtypeOperationRequest other = obj as DefenceSubtypeOperationRequest;
      if (other == null) return false;
      if (sutypeId_ != other.sutypeId_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer)
    {
      PrintField("sutypeId", true, sutypeId_, writer);

    }
  }

  /// <summary>
  /// Two required ints plus an optional third, AdditionalPieceId. Whether the optional one is
  /// present is kept in a separate flag rather than in the value itself.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class StartCraftRequest : pb::GeneratedMessageLite<StartCraftRequest> {
    /// <summary>
    /// The third argument 0 is a non-null int?, so this default instance reports
    /// HasAdditionalPieceId as true with a value of 0.
    /// </summary>
    private static readonly StartCraftRequest defaultInstance = new StartCraftRequest(0, 0, 0);
    private StartCraftRequest() { }
    /// <summary>
    /// Leaving _additionalPieceId as null keeps hasAdditionalPieceId false and additionalPieceId_
    /// at 0. Any non-null value, including 0, marks the field present.
    /// </summary>
    public StartCraftRequest(int _workshopRoomId, int _craftElementId, int? _additionalPieceId = null) {
      workshopRoomId_ = _workshopRoomId;
      craftElementId_ = _craftElementId;
      if (_additionalPieceId != null) {
        additionalPieceId_ = _additionalPieceId.Value;
        hasAdditionalPieceId = true;
      }
    }

    public const int CmdFieldNumber = 256;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.StartCraftRequest> Cmd;
    public StartCraftRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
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
            input.ReadInt32(out workshopRoomId_);
            break;
          }
          case 16: {
            input.ReadInt32(out craftElementId_);
            break;
          }
          // Field 3 as a varint: (3 << 3) | 0 = 24.
          case 24: {
            // The flag takes the read's own boolean result, so the field counts as present only
            // when an int32 was actually read.
            hasAdditionalPieceId = input.ReadInt32(out additionalPieceId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    static StartCraftRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new StartCraftRequest(input, extensionRegistry);
    }
    public static StartCraftRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override StartCraftRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int workshopRoomId_;
    public int WorkshopRoomId {
      get { return workshopRoomId_; }
    }

    private readonly int craftElementId_;
    public int CraftElementId {
      get { return craftElementId_; }
    }

    /// <summary>
    /// Presence flag for additionalPieceId_. AdditionalPieceId returns 0 whenever this flag is
    /// false.
    /// </summary>
    private readonly bool hasAdditionalPieceId;
    private readonly int additionalPieceId_;
    public bool HasAdditionalPieceId {
      get { return hasAdditionalPieceId; }
    }
    public int AdditionalPieceId {
      get { return additionalPieceId_; }
    }

    /// <summary>
    /// Field 3 is emitted only when present, so an absent piece adds no bytes. Fields 1 and 2 are
    /// always written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, workshopRoomId_);
      output.WriteInt32(2, craftElementId_);
      if (hasAdditionalPieceId) {
        output.WriteInt32(3, additionalPieceId_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Must skip field 3 under the same condition WriteTo uses. Example: 10, 20, no piece gives 2+2
    /// = 4 bytes, and with piece 7 it gives 6 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, workshopRoomId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, craftElementId_);
      if (hasAdditionalPieceId) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, additionalPieceId_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      StartCraftRequest other = obj as StartCraftRequest;
      if (other == null) return false;
      if (workshopRoomId_ != other.workshopRoomId_) return false;
      if (craftElementId_ != other.craftElementId_) return false;
      // Two requests differ if only one has a piece. The piece values are compared only when both
      // have one, so two absent pieces are equal whatever additionalPieceId_ holds.
      if (hasAdditionalPieceId != other.hasAdditionalPieceId || (hasAdditionalPieceId && !additionalPieceId_.Equals(other.additionalPieceId_))) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer)
    {
      PrintField("workshopRoomId", true, workshopRoomId_, writer);
      PrintField("craftElementId", true, craftElementId_, writer);
      // The has flag is passed in the slot where the required fields pass true, so presence
      // decides how this field prints.
      PrintField("additionalPieceId", hasAdditionalPieceId, additionalPieceId_, writer);

    }
  }
  /// <summary>
  /// One required int, WorkshopRoomId, plus an optional ForceCost with its own presence flag.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CompleteCraftRequest : pb::GeneratedMessageLite<CompleteCraftRequest> {
    /// <summary>
    /// The literal 0 converts to a non-null int?, so this default instance has HasForceCost true
    /// with ForceCost 0.
    /// </summary>
    private static readonly CompleteCraftRequest defaultInstance = new CompleteCraftRequest(0, 0);
    private CompleteCraftRequest() { }
    /// <summary>
    /// _forceCost has no default value, so callers must pass null explicitly to leave ForceCost
    /// absent.
    /// </summary>
    public CompleteCraftRequest(int _workshopRoomId, int? _forceCost) {
      workshopRoomId_ = _workshopRoomId;
      if (_forceCost != null) {
        forceCost_ = _forceCost.Value;
        hasForceCost = true;
      }
    }

    public const int CmdFieldNumber = 257;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CompleteCraftRequest> Cmd;
    public CompleteCraftRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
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
            input.ReadInt32(out workshopRoomId_);
            break;
          }
          // Tag 16 is field 2 as a varint, (2 << 3) | 0. The presence flag is set from the result
          // of ReadInt32.
          case 16: {
            hasForceCost = input.ReadInt32(out forceCost_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    static CompleteCraftRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CompleteCraftRequest(input, extensionRegistry);
    }
    public static CompleteCraftRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override CompleteCraftRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int workshopRoomId_;
    public int WorkshopRoomId {
      get { return workshopRoomId_; }
    }

    private readonly bool hasForceCost;
    private readonly int forceCost_;
    public bool HasForceCost {
      get { return hasForceCost; }
    }
    public int ForceCost {
      get { return forceCost_; }
    }

    /// <summary>
    /// forceCost_ goes out as field 2 only when hasForceCost is set. A receiver then sees
    /// HasForceCost false and ForceCost 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, workshopRoomId_);
      if (hasForceCost) {
        output.WriteInt32(2, forceCost_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Example: room 3 with force cost 50 gives 2 + 2 = 4 bytes, and without a force cost it gives
    /// 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, workshopRoomId_);
      if (hasForceCost) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, forceCost_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      CompleteCraftRequest other = obj as CompleteCraftRequest;
      if (other == null) return false;
      if (workshopRoomId_ != other.workshopRoomId_) return false;
      // Presence must match first. The values are then compared only when both sides carry a force
      // cost.
      if (hasForceCost != other.hasForceCost || (hasForceCost && !forceCost_.Equals(other.forceCost_))) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer)
    {
      PrintField("workshopRoomId", true, workshopRoomId_, writer);
      // hasForceCost goes in the presence slot, as with StartCraftRequest's optional field.
      PrintField("forceCost", hasForceCost, forceCost_, writer);

    }
  }

  #endregion

}
