/*
 * Immutable request messages for the protobuf lite runtime, each carried inside a BaseRequest as
 * an extension under its own command number, 315 to 319. Each class is built either from plain
 * values through its public constructor or by reading tags off a coded input stream, and it writes
 * the same fields back in field-number order. A static constructor makes a zero or null default
 * instance and reads the LocationRequests descriptor so that class is initialized first. Size,
 * equality and printing all read the same readonly fields, so a message never changes after
 * construction. ClientStatisticsRequest can also carry extensions of its own.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class WishFailRequest : pb::GeneratedMessageLite<WishFailRequest> {
    /// <summary>
    /// Shared instance with both fields zero. It is created in the static constructor and returned
    /// by DefaultInstance and DefaultInstanceForType.
    /// </summary>
    private static readonly WishFailRequest defaultInstance;
    
    #region Extensions
    /// <summary>
    /// Extension field number of this request inside a BaseRequest. The five requests use 315 to
    /// 319, and two requests sharing a number could not be told apart on the wire.
    /// </summary>
    public const int CmdFieldNumber = 315;
    /// <summary>
    /// Extension handle pairing BaseRequest as the container with WishFailRequest as the value
    /// type.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.WishFailRequest> Cmd;
    #endregion
    
    #region Fields
    /// <summary>
    /// This field is readonly, yet the stream constructor fills it through an out argument. C#
    /// allows that only inside a constructor, so parsing cannot move into an ordinary method while
    /// the field stays readonly.
    /// </summary>
    private readonly int unitId_;
    #region Properties
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.9006"), global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UnitId {
      get { return unitId_; }
    }
    #endregion
    private readonly int startTime_;
    #region Properties
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.9006"), global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int StartTime {
      get { return startTime_; }
    }
    #endregion
    #endregion
    
    private WishFailRequest() { }
    
    /// <summary>
    /// Builds a message from values for sending. Nothing checks ranges: a negative id is accepted,
    /// and each negative int32 then costs ten varint bytes on the wire.
    /// </summary>
    public WishFailRequest(int _unitId, int _startTime) {
      unitId_ = _unitId;
      startTime_ = _startTime;
    }
    /// <summary>
    /// Parses one message from a stream. A field absent from the input stays 0. A field that
    /// appears twice keeps the last value read, because its case simply overwrites.
    /// </summary>
    public WishFailRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Tag 0 is never valid in protobuf, since field numbers start at 1.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was nested as a group, so parsing stops here and
            // leaves the rest of the stream to the caller.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags this class does not list are handed on instead of rejected, so input that has
            // extra fields can still be read.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is (1 << 3) | 0, field 1 with varint wire type. Likewise, 16 is field 2.
          case 8: {
            input.ReadInt32(out unitId_);
            break;
          }
          case 16: {
            input.ReadInt32(out startTime_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Runs once, before the class is first used.
    /// </summary>
    static WishFailRequest() {
      defaultInstance = new WishFailRequest(0, 0);
      // The comparison result is discarded. Reading LocationRequests.Descriptor forces that
      // class's static initialization to run before any instance here is handed out.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    /// <summary>
    /// Factory override that lets the runtime, holding only an instance such as DefaultInstance,
    /// parse further messages of this type.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input,
                                        pb::ExtensionRegistry extensionRegistry) {
      return new WishFailRequest(input, extensionRegistry);
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.9006"), global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static WishFailRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override WishFailRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.9006"), global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Both fields are written even when zero, so the bytes sent always match what
      // CalcSerializedSize counts.
      output.WriteInt32(1, unitId_);
      output.WriteInt32(2, startTime_);
    }
    
    #region Lite runtime methods
    /// <summary>
    /// Recomputed on every read rather than cached. The fields are readonly, so the result never
    /// changes for one instance.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Sums one tag byte plus the varint length for each field. For unitId 5 and startTime 1000
    /// that is (1 + 1) + (1 + 2) = 5 bytes, and a negative value adds 1 + 10.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, unitId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, startTime_);
      return size;
    }

    /// <summary>
    /// Every instance returns 0, so equal messages always hash equal, as Equals requires.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Value equality over both fields. Any unknown fields seen while parsing play no part. Null or
    /// another message type fails the as-cast and yields false.
    /// </summary>
    public override bool Equals(object obj) {
      WishFailRequest other = obj as WishFailRequest;
      if (other == null) return false;
      
      if (unitId_ != other.unitId_) return false;
      if (startTime_ != other.startTime_) return false;
      return true;
    }

    /// <summary>
    /// Prints each field under its proto name, in field-number order.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("unitId", true, unitId_, writer);
      PrintField("startTime", true, startTime_, writer);
    }
    #endregion
  }
  
  #endregion
  
  #region Messages
  /// <summary>
  /// Request carrying room, pedestal and trophy ids as int32 varint fields 1, 2 and 3, under
  /// command 316.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PutTrophyOnPedestalRequest : pb::GeneratedMessageLite<PutTrophyOnPedestalRequest> {
    private static readonly PutTrophyOnPedestalRequest defaultInstance;
    
    #region Extensions
    public const int CmdFieldNumber = 316;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.PutTrophyOnPedestalRequest> Cmd;
    #endregion
    
    #region Fields
    private readonly int roomId_;
    #region Properties
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.9006"), global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RoomId {
      get { return roomId_; }
    }
    #endregion
    private readonly int pedestalId_;
    #region Properties
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.9006"), global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PedestalId {
      get { return pedestalId_; }
    }
    #endregion
    private readonly int trophyId_;
    #region Properties
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.9006"), global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TrophyId {
      get { return trophyId_; }
    }
    #endregion
    #endregion
    
    private PutTrophyOnPedestalRequest() { }
    
    /// <summary>
    /// Argument order is room, pedestal, trophy, matching field numbers 1 to 3. All three are int,
    /// so swapped arguments still compile and silently send the wrong ids.
    /// </summary>
    public PutTrophyOnPedestalRequest(int _roomId, int _pedestalId, int _trophyId) {
      roomId_ = _roomId;
      pedestalId_ = _pedestalId;
      trophyId_ = _trophyId;
    }
    /// <summary>
    /// Same parsing rules as the other requests: missing ids stay 0, repeated ones keep the last
    /// value, and unlisted tags go to ParseUnknownField.
    /// </summary>
    public PutTrophyOnPedestalRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out roomId_);
            break;
          }
          case 16: {
            input.ReadInt32(out pedestalId_);
            break;
          }
          // Tag 24 is (3 << 3) | 0, field 3 as a varint.
          case 24: {
            input.ReadInt32(out trophyId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// The default instance has all three ids zero. The descriptor read makes LocationRequests
    /// initialize first.
    /// </summary>
    static PutTrophyOnPedestalRequest() {
      defaultInstance = new PutTrophyOnPedestalRequest(0, 0, 0);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input,
                                        pb::ExtensionRegistry extensionRegistry) {
      return new PutTrophyOnPedestalRequest(input, extensionRegistry);
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.9006"), global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static PutTrophyOnPedestalRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PutTrophyOnPedestalRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.9006"), global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, roomId_);
      output.WriteInt32(2, pedestalId_);
      // The trophy is written last, matching its field number 3.
      output.WriteInt32(3, trophyId_);
    }
    
    #region Lite runtime methods
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Example: room 2, pedestal 7, trophy 130 gives 2 + 2 + 3 = 7 bytes, since 130 is above 127
    /// and needs two varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, roomId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, pedestalId_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, trophyId_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Compares all three ids in field order and stops at the first mismatch.
    /// </summary>
    public override bool Equals(object obj) {
      PutTrophyOnPedestalRequest other = obj as PutTrophyOnPedestalRequest;
      if (other == null) return false;
      
      if (roomId_ != other.roomId_) return false;
      if (pedestalId_ != other.pedestalId_) return false;
      if (trophyId_ != other.trophyId_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("roomId", true, roomId_, writer);
      PrintField("pedestalId", true, pedestalId_, writer);
      PrintField("trophyId", true, trophyId_, writer);
    }
    #endregion
  }
  
  #endregion
  
  #region Messages
  /// <summary>
  /// Same layout as PutTrophyOnPedestalRequest without the trophy: fields 1 and 2 under command
  /// 317.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TrophyRoomPedestalRequest : pb::GeneratedMessageLite<TrophyRoomPedestalRequest> {
    private static readonly TrophyRoomPedestalRequest defaultInstance;
    
    #region Extensions
    public const int CmdFieldNumber = 317;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.TrophyRoomPedestalRequest> Cmd;
    #endregion
    
    #region Fields
    private readonly int roomId_;
    #region Properties
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.9006"), global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RoomId {
      get { return roomId_; }
    }
    #endregion
    private readonly int pedestalId_;
    #region Properties
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.9006"), global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PedestalId {
      get { return pedestalId_; }
    }
    #endregion
    #endregion
    
    private TrophyRoomPedestalRequest() { }
    
    public TrophyRoomPedestalRequest(int _roomId, int _pedestalId) {
      roomId_ = _roomId;
      pedestalId_ = _pedestalId;
    }
    /// <summary>
    /// A trophyId tag (24) arriving here is not a listed case. It goes to ParseUnknownField instead
    /// of failing the parse.
    /// </summary>
    public TrophyRoomPedestalRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out roomId_);
            break;
          }
          case 16: {
            input.ReadInt32(out pedestalId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// The default instance has both ids zero.
    /// </summary>
    static TrophyRoomPedestalRequest() {
      defaultInstance = new TrophyRoomPedestalRequest(0, 0);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input,
                                        pb::ExtensionRegistry extensionRegistry) {
      return new TrophyRoomPedestalRequest(input, extensionRegistry);
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.9006"), global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static TrophyRoomPedestalRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TrophyRoomPedestalRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.9006"), global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, roomId_);
      output.WriteInt32(2, pedestalId_);
    }
    
    #region Lite runtime methods
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Zero still costs bytes: room 0 and pedestal 0 give (1 + 1) + (1 + 1) = 4, because every
    /// field is written without a presence check.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, roomId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, pedestalId_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Equal exactly when both ids match.
    /// </summary>
    public override bool Equals(object obj) {
      TrophyRoomPedestalRequest other = obj as TrophyRoomPedestalRequest;
      if (other == null) return false;
      
      if (roomId_ != other.roomId_) return false;
      if (pedestalId_ != other.pedestalId_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("roomId", true, roomId_, writer);
      PrintField("pedestalId", true, pedestalId_, writer);
    }
    #endregion
  }
  
  #endregion
  
  #region Messages
  /// <summary>
  /// Request holding one string as field 1, sent length-delimited under command 318. It has no
  /// private parameterless constructor, unlike the other four.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SetClanMessageOfTheDayRequest : pb::GeneratedMessageLite<SetClanMessageOfTheDayRequest> {
    private static readonly SetClanMessageOfTheDayRequest defaultInstance;
    
    #region Extensions
    public const int CmdFieldNumber = 318;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SetClanMessageOfTheDayRequest> Cmd;
    #endregion
    
    #region Fields
    /// <summary>
    /// Null in DefaultInstance. A parsed message with no field 1 also keeps null, since only the
    /// tag-10 case assigns it.
    /// </summary>
    private readonly string message_;
    #region Properties
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.9006"), global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Message {
      get { return message_; }
    }
    #endregion
    #endregion
    
    /// <summary>
    /// Takes the string as given, with no length check or null check.
    /// </summary>
    public SetClanMessageOfTheDayRequest(string _message) {
      message_ = _message;
    }
    public SetClanMessageOfTheDayRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 10 is (1 << 3) | 2, field 1 with length-delimited wire type.
          case 10: {
            input.ReadString(out message_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    static SetClanMessageOfTheDayRequest() {
      defaultInstance = new SetClanMessageOfTheDayRequest(null);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input,
                                        pb::ExtensionRegistry extensionRegistry) {
      return new SetClanMessageOfTheDayRequest(input, extensionRegistry);
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.9006"), global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static SetClanMessageOfTheDayRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SetClanMessageOfTheDayRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.9006"), global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The single field is written under number 1, matching tag 10 on the read side.
      output.WriteString(1, message_);
    }
    
    #region Lite runtime methods
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Tag byte, varint length, then the UTF-8 bytes. "hello" takes 1 + 1 + 5 = 7, and a 200-byte
    /// text needs a two-byte length, so 1 + 2 + 200 = 203.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, message_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      SetClanMessageOfTheDayRequest other = obj as SetClanMessageOfTheDayRequest;
      if (other == null) return false;
      
      // With both operands typed string, != compares contents rather than references, and two
      // nulls count as equal.
      if (message_ != other.message_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("message", true, message_, writer);
    }
    #endregion
  }
  
  #endregion
  
  #region Messages
  /// <summary>
  /// This class derives from ExtendableMessageLite instead of GeneratedMessageLite. Beyond its enum
  /// field it can hold extensions, which take part in writing, size, equality and printing.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClientStatisticsRequest : pb::ExtendableMessageLite<ClientStatisticsRequest> {
    private static readonly ClientStatisticsRequest defaultInstance;
    
    #region Extensions
    public const int CmdFieldNumber = 319;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ClientStatisticsRequest> Cmd;
    #endregion
    
    #region Fields
    /// <summary>
    /// Field initializers run before every constructor body, so a parsed message without field 1
    /// keeps RATE_GAME_CLICKED.
    /// </summary>
    private readonly global::Sh.Settings.ClientStatisticsType type_ = global::Sh.Settings.ClientStatisticsType.RATE_GAME_CLICKED;
    #region Properties
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.9006"), global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Sh.Settings.ClientStatisticsType Type {
      get { return type_; }
    }
    #endregion
    #endregion
    
    private ClientStatisticsRequest() { }
    
    public ClientStatisticsRequest(global::Sh.Settings.ClientStatisticsType _type) {
      type_ = _type;
    }
    public ClientStatisticsRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8 is field 1 as a varint; the enum travels as its number.
          case 8: {
            input.ReadEnum(ref type_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// RATE_GAME_CLICKED is the default type, matching the field initializer above.
    /// </summary>
    static ClientStatisticsRequest() {
      defaultInstance = new ClientStatisticsRequest(global::Sh.Settings.ClientStatisticsType.RATE_GAME_CLICKED);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input,
                                        pb::ExtensionRegistry extensionRegistry) {
      return new ClientStatisticsRequest(input, extensionRegistry);
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.9006"), global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static ClientStatisticsRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ClientStatisticsRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.9006"), global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The writer is created before field 1 is written, and it emits the extensions afterwards,
      // so the message field precedes its extensions on the wire.
      pb::ExtendableMessageLite<global::Sh.ServerInteraction.ClientStatisticsRequest>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      // The enum is written as its int value.
      output.WriteEnum(1, (int) type_, type_);
      // 536870912 is 2^29, one above the largest legal field number (2^29 - 1), so the bound
      // covers every extension number.
      extensionWriter.WriteUntil(536870912, output);
    }
    
    #region Lite runtime methods
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      // Reads the Type property, while WriteTo uses type_; both give the same value.
      // ExtensionsSerializedSize adds the bytes for the extensions that WriteUntil writes.
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      size += ExtensionsSerializedSize;
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Checks the enum first and returns early on a mismatch. Only then is the remaining comparison
    /// left to the base class.
    /// </summary>
    public override bool Equals(object obj) {
      ClientStatisticsRequest other = obj as ClientStatisticsRequest;
      if (other == null) return false;
      
      if (type_ != other.type_) return false;
      if (!base.Equals(other)) return false;
      return true;
    }

    /// <summary>
    /// Prints the type field first, then whatever the base class prints.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      base.PrintTo(writer);
    }
    #endregion
  }
  
  #endregion
  
}
