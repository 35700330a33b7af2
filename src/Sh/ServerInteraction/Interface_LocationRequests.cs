/*
 * Defines seven immutable protocol-buffer lite request messages, each tied to BaseRequest as an
 * extension under its own command number from 263 to 269. Each type is built either from
 * constructor arguments or by reading tagged fields from a coded input stream, and it serializes
 * back by writing the same field numbers in order. Five of them carry a room id plus int indexes
 * or ids. DebugCheckLocationStateRequest carries a list of room entries and a resources message,
 * and VisitPlayerRequest carries a player id and optional location changes. Each static
 * constructor touches LocationRequests.Descriptor so that class is initialized before the message
 * is used.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages

  /// <summary>
  /// Immutable request with four int fields. WriteTo emits all four even when they are zero, so
  /// parsing its output rebuilds an instance that Equals the original.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ForceSpellProductionRequest : pb::GeneratedMessageLite<ForceSpellProductionRequest> {
    /// <summary>
    /// Returned by DefaultInstance and DefaultInstanceForType; every field is 0.
    /// </summary>
    private static readonly ForceSpellProductionRequest defaultInstance = new ForceSpellProductionRequest(0, 0, 0, 0);

    /// <summary>
    /// Leaves every field at 0 and cannot be called from outside the class.
    /// </summary>
    private ForceSpellProductionRequest() {}

    /// <summary>
    /// Extension field number of this message inside BaseRequest. Each request type in this file
    /// uses a distinct number, and this one uses 263.
    /// </summary>
    public const int CmdFieldNumber = 263;
    /// <summary>
    /// Extension handle pairing BaseRequest with this message type; nothing in this class assigns
    /// it.
    /// </summary>
    public static pb::GeneratedExtensionLite<BaseRequest, ForceSpellProductionRequest> Cmd;

    /// <summary>
    /// Reading LocationRequests.Descriptor forces that class's static initialization before this
    /// type's members are used; the comparison result itself is discarded.
    /// </summary>
    static ForceSpellProductionRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null)
      ;
    }
    
    /// <summary>
    /// Stores the four values as given with no range checks, so negative indexes or prices pass
    /// through unchanged.
    /// </summary>
    public ForceSpellProductionRequest(int _roomId, int _index, int _price, int _leftTime) {
      roomId_ = _roomId;
      index_ = _index;
      price_ = _price;
      leftTime_ = _leftTime;
    }
    
    /// <summary>
    /// Reads tags until the stream reports no more. Each tag is the field number shifted left three
    /// bits, ORed with the wire type, so varint fields 1 to 4 arrive as 8, 16, 24 and 32.
    /// </summary>
    public ForceSpellProductionRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Tag 0 is never a valid field key, so the stream is rejected outright.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // An end-group tag ends parsing early for a message read as a group. Any other
          // unrecognized tag, such as a field this type does not know, goes to ParseUnknownField
          // instead of failing.
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // When a field number repeats, the later value overwrites the earlier one. Fields absent
          // from the stream stay 0.
          case 8: {
            input.ReadInt32(out roomId_);
            break;
          }
          case 16: {
            input.ReadInt32(out index_);
            break;
          }
          case 24: {
            input.ReadInt32(out price_);
            break;
          }
          case 32: {
            input.ReadInt32(out leftTime_);
            break;
          }
        }
      }
      // Runs the library's last-tag check once the loop ends normally.
      input.CheckLastTagZero();
    }

    // pb::IMessageLite
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.ForceSpellProductionRequest(input, extensionRegistry);
    }

    public static ForceSpellProductionRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override ForceSpellProductionRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int roomId_;
    public int RoomId {
      get { return roomId_; }
    }

    private readonly int index_;
    public int Index {
      get { return index_; }
    }

    private readonly int price_;
    public int Price {
      get { return price_; }
    }

    private readonly int leftTime_;
    public int LeftTime {
      get { return leftTime_; }
    }

    #region Lite runtime methods
    /// <summary>
    /// Emits all four fields in field-number order, zeros included, so the encoded form is never
    /// empty.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, roomId_);
      output.WriteInt32(2, index_);
      output.WriteInt32(3, price_);
      output.WriteInt32(4, leftTime_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Sums the tag byte plus the varint length for each field. For roomId 5, index 2, price 300
    /// and leftTime 0 that is 2 + 2 + 3 + 2 = 9 bytes, because 300 needs two varint bytes. A
    /// negative int32 would need ten.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, roomId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, index_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, price_);
      size += pb::CodedOutputStream.ComputeInt32Size(4, leftTime_);
      return size;
    }
    #endregion
    
    /// <summary>
    /// Every instance hashes to 0, which stays consistent with the field-by-field Equals below.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Equal only to another instance of this exact type with all four ints matching; null or any
    /// other type gives false.
    /// </summary>
    public override bool Equals(object obj) {
      global::Sh.ServerInteraction.ForceSpellProductionRequest other = obj as global::Sh.ServerInteraction.ForceSpellProductionRequest;
      if (other == null) return false;
      if (roomId_ != other.roomId_) return false;
      if (index_ != other.index_) return false;
      if (price_ != other.price_) return false;
      if (leftTime_ != other.leftTime_) return false;
      return true;
    }
    
    /// <summary>
    /// Prints every field unconditionally, because the true flag marks each int as present.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("roomId", true, roomId_, writer);
      PrintField("index", true, index_, writer);
      PrintField("price", true, price_, writer);
      PrintField("leftTime", true, leftTime_, writer);
    }
  }
  /// <summary>
  /// Two-int request naming a room and a position in that room's spell queue; both ints are always
  /// written.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CancelSpellProductionRequest : pb::GeneratedMessageLite<CancelSpellProductionRequest> {
    /// <summary>
    /// Default has room 0 and queue position 0.
    /// </summary>
    private static readonly CancelSpellProductionRequest defaultInstance = new CancelSpellProductionRequest(0, 0);

    private CancelSpellProductionRequest() {}

    /// <summary>
    /// Command number 264, next after the force-production request.
    /// </summary>
    public const int CmdFieldNumber = 264;
    public static pb::GeneratedExtensionLite<BaseRequest, CancelSpellProductionRequest> Cmd;

    static CancelSpellProductionRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null)
      ;
    }
    
    /// <summary>
    /// No validation here: a queue position outside the queue is stored as given.
    /// </summary>
    public CancelSpellProductionRequest(int _roomId, int _spellIndexInQueue) {
      roomId_ = _roomId;
      spellIndexInQueue_ = _spellIndexInQueue;
    }
    
    /// <summary>
    /// Uses the same tag scheme as the other int-only requests: 8 reads roomId and 16 reads
    /// spellIndexInQueue. Any other nonzero tag goes to ParseUnknownField.
    /// </summary>
    public CancelSpellProductionRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out spellIndexInQueue_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    // pb::IMessageLite
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.CancelSpellProductionRequest(input, extensionRegistry);
    }

    public static CancelSpellProductionRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override CancelSpellProductionRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int roomId_;
    public int RoomId {
      get { return roomId_; }
    }

    private readonly int spellIndexInQueue_;
    public int SpellIndexInQueue {
      get { return spellIndexInQueue_; }
    }

    #region Lite runtime methods
    /// <summary>
    /// Writes field 1 then field 2, so the output always starts with the tag byte 8.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, roomId_);
      output.WriteInt32(2, spellIndexInQueue_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// For roomId 1 and spellIndexInQueue 0 the size is 2 + 2 = 4 bytes, since a zero still costs a
    /// tag and one varint byte.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, roomId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, spellIndexInQueue_);
      return size;
    }
    #endregion
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Compares both ints after the type check; the order of the two checks does not change the
    /// result.
    /// </summary>
    public override bool Equals(object obj) {
      global::Sh.ServerInteraction.CancelSpellProductionRequest other = obj as global::Sh.ServerInteraction.CancelSpellProductionRequest;
      if (other == null) return false;
      if (roomId_ != other.roomId_) return false;
      if (spellIndexInQueue_ != other.spellIndexInQueue_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("roomId", true, roomId_, writer);
      PrintField("spellIndexInQueue", true, spellIndexInQueue_, writer);
    }
  }
  /// <summary>
  /// Three-int request carrying a room, a spell id and the index of the battle slot it targets.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PlaceSpellToBattleSlotRequest : pb::GeneratedMessageLite<PlaceSpellToBattleSlotRequest> {
    private static readonly PlaceSpellToBattleSlotRequest defaultInstance = new PlaceSpellToBattleSlotRequest(0, 0, 0);

    private PlaceSpellToBattleSlotRequest() {}

    /// <summary>
    /// Command number 265.
    /// </summary>
    public const int CmdFieldNumber = 265;
    public static pb::GeneratedExtensionLite<BaseRequest, PlaceSpellToBattleSlotRequest> Cmd;

    static PlaceSpellToBattleSlotRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null)
      ;
    }
    
    public PlaceSpellToBattleSlotRequest(int _roomId, int _spellId, int _slotIndex) {
      roomId_ = _roomId;
      spellId_ = _spellId;
      slotIndex_ = _slotIndex;
    }
    
    /// <summary>
    /// Tags 8, 16 and 24 map to roomId, spellId and slotIndex. Field order on the wire does not
    /// matter, because each case writes only its own field.
    /// </summary>
    public PlaceSpellToBattleSlotRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out spellId_);
            break;
          }
          case 24: {
            input.ReadInt32(out slotIndex_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    // pb::IMessageLite
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.PlaceSpellToBattleSlotRequest(input, extensionRegistry);
    }

    public static PlaceSpellToBattleSlotRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override PlaceSpellToBattleSlotRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int roomId_;
    public int RoomId {
      get { return roomId_; }
    }

    private readonly int spellId_;
    public int SpellId {
      get { return spellId_; }
    }

    private readonly int slotIndex_;
    public int SlotIndex {
      get { return slotIndex_; }
    }

    #region Lite runtime methods
    /// <summary>
    /// Writes all three fields even when zero, matching the three terms summed in
    /// CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, roomId_);
      output.WriteInt32(2, spellId_);
      output.WriteInt32(3, slotIndex_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// A spellId of 128 takes two varint bytes, so with roomId 1 and slotIndex 3 the total is 2 + 3
    /// + 2 = 7 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, roomId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, spellId_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, slotIndex_);
      return size;
    }
    #endregion
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      global::Sh.ServerInteraction.PlaceSpellToBattleSlotRequest other = obj as global::Sh.ServerInteraction.PlaceSpellToBattleSlotRequest;
      if (other == null) return false;
      if (roomId_ != other.roomId_) return false;
      if (spellId_ != other.spellId_) return false;
      if (slotIndex_ != other.slotIndex_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("roomId", true, roomId_, writer);
      PrintField("spellId", true, spellId_, writer);
      PrintField("slotIndex", true, slotIndex_, writer);
    }
  }
  /// <summary>
  /// Three-int request naming a room and two slot positions, fromIndex and toIndex.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SwitchSpellBattleSlotRequest : pb::GeneratedMessageLite<SwitchSpellBattleSlotRequest> {
    private static readonly SwitchSpellBattleSlotRequest defaultInstance = new SwitchSpellBattleSlotRequest(0, 0, 0);

    private SwitchSpellBattleSlotRequest() {}

    public const int CmdFieldNumber = 266;
    public static pb::GeneratedExtensionLite<BaseRequest, SwitchSpellBattleSlotRequest> Cmd;

    static SwitchSpellBattleSlotRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null)
      ;
    }
    
    /// <summary>
    /// Equal from and to values are accepted and stored; nothing here orders or checks them.
    /// </summary>
    public SwitchSpellBattleSlotRequest(int _roomId, int _fromIndex, int _toIndex) {
      roomId_ = _roomId;
      fromIndex_ = _fromIndex;
      toIndex_ = _toIndex;
    }
    
    /// <summary>
    /// Tag 16 fills fromIndex_ and tag 24 fills toIndex_, so exchanging their field numbers would
    /// exchange the meaning of the two slots for a reader.
    /// </summary>
    public SwitchSpellBattleSlotRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out fromIndex_);
            break;
          }
          case 24: {
            input.ReadInt32(out toIndex_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    // pb::IMessageLite
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.SwitchSpellBattleSlotRequest(input, extensionRegistry);
    }

    public static SwitchSpellBattleSlotRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override SwitchSpellBattleSlotRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int roomId_;
    public int RoomId {
      get { return roomId_; }
    }

    private readonly int fromIndex_;
    public int FromIndex {
      get { return fromIndex_; }
    }

    private readonly int toIndex_;
    public int ToIndex {
      get { return toIndex_; }
    }

    #region Lite runtime methods
    /// <summary>
    /// Field numbers 2 and 3 here must stay in step with the 16 and 24 cases in the parsing
    /// constructor.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, roomId_);
      output.WriteInt32(2, fromIndex_);
      output.WriteInt32(3, toIndex_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, roomId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, fromIndex_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, toIndex_);
      return size;
    }
    #endregion
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Direction matters: a request from slot 1 to slot 2 is not equal to one from slot 2 to slot 1
    /// in the same room.
    /// </summary>
    public override bool Equals(object obj) {
      global::Sh.ServerInteraction.SwitchSpellBattleSlotRequest other = obj as global::Sh.ServerInteraction.SwitchSpellBattleSlotRequest;
      if (other == null) return false;
      if (roomId_ != other.roomId_) return false;
      if (fromIndex_ != other.fromIndex_) return false;
      if (toIndex_ != other.toIndex_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("roomId", true, roomId_, writer);
      PrintField("fromIndex", true, fromIndex_, writer);
      PrintField("toIndex", true, toIndex_, writer);
    }
  }
  /// <summary>
  /// Two-int request for a room and the battle slot to clear.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RemoveSpellFromBattleSlotRequest : pb::GeneratedMessageLite<RemoveSpellFromBattleSlotRequest> {
    private static readonly RemoveSpellFromBattleSlotRequest defaultInstance = new RemoveSpellFromBattleSlotRequest(0, 0);

    private RemoveSpellFromBattleSlotRequest() {}

    /// <summary>
    /// Command number 267.
    /// </summary>
    public const int CmdFieldNumber = 267;
    public static pb::GeneratedExtensionLite<BaseRequest, RemoveSpellFromBattleSlotRequest> Cmd;

    static RemoveSpellFromBattleSlotRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null)
      ;
    }
    
    public RemoveSpellFromBattleSlotRequest(int _roomId, int _slotIndex) {
      roomId_ = _roomId;
      slotIndex_ = _slotIndex;
    }
    
    /// <summary>
    /// Tag 8 fills roomId_ and tag 16 fills slotIndex_. A stream with neither leaves both at 0,
    /// which Equals DefaultInstance.
    /// </summary>
    public RemoveSpellFromBattleSlotRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out slotIndex_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    // pb::IMessageLite
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.RemoveSpellFromBattleSlotRequest(input, extensionRegistry);
    }

    public static RemoveSpellFromBattleSlotRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override RemoveSpellFromBattleSlotRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int roomId_;
    public int RoomId {
      get { return roomId_; }
    }

    private readonly int slotIndex_;
    public int SlotIndex {
      get { return slotIndex_; }
    }

    #region Lite runtime methods
    /// <summary>
    /// Both fields are always emitted, so even an all-zero request encodes to 4 bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, roomId_);
      output.WriteInt32(2, slotIndex_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, roomId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, slotIndex_);
      return size;
    }
    #endregion
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Type check first, then both ints must match.
    /// </summary>
    public override bool Equals(object obj) {
      global::Sh.ServerInteraction.RemoveSpellFromBattleSlotRequest other = obj as global::Sh.ServerInteraction.RemoveSpellFromBattleSlotRequest;
      if (other == null) return false;
      if (roomId_ != other.roomId_) return false;
      if (slotIndex_ != other.slotIndex_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("roomId", true, roomId_, writer);
      PrintField("slotIndex", true, slotIndex_, writer);
    }
  }
  /// <summary>
  /// Carries a list of room entries and an optional resources message instead of ints. Resources
  /// may be null, and its presence is reported by HasResources.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DebugCheckLocationStateRequest : pb::GeneratedMessageLite<DebugCheckLocationStateRequest> {
    /// <summary>
    /// Passing null for the list goes through the constructor's substitution, so the default holds
    /// an empty rooms collection and no resources.
    /// </summary>
    private static readonly DebugCheckLocationStateRequest defaultInstance = new DebugCheckLocationStateRequest(null, null);

    /// <summary>
    /// Command number 268.
    /// </summary>
    public const int CmdFieldNumber = 268;
    public static pb::GeneratedExtensionLite<BaseRequest, DebugCheckLocationStateRequest> Cmd;

    static DebugCheckLocationStateRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null)
      ;
    }
    
    /// <summary>
    /// A null list becomes the library's cached empty read-only collection. Otherwise the caller's
    /// list is wrapped by ReadOnlyCollection, not copied, so later changes to that list show
    /// through this message.
    /// </summary>
    public DebugCheckLocationStateRequest(scg::IList<global::Sh.ServerInteraction.RoomEntry> _rooms, global::Sh.Settings.Resources _resources) {
      rooms_ = _rooms == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.RoomEntry>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.RoomEntry>(_rooms);
      resources_ = _resources;
    }
    
    /// <summary>
    /// Tag 10 is field 1 with the length-delimited wire type (1 &lt;&lt; 3 | 2), and tag 18 is
    /// field 2 the same way. Both are embedded messages read with their type's DefaultInstance as
    /// the prototype.
    /// </summary>
    public DebugCheckLocationStateRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // ReadMessageArray gets the current tag to collect room entries, and its result
            // replaces rooms_ rather than appending to it.
            rooms_ = input.ReadMessageArray<global::Sh.ServerInteraction.RoomEntry>(tag, global::Sh.ServerInteraction.RoomEntry.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            // A second resources field replaces the first instead of merging with it.
            resources_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // A stream with no rooms field leaves rooms_ null after the loop, so it is swapped for the
      // shared empty collection before the last-tag check.
      if (rooms_ == null) {
        rooms_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.RoomEntry>();
      }
      input.CheckLastTagZero();
    }

    // pb::IMessageLite
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.DebugCheckLocationStateRequest(input, extensionRegistry);
    }

    public static DebugCheckLocationStateRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override DebugCheckLocationStateRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.RoomEntry> rooms_;
    /// <summary>
    /// Only checks Count, so it relies on rooms_ holding a collection rather than null.
    /// </summary>
    public bool RoomsNullOrEmpty {
      get { return rooms_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.RoomEntry> RoomsList {
      get { return rooms_; }
    }
    
    private readonly global::Sh.Settings.Resources resources_;
    /// <summary>
    /// Presence of resources is tracked by null, unlike the int fields of the other requests, which
    /// are always present.
    /// </summary>
    public bool HasResources {
      get { return resources_ != null; }
    }
    public global::Sh.Settings.Resources Resources {
      get { return resources_; }
    }

    #region Lite runtime methods
    /// <summary>
    /// An empty rooms list and null resources write nothing, so such a message encodes to zero
    /// bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (rooms_ != null && rooms_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.RoomEntry>(1, rooms_);
      }
      if (resources_ != null) {
        output.WriteMessage(2, resources_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Each room entry adds its tag, length prefix and body through ComputeMessageSize; an empty
    /// list adds 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (rooms_ != null) {
        foreach (global::Sh.ServerInteraction.RoomEntry element in rooms_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (resources_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, resources_);
      }
      return size;
    }
    #endregion
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      global::Sh.ServerInteraction.DebugCheckLocationStateRequest other = obj as global::Sh.ServerInteraction.DebugCheckLocationStateRequest;
      if (other == null) return false;
      // When both messages share the same collection instance, the element loop is skipped.
      // Otherwise the counts must match and the entries must be equal pairwise, in order.
      if (rooms_ != other.rooms_) {
        if(rooms_.Count != other.rooms_.Count) return false;
        for(int ix=0; ix < rooms_.Count; ix++)
          if(!rooms_[ix].Equals(other.rooms_[ix])) return false;
      }
      // Both resources null counts as equal; one null and one set does not.
      if (resources_ == null) {
        if (other.resources_ != null) return false;
      } else if (!resources_.Equals(other.resources_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // rooms is printed as a list, and resources only when present.
      PrintField("rooms", rooms_, writer);
      PrintField("resources", resources_ != null, resources_, writer);
    }
  }
  /// <summary>
  /// Request identifying a player by an int id, with an optional copied-location-changes message.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class VisitPlayerRequest : pb::GeneratedMessageLite<VisitPlayerRequest> {
    /// <summary>
    /// Default has player 0 and no location changes.
    /// </summary>
    private static readonly VisitPlayerRequest defaultInstance = new VisitPlayerRequest(0, null);

    private VisitPlayerRequest() {}

    /// <summary>
    /// Command number 269, the highest in this file.
    /// </summary>
    public const int CmdFieldNumber = 269;
    public static pb::GeneratedExtensionLite<BaseRequest, VisitPlayerRequest> Cmd;

    static VisitPlayerRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null)
      ;
    }
    
    /// <summary>
    /// locationChanges defaults to null, so callers can pass just the player id.
    /// </summary>
    public VisitPlayerRequest(int _playerId, global::Sh.ServerInteraction.CopiedLocationChanges _locationChanges = null) {
      playerId_ = _playerId;
      locationChanges_ = _locationChanges;
    }
    
    /// <summary>
    /// Tag 8 is the varint player id, and tag 18 is field 2 as a length-delimited embedded message.
    /// </summary>
    public VisitPlayerRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out playerId_);
            break;
          }
          case 18: {
            // A repeated field 2 replaces the earlier message rather than merging it.
            locationChanges_ = input.ReadMessage<global::Sh.ServerInteraction.CopiedLocationChanges>(global::Sh.ServerInteraction.CopiedLocationChanges.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    // pb::IMessageLite
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.VisitPlayerRequest(input, extensionRegistry);
    }

    public static VisitPlayerRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override VisitPlayerRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int playerId_;
    public int PlayerId {
      get { return playerId_; }
    }

    private readonly global::Sh.ServerInteraction.CopiedLocationChanges locationChanges_;
    public bool HasLocationChanges {
      get { return locationChanges_ != null; }
    }
    public global::Sh.ServerInteraction.CopiedLocationChanges LocationChanges {
      get { return locationChanges_; }
    }

    #region Lite runtime methods
    /// <summary>
    /// The player id is always written; location changes are written only when non-null.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, playerId_);
      if (locationChanges_ != null) {
        output.WriteMessage(2, locationChanges_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// playerId 42 alone gives 1 + 1 = 2 bytes. Location changes add their own tag, length prefix
    /// and body on top of that.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, playerId_);
      if (locationChanges_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, locationChanges_);
      }
      return size;
    }
    #endregion
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Player ids must match, then location changes are compared with the same null rule as
    /// resources in the debug request.
    /// </summary>
    public override bool Equals(object obj) {
      global::Sh.ServerInteraction.VisitPlayerRequest other = obj as global::Sh.ServerInteraction.VisitPlayerRequest;
      if (other == null) return false;
      if (playerId_ != other.playerId_) return false;
      if (locationChanges_ == null) {
        if (other.locationChanges_ != null) return false;
      } else if (!locationChanges_.Equals(other.locationChanges_)) return false;
      return true;
    }
    
    /// <summary>
    /// The id is always printed; locationChanges only when it is set.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("playerId", true, playerId_, writer);
      PrintField("locationChanges", locationChanges_ != null, locationChanges_, writer);
    }
  }
  #endregion
}
