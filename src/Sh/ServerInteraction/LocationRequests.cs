/*
 * Defines seven immutable protocol buffer request messages, each typed to travel as an extension
 * of BaseRequest under its own command number. Each message is built either from values through
 * its public constructor or from a coded input stream through its parsing constructor, which the
 * runtime reaches via Create on the shared default instance; after that its fields are fixed.
 * WriteTo and SerializedSize both go through CalcSerializedSize, which checks the same fields in
 * the same order. Each static constructor builds an all-zero DefaultInstance and reads
 * LocationRequests.Descriptor so that outer type is initialized first. Five of the seven messages
 * hold only int32 fields that are always written, even when zero, while CollectResourcesRequest
 * adds nested Resources messages and optional integers tracked by presence flags.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages

  /// <summary>
  /// Immutable request with four int32 fields numbered 1 to 4, all always serialized, so an
  /// all-zero instance still takes eight bytes: one tag byte and one value byte per field.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BuyRoomRequest : pb::GeneratedMessageLite<BuyRoomRequest> {
    /// <summary>
    /// Built once by the static constructor with every field zero, and returned by both
    /// DefaultInstance and DefaultInstanceForType.
    /// </summary>
    private static readonly BuyRoomRequest defaultInstance;
    public const int CmdFieldNumber = 200;
    /// <summary>
    /// Its type parameters make it an extension of BaseRequest whose payload is this message;
    /// CmdFieldNumber is the number paired with it.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.BuyRoomRequest> Cmd;

    /// <summary>
    /// Readonly, yet the parsing constructor fills it through an out argument, which C# permits
    /// inside a constructor; once construction ends the message cannot change.
    /// </summary>
    private readonly int roomId_;
    private readonly int shopGoodId_;
    private readonly int x_;
    private readonly int y_;

    #region Lite runtime methods
    private BuyRoomRequest() {
    }

    /// <summary>
    /// Stores the values as given with no range checks, so a negative coordinate or identifier is
    /// kept and later encoded as a ten-byte varint.
    /// </summary>
    public BuyRoomRequest(int _roomId, int _shopGoodId, int _x, int _y) {
      roomId_ = _roomId;
      shopGoodId_ = _shopGoodId;
      x_ = _x;
      y_ = _y;
    }

    /// <summary>
    /// Reads tags until the stream reports none left. A tag is the field number shifted left by
    /// three, OR'd with the wire type, so 8, 16, 24 and 32 are fields 1 to 4 as varints. A field
    /// seen twice keeps the last value read. A known field number sent with another wire type, such
    /// as 9 for field 1 as fixed64, matches no case and goes to the default branch.
    /// </summary>
    public BuyRoomRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Field number zero is never valid in the protocol buffer encoding, so a zero tag aborts
          // parsing with an exception instead of being skipped.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag (wire type 4) ends this message at once, leaving any bytes after it
            // to the caller.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any other tag, including unknown field numbers, is handed with the registry to the
            // base class's ParseUnknownField, so newer senders adding fields do not stop the read.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out roomId_);
            break;
          }
          case 16: {
            input.ReadInt32(out shopGoodId_);
            break;
          }
          case 24: {
            input.ReadInt32(out x_);
            break;
          }
          case 32: {
            input.ReadInt32(out y_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    static BuyRoomRequest() {
      defaultInstance = new BuyRoomRequest(0, 0, 0, 0);
      // Reading LocationRequests.Descriptor forces that type's static initialization to run now;
      // the comparison's result is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }

    /// <summary>
    /// Lets the default instance act as a factory: the runtime calls Create on it to build a fresh,
    /// separate message from the stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BuyRoomRequest(input, extensionRegistry);
    }

    public static BuyRoomRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override BuyRoomRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int RoomId {
      get { return roomId_; }
    }

    public int ShopGoodId {
      get { return shopGoodId_; }
    }

    public int X {
      get { return x_; }
    }

    public int Y {
      get { return y_; }
    }

    /// <summary>
    /// Writes the fields in ascending number order, each prefixed by the same tag the parsing
    /// constructor switches on.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, roomId_);
      output.WriteInt32(2, shopGoodId_);
      output.WriteInt32(3, x_);
      output.WriteInt32(4, y_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Adds tag size plus varint size for each field. For RoomId 300, ShopGoodId 1, X 0 and Y -1
    /// the parts are 3, 2, 2 and 11, so 18 bytes, since a negative int32 always takes ten value
    /// bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, roomId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, shopGoodId_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, x_);
      size += pb::CodedOutputStream.ComputeInt32Size(4, y_);
      return size;
    }
    #endregion

    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Value equality over all four fields; null or an object of any other type makes the as-cast
    /// yield null, so the result is false.
    /// </summary>
    public override bool Equals(object obj) {
      BuyRoomRequest other = obj as BuyRoomRequest;
      if (other == null) return false;
      if (roomId_ != other.roomId_) return false;
      if (shopGoodId_ != other.shopGoodId_) return false;
      if (x_ != other.x_) return false;
      if (y_ != other.y_) return false;
      return true;
    }
    /// <summary>
    /// The true argument marks each field as present, so all four are always printed, zeros
    /// included.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("roomId", true, roomId_, writer);
      PrintField("shopGoodId", true, shopGoodId_, writer);
      PrintField("x", true, x_, writer);
      PrintField("y", true, y_, writer);
    }
  }

  /// <summary>
  /// Request with one int32 as field 1; its wire form is tag 8 then the varint, so RoomId 5 encodes
  /// as the two bytes 08 05.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ProcessRoomRequest : pb::GeneratedMessageLite<ProcessRoomRequest> {
    private static readonly ProcessRoomRequest defaultInstance;
    public const int CmdFieldNumber = 201;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ProcessRoomRequest> Cmd;

    private readonly int roomId_;

    #region Lite runtime methods
    private ProcessRoomRequest() {
    }

    public ProcessRoomRequest(int _roomId) {
      roomId_ = _roomId;
    }

    /// <summary>
    /// Same loop as the other messages, but only tag 8 is stored; every other non-zero,
    /// non-end-group tag goes to ParseUnknownField.
    /// </summary>
    public ProcessRoomRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out roomId_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    static ProcessRoomRequest() {
      defaultInstance = new ProcessRoomRequest(0);
      // Touches the outer descriptor so LocationRequests is initialized before this type's default
      // instance is used.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ProcessRoomRequest(input, extensionRegistry);
    }

    public static ProcessRoomRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProcessRoomRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int RoomId {
      get { return roomId_; }
    }

    /// <summary>
    /// Writes field 1 unconditionally, so a zero RoomId is still sent instead of being omitted.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, roomId_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// One tag byte plus the varint: 2 for values 0 to 127, 3 for 128 to 16383.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, roomId_);
      return size;
    }
    #endregion

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      ProcessRoomRequest other = obj as ProcessRoomRequest;
      if (other == null) return false;
      if (roomId_ != other.roomId_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("roomId", true, roomId_, writer);
    }
  }

  /// <summary>
  /// Pairs two int32 fields, the unit as field 1 and the room as field 2; both are always written.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MoveUnitToRoomRequest : pb::GeneratedMessageLite<MoveUnitToRoomRequest> {
    private static readonly MoveUnitToRoomRequest defaultInstance;
    public const int CmdFieldNumber = 202;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.MoveUnitToRoomRequest> Cmd;

    private readonly int unitId_;
    private readonly int roomId_;

    #region Lite runtime methods
    private MoveUnitToRoomRequest() {
    }

    public MoveUnitToRoomRequest(int _unitId, int _roomId) {
      unitId_ = _unitId;
      roomId_ = _roomId;
    }

    /// <summary>
    /// Tag 8 fills unitId_ and tag 16 fills roomId_; since each case assigns its own field, the
    /// order they arrive in does not matter.
    /// </summary>
    public MoveUnitToRoomRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out unitId_);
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

    static MoveUnitToRoomRequest() {
      defaultInstance = new MoveUnitToRoomRequest(0, 0);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new MoveUnitToRoomRequest(input, extensionRegistry);
    }

    public static MoveUnitToRoomRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override MoveUnitToRoomRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int UnitId {
      get { return unitId_; }
    }

    public int RoomId {
      get { return roomId_; }
    }

    /// <summary>
    /// Unit goes before room, matching their field numbers.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, unitId_);
      output.WriteInt32(2, roomId_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// For UnitId 7 and RoomId 200 this gives 2 + 3 = 5 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, unitId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, roomId_);
      return size;
    }
    #endregion

    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Equal only when both the unit and room identifiers match.
    /// </summary>
    public override bool Equals(object obj) {
      MoveUnitToRoomRequest other = obj as MoveUnitToRoomRequest;
      if (other == null) return false;
      if (unitId_ != other.unitId_) return false;
      if (roomId_ != other.roomId_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("unitId", true, unitId_, writer);
      PrintField("roomId", true, roomId_, writer);
    }
  }

  /// <summary>
  /// Holds one int32 unit identifier as field 1; its encoded bytes have the same shape as
  /// ProcessRoomRequest's, so a reader must already know which type to parse them as.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MoveUnitToBaseRequest : pb::GeneratedMessageLite<MoveUnitToBaseRequest> {
    private static readonly MoveUnitToBaseRequest defaultInstance;
    public const int CmdFieldNumber = 203;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.MoveUnitToBaseRequest> Cmd;

    private readonly int unitId_;

    #region Lite runtime methods
    private MoveUnitToBaseRequest() {
    }

    public MoveUnitToBaseRequest(int _unitId) {
      unitId_ = _unitId;
    }

    /// <summary>
    /// Only tag 8 is stored; an end-group tag stops the read and other tags go to
    /// ParseUnknownField.
    /// </summary>
    public MoveUnitToBaseRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out unitId_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    static MoveUnitToBaseRequest() {
      defaultInstance = new MoveUnitToBaseRequest(0);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new MoveUnitToBaseRequest(input, extensionRegistry);
    }

    public static MoveUnitToBaseRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override MoveUnitToBaseRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int UnitId {
      get { return unitId_; }
    }

    /// <summary>
    /// Always writes field 1, even for a zero identifier.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, unitId_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Two bytes for identifiers 0 to 127; negative values take 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, unitId_);
      return size;
    }
    #endregion

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      MoveUnitToBaseRequest other = obj as MoveUnitToBaseRequest;
      if (other == null) return false;
      if (unitId_ != other.unitId_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("unitId", true, unitId_, writer);
    }
  }

  /// <summary>
  /// Request with an int32 identifier as field 1 and a string name as field 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SetUnitNameRequest : pb::GeneratedMessageLite<SetUnitNameRequest> {
    private static readonly SetUnitNameRequest defaultInstance;
    public const int CmdFieldNumber = 204;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SetUnitNameRequest> Cmd;

    private readonly int unitId_;
    /// <summary>
    /// Null in the default instance; otherwise holds whatever the constructor or the stream
    /// supplies.
    /// </summary>
    private readonly string unitName_;

    #region Lite runtime methods
    private SetUnitNameRequest() {
    }

    public SetUnitNameRequest(int _unitId, string _unitName) {
      unitId_ = _unitId;
      unitName_ = _unitName;
    }

    public SetUnitNameRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out unitId_);
            break;
          }
          // Tag 18 is field 2 with wire type 2, a length-delimited value that is read as a string.
          case 18: {
            input.ReadString(out unitName_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    static SetUnitNameRequest() {
      // The name is null here while the identifier is 0.
      defaultInstance = new SetUnitNameRequest(0, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SetUnitNameRequest(input, extensionRegistry);
    }

    public static SetUnitNameRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override SetUnitNameRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int UnitId {
      get { return unitId_; }
    }

    public string UnitName {
      get { return unitName_; }
    }

    /// <summary>
    /// Both fields are written without presence checks.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, unitId_);
      output.WriteString(2, unitName_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, unitId_);
      // ComputeStringSize counts the tag, the length prefix and the UTF-8 bytes; for "abc" that is
      // 1 + 1 + 3 = 5, and with UnitId 1 the total is 7.
      size += pb::CodedOutputStream.ComputeStringSize(2, unitName_);
      return size;
    }
    #endregion

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      SetUnitNameRequest other = obj as SetUnitNameRequest;
      if (other == null) return false;
      if (unitId_ != other.unitId_) return false;
      // C#'s string != compares contents, not references, and two null names count as equal.
      if (unitName_ != other.unitName_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("unitId", true, unitId_, writer);
      // Marked present whatever the name holds, so the name field is always printed.
      PrintField("unitName", true, unitName_, writer);
    }
  }

  /// <summary>
  /// Mixes one always-present int32, four optional nested Resources messages and three optional
  /// int32 values; a message's presence is tracked by null and an integer's by its own bool flag.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CollectResourcesRequest : pb::GeneratedMessageLite<CollectResourcesRequest> {
    private static readonly CollectResourcesRequest defaultInstance;
    public const int CmdFieldNumber = 205;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CollectResourcesRequest> Cmd;

    private readonly int roomId_;
    private readonly global::Sh.Settings.Resources resources_;
    /// <summary>
    /// True only when a value was supplied, through a non-null constructor argument or tag 24 in
    /// the stream; when it is false the matching integer stays 0.
    /// </summary>
    private readonly bool hasCurrentHappiness;
    private readonly int currentHappiness_;
    private readonly global::Sh.Settings.Resources happinessBonus_;
    private readonly bool hasBaseProduction;
    private readonly int baseProduction_;
    private readonly bool hasAdditionProduction;
    private readonly int additionProduction_;
    private readonly global::Sh.Settings.Resources stored_;
    private readonly global::Sh.Settings.Resources rest_;

    #region Lite runtime methods
    private CollectResourcesRequest() {
    }

    /// <summary>
    /// Each nullable int becomes a value plus a presence flag: null leaves the flag false and the
    /// value 0, while a supplied 0 sets the flag. Message arguments are stored as given, with null
    /// meaning absent.
    /// </summary>
    public CollectResourcesRequest(int _roomId, global::Sh.Settings.Resources _resources, int? _currentHappiness, global::Sh.Settings.Resources _happinessBonus, int? _baseProduction, int? _additionProduction, global::Sh.Settings.Resources _stored, global::Sh.Settings.Resources _rest) {
      roomId_ = _roomId;
      resources_ = _resources;
      if (_currentHappiness.HasValue) {
        currentHappiness_ = _currentHappiness.Value;
        hasCurrentHappiness = true;
      }
      happinessBonus_ = _happinessBonus;
      if (_baseProduction.HasValue) {
        baseProduction_ = _baseProduction.Value;
        hasBaseProduction = true;
      }
      if (_additionProduction.HasValue) {
        additionProduction_ = _additionProduction.Value;
        hasAdditionProduction = true;
      }
      stored_ = _stored;
      rest_ = _rest;
    }

    /// <summary>
    /// Varint tags 8, 24, 40 and 48 are fields 1, 3, 5 and 6; length-delimited tags 18, 34, 58 and
    /// 66 are fields 2, 4, 7 and 8, each holding a Resources message.
    /// </summary>
    public CollectResourcesRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out roomId_);
            break;
          }
          case 18: {
            // Parses the nested message against Resources.DefaultInstance; a second occurrence of
            // tag 18 replaces the first rather than merging with it.
            resources_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
          case 24: {
            // The presence flag takes the boolean that ReadInt32 returns along with the value.
            hasCurrentHappiness = input.ReadInt32(out currentHappiness_);
            break;
          }
          case 34: {
            happinessBonus_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
          case 40: {
            // Same pattern as field 3: the flag records whether field 5 was read.
            hasBaseProduction = input.ReadInt32(out baseProduction_);
            break;
          }
          case 48: {
            hasAdditionProduction = input.ReadInt32(out additionProduction_);
            break;
          }
          case 58: {
            stored_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
          case 66: {
            rest_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    static CollectResourcesRequest() {
      defaultInstance = new CollectResourcesRequest(0, null, 0, null, 0, 0, null, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CollectResourcesRequest(input, extensionRegistry);
    }

    public static CollectResourcesRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override CollectResourcesRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int RoomId {
      get { return roomId_; }
    }

    public global::Sh.Settings.Resources Resources {
      get { return resources_; }
    }

    public bool HasCurrentHappiness {
      get { return hasCurrentHappiness; }
    }

    public int CurrentHappiness {
      get { return currentHappiness_; }
    }

    /// <summary>
    /// Presence of a message field is derived from null, with no separate flag to keep in step.
    /// </summary>
    public bool HasHappinessBonus {
      get { return happinessBonus_ != null; }
    }

    public global::Sh.Settings.Resources HappinessBonus {
      get { return happinessBonus_; }
    }

    public bool HasBaseProduction {
      get { return hasBaseProduction; }
    }

    public int BaseProduction {
      get { return baseProduction_; }
    }

    public bool HasAdditionProduction {
      get { return hasAdditionProduction; }
    }

    public int AdditionProduction {
      get { return additionProduction_; }
    }

    /// <summary>
    /// True whenever Stored is non-null, whether it came from the constructor or the stream.
    /// </summary>
    public bool HasStored {
      get { return stored_ != null; }
    }

    public global::Sh.Settings.Resources Stored {
      get { return stored_; }
    }

    public bool HasRest {
      get { return rest_ != null; }
    }

    public global::Sh.Settings.Resources Rest {
      get { return rest_; }
    }

    /// <summary>
    /// roomId_ is always written; each other field is written only when present, in field number
    /// order. Field 2 has no Has property but is skipped the same way when null.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, roomId_);
      if (resources_ != null) {
        output.WriteMessage(2, resources_);
      }
      if (hasCurrentHappiness) {
        output.WriteInt32(3, currentHappiness_);
      }
      if (happinessBonus_ != null) {
        output.WriteMessage(4, happinessBonus_);
      }
      if (hasBaseProduction) {
        output.WriteInt32(5, baseProduction_);
      }
      if (hasAdditionProduction) {
        output.WriteInt32(6, additionProduction_);
      }
      if (stored_ != null) {
        output.WriteMessage(7, stored_);
      }
      if (rest_ != null) {
        output.WriteMessage(8, rest_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Checks the same conditions as WriteTo, so the computed size equals the bytes written. RoomId
    /// 1 with only CurrentHappiness 10 set gives 2 + 2 = 4 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, roomId_);
      if (resources_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, resources_);
      }
      if (hasCurrentHappiness) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, currentHappiness_);
      }
      if (happinessBonus_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, happinessBonus_);
      }
      if (hasBaseProduction) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, baseProduction_);
      }
      if (hasAdditionProduction) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, additionProduction_);
      }
      if (stored_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, stored_);
      }
      if (rest_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, rest_);
      }
      return size;
    }
    #endregion

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      CollectResourcesRequest other = obj as CollectResourcesRequest;
      if (other == null) return false;
      if (roomId_ != other.roomId_) return false;
      // A null field matches only a null field on the other side; when this side is non-null,
      // Resources.Equals decides.
      if ((resources_ == null && other.resources_ != null) || (resources_ != null && !resources_.Equals(other.resources_))) return false;
      // The presence flags must match, and values are compared only when both are set, so two
      // messages lacking a value are equal whatever integer each stores.
      if (hasCurrentHappiness != other.hasCurrentHappiness || (hasCurrentHappiness && !currentHappiness_.Equals(other.currentHappiness_))) return false;
      if ((happinessBonus_ == null && other.happinessBonus_ != null) || (happinessBonus_ != null && !happinessBonus_.Equals(other.happinessBonus_))) return false;
      if (hasBaseProduction != other.hasBaseProduction || (hasBaseProduction && !baseProduction_.Equals(other.baseProduction_))) return false;
      if (hasAdditionProduction != other.hasAdditionProduction || (hasAdditionProduction && !additionProduction_.Equals(other.additionProduction_))) return false;
      if ((stored_ == null && other.stored_ != null) || (stored_ != null && !stored_.Equals(other.stored_))) return false;
      if ((rest_ == null && other.rest_ != null) || (rest_ != null && !rest_.Equals(other.rest_))) return false;
      return true;
    }
    /// <summary>
    /// The second argument is each field's presence test; resources passes true, so it is printed
    /// even when null.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("roomId", true, roomId_, writer);
      PrintField("resources", true, resources_, writer);
      PrintField("currentHappiness", hasCurrentHappiness, currentHappiness_, writer);
      PrintField("happinessBonus", happinessBonus_ != null, happinessBonus_, writer);
      PrintField("baseProduction", hasBaseProduction, baseProduction_, writer);
      PrintField("additionProduction", hasAdditionProduction, additionProduction_, writer);
      PrintField("stored", stored_ != null, stored_, writer);
      PrintField("rest", rest_ != null, rest_, writer);
    }
  }

  /// <summary>
  /// Request with one int32, the mother identifier, as field 1, always written.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PregnancyStatusRequest : pb::GeneratedMessageLite<PregnancyStatusRequest> {
    private static readonly PregnancyStatusRequest defaultInstance;
    public const int CmdFieldNumber = 206;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.PregnancyStatusRequest> Cmd;

    private readonly int motherId_;

    #region Lite runtime methods
    private PregnancyStatusRequest() {
    }

    public PregnancyStatusRequest(int _motherId) {
      motherId_ = _motherId;
    }

    /// <summary>
    /// Stores only tag 8; a zero tag throws, an end-group tag stops the read, and other tags go to
    /// ParseUnknownField.
    /// </summary>
    public PregnancyStatusRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out motherId_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    static PregnancyStatusRequest() {
      // The default instance carries mother identifier 0.
      defaultInstance = new PregnancyStatusRequest(0);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PregnancyStatusRequest(input, extensionRegistry);
    }

    public static PregnancyStatusRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override PregnancyStatusRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int MotherId {
      get { return motherId_; }
    }

    /// <summary>
    /// Field 1 is written even when the identifier is 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, motherId_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Two bytes for identifiers 0 to 127, three for 128 to 16383.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, motherId_);
      return size;
    }
    #endregion

    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Equal only when the other object is also this type and the mother identifiers match.
    /// </summary>
    public override bool Equals(object obj) {
      PregnancyStatusRequest other = obj as PregnancyStatusRequest;
      if (other == null) return false;
      if (motherId_ != other.motherId_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("motherId", true, motherId_, writer);
    }
  }

  #endregion


}

#endregion Designer generated code
