/*
 * Defines the Trigger message, which holds an event type and can be extended with event-specific
 * messages, and three of those payloads: a battle result, a completed construction and an invasion
 * event. Each class is immutable, with readonly fields set either by a constructor taking values
 * or by one that reads tags from a coded input stream until the stream or an end-group tag ends.
 * Optional scalar fields pair with a has-flag that decides whether WriteTo, CalcSerializedSize,
 * Equals and PrintTo take them into account. Every static constructor reads
 * Proto.Trigger.Descriptor so the Ext fields are assigned before an instance is used.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;
using st = global::System.Text;
using sys = global::System;
namespace Sh.Settings {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Trigger : pb::ExtendableMessageLite<Trigger> {
    /// <summary>
    /// Shared default with type ON_START_GAME; Proto.Trigger passes it as the containing type of
    /// every extension.
    /// </summary>
    private static readonly Trigger defaultInstance = new Trigger(Types.Type.ON_START_GAME);

    private Trigger() {}

    public Trigger(Types.Type _type) {
      type_ = _type;
    }

    /// <summary>
    /// Delegates to the parsing constructor, so a prototype such as DefaultInstance can produce
    /// newly parsed instances.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Trigger(input, extensionRegistry);
    }

    /// <summary>
    /// Reading Descriptor runs Proto.Trigger's static constructor, which fills every payload's Ext
    /// field; the comparison result itself is discarded.
    /// </summary>
    static Trigger() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Trigger.Descriptor, null);
    }

    /// <summary>
    /// Reads tags until the stream ends or an end-group tag closes an enclosing group. Tag 8 is
    /// field 1 with varint wire type (1 &lt;&lt; 3 | 0), and tag 0 is never valid. Any other tag,
    /// including the extension fields, goes to ParseUnknownField together with the registry.
    /// </summary>
    public Trigger(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // A readonly field can be passed by ref here only because this is a constructor; if
          // field 1 is missing, ON_START_GAME from the initializer stays.
          input.ReadEnum(ref type_);
          break;
        }
      }
      }

      input.CheckLastTagZero();
    }

    public static Trigger DefaultInstance {
      get { return defaultInstance; }
    }

    public override Trigger DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Values travel as their integer codes in field 1, so renumbering changes how existing data
      /// decodes; 12 is not used.
      /// </summary>
      public enum Type {
        ON_START_GAME = 1,
        ON_CHEST_IN_STORAGE = 2,
        ON_BATTLE_END = 3,
        ON_CONSTRUCTION_COMPLETE = 4,
        ON_INVASION_EVENT = 5,
        ON_PVP_EXISTS = 6,
        ON_INCOMPLETE_TROOP = 7,
        ON_NEW_DEFENDS = 8,
        ON_PORTAL_OPEN = 9,
        ON_TOURNEY_OPEN = 10,
        ON_ITEM_BECAME_USELESS = 11,
        ON_ANY_AVAILABLE_PVE = 13,
        ON_START_FESTIVAL = 14,
        ON_PROMO_CRUSADE_AVAILABLE = 15,
        ON_FESTIVAL_ZONE_STARTED = 16,
        ON_BATTLE_MAP = 17,
        ON_GLOBAL_PROGRESS_COMPLETED = 18,
        ON_CASTLE_CUSTOMIZE_APPLIED = 19,
      }
    }

    private readonly Types.Type type_ = Types.Type.ON_START_GAME;
    public Types.Type Type {
      get { return type_; }
    }

    /// <summary>
    /// Writes field 1 and then the extensions. 536870912 is 2^29, one past the largest protobuf
    /// field number, so WriteUntil writes every extension present.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      pb::ExtendableMessageLite<Trigger>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteEnum(1, (int) type_, type_);
      extensionWriter.WriteUntil(536870912, output);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      // Field 1 is always counted because WriteTo always writes it; ExtensionsSerializedSize adds
      // the encoded size of the extensions.
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      size += ExtensionsSerializedSize;
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Compares the type first, then requires base.Equals to agree as well.
    /// </summary>
    public override bool Equals(object obj) {
      Trigger other = obj as Trigger;
      if (other == null) return false;
      if (type_ != other.type_) return false;
      if (!base.Equals(other)) return false;
      return true;
    }

    public override void PrintTo(st::StringBuilder writer) {
      PrintField("type", true, type_, writer);
      base.PrintTo(writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TriggerBattleEnd : pb::GeneratedMessageLite<TriggerBattleEnd> {
    /// <summary>
    /// Passing null for the travel point type leaves HasTravelPointType false, so it does not
    /// write field 2. Passing null for the ids gives it the shared empty collection.
    /// </summary>
    private static readonly TriggerBattleEnd defaultInstance = new TriggerBattleEnd(BattleResultType.WIN, null, null);

    /// <summary>
    /// Leaves the ids non-null so the collection properties can be read without checks.
    /// </summary>
    private TriggerBattleEnd() {
      travelPointIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
    }

    /// <summary>
    /// Wraps the caller's list in a ReadOnlyCollection without copying it, so later changes to that
    /// list show through this message.
    /// </summary>
    public TriggerBattleEnd(BattleResultType _battleResult, TravelPoint.Types.Type? _travelPointType, scg::IList<int> _travelPointIds) {
      battleResult_ = _battleResult;
      if (_travelPointType != null) { travelPointType_ = _travelPointType.Value; hasTravelPointType = true; }
      travelPointIds_ = _travelPointIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_travelPointIds);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TriggerBattleEnd(input, extensionRegistry);
    }

    /// <summary>
    /// Same Descriptor read as in Trigger, so TriggerBattleEnd.Ext is set before this type is used.
    /// </summary>
    static TriggerBattleEnd() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Trigger.Descriptor, null);
    }

    /// <summary>
    /// Tags 8 and 16 are fields 1 and 2 as varints. Field 3 arrives as 24 when each id carries its
    /// own tag, or as 26 when the ids are packed into one length-prefixed block. Both cases go to
    /// ReadInt32Array with the tag.
    /// </summary>
    public TriggerBattleEnd(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          input.ReadEnum(ref battleResult_);
          break;
        }
        case 16: {
          // hasTravelPointType becomes true only when ReadEnum reports success; otherwise the PVE
          // default stays and the field counts as absent.
          if (input.ReadEnum(ref travelPointType_)) {
            hasTravelPointType = true;
          }
          break;
        }
        case 24:
        case 26: {
          travelPointIds_ = input.ReadInt32Array(tag);
          break;
        }
      }
      }
      // travelPointIds_ has no initializer, so it is still null here if field 3 never appeared.
      // The shared empty collection keeps TravelPointIdsNullOrEmpty and the size loop from
      // failing.
      if (travelPointIds_ == null) {
        travelPointIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }

      input.CheckLastTagZero();
    }

    public static TriggerBattleEnd DefaultInstance {
      get { return defaultInstance; }
    }

    public override TriggerBattleEnd DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly BattleResultType battleResult_ = BattleResultType.WIN;
    public BattleResultType BattleResult {
      get { return battleResult_; }
    }

    private readonly bool hasTravelPointType;
    public bool HasTravelPointType {
      get { return hasTravelPointType; }
    }
    
    private readonly TravelPoint.Types.Type travelPointType_ = TravelPoint.Types.Type.PVE;
    public TravelPoint.Types.Type TravelPointType {
      get { return travelPointType_; }
    }

    /// <summary>
    /// Must match the number Proto.Trigger uses when it builds Ext.
    /// </summary>
    public const int ExtFieldNumber = 102;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Trigger,TriggerBattleEnd> Ext;
    private readonly sco::ReadOnlyCollection<int> travelPointIds_;
    /// <summary>
    /// Checks only Count, because every constructor leaves the collection non-null.
    /// </summary>
    public bool TravelPointIdsNullOrEmpty {
      get { return travelPointIds_.Count == 0; }
    }
    public sco::ReadOnlyCollection<int> TravelPointIdsList {
      get { return travelPointIds_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) battleResult_, battleResult_);
      // Field 2 is written only when its flag is set, and field 3 only when there is at least one
      // id, so an empty list writes nothing.
      if (hasTravelPointType) {
        output.WriteEnum(2, (int) travelPointType_, travelPointType_);
      }
      if (travelPointIds_ != null && travelPointIds_.Count > 0) {
        output.WriteInt32Array(3, travelPointIds_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Field 3 is sized as one tag byte per id plus each id's varint length. For ids 5 and 300 that
    /// is 1 + 2 data bytes and 2 tag bytes, 5 in all; a negative id takes 10 data bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) BattleResult);
      if (hasTravelPointType) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) TravelPointType);
      }
      {
        int dataSize = 0;
        foreach (int element in TravelPointIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * travelPointIds_.Count;
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// The travel point type is compared only when both sides have it. The ids are compared by
    /// reference first, so messages sharing one collection, such as the cached empty one, skip the
    /// loop. Otherwise they are compared by count and then element by element in order.
    /// </summary>
    public override bool Equals(object obj) {
      TriggerBattleEnd other = obj as TriggerBattleEnd;
      if (other == null) return false;
      if (battleResult_ != other.battleResult_) return false;
      if (hasTravelPointType != other.hasTravelPointType || hasTravelPointType && !travelPointType_.Equals(other.travelPointType_)) return false;
      if (travelPointIds_ != other.travelPointIds_) {
        if(travelPointIds_.Count != other.travelPointIds_.Count) return false;
        for(int ix=0; ix < travelPointIds_.Count; ix++)
          if(travelPointIds_[ix] != other.travelPointIds_[ix]) return false;
      }
      return true;
    }

    /// <summary>
    /// travelPointType is printed only when its has-flag is set.
    /// </summary>
    public override void PrintTo(st::StringBuilder writer) {
      PrintField("battleResult", true, battleResult_, writer);
      PrintField("travelPointType", hasTravelPointType, travelPointType_, writer);
      PrintField("travelPointIds", travelPointIds_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TriggerConstructionComplete : pb::GeneratedMessageLite<TriggerConstructionComplete> {
    /// <summary>
    /// Passing null for the id and grade leaves both has-flags false on the default instance, so
    /// it does not write fields 2 and 3.
    /// </summary>
    private static readonly TriggerConstructionComplete defaultInstance = new TriggerConstructionComplete(Room.Types.Type.ELEVATOR, null, null);

    private TriggerConstructionComplete() {}

    /// <summary>
    /// A null id or grade leaves that field's has-flag false and its value 0.
    /// </summary>
    public TriggerConstructionComplete(Room.Types.Type _roomType, int? _roomId, int? _roomGrade) {
      roomType_ = _roomType;
      if (_roomId != null) { roomId_ = _roomId.Value; hasRoomId = true; }
      if (_roomGrade != null) { roomGrade_ = _roomGrade.Value; hasRoomGrade = true; }
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TriggerConstructionComplete(input, extensionRegistry);
    }

    static TriggerConstructionComplete() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Trigger.Descriptor, null);
    }

    public TriggerConstructionComplete(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          input.ReadEnum(ref roomType_);
          break;
        }
        case 16: {
          // The has-flag takes ReadInt32's result, so the field counts as present only when that
          // call returns true.
          hasRoomId = input.ReadInt32(out roomId_);
          break;
        }
        case 24: {
          hasRoomGrade = input.ReadInt32(out roomGrade_);
          break;
        }
      }
      }

      input.CheckLastTagZero();
    }

    public static TriggerConstructionComplete DefaultInstance {
      get { return defaultInstance; }
    }

    public override TriggerConstructionComplete DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly Room.Types.Type roomType_ = Room.Types.Type.ELEVATOR;
    public Room.Types.Type RoomType {
      get { return roomType_; }
    }

    private readonly bool hasRoomId;
    public bool HasRoomId {
      get { return hasRoomId; }
    }
    
    private readonly int roomId_;
    public int RoomId {
      get { return roomId_; }
    }

    private readonly bool hasRoomGrade;
    public bool HasRoomGrade {
      get { return hasRoomGrade; }
    }
    
    private readonly int roomGrade_;
    public int RoomGrade {
      get { return roomGrade_; }
    }

    public const int ExtFieldNumber = 103;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Trigger,TriggerConstructionComplete> Ext;
    /// <summary>
    /// Field 1 is always written, even when it holds the ELEVATOR default. Fields 2 and 3 are
    /// written only when their flags are set, which keeps a present 0 distinct from an absent
    /// field.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) roomType_, roomType_);
      if (hasRoomId) {
        output.WriteInt32(2, RoomId);
      }
      if (hasRoomGrade) {
        output.WriteInt32(3, RoomGrade);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Mirrors WriteTo field by field. For example, a room type whose code is below 128, id 7 and
    /// no grade sizes to 2 + 2 = 4 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) RoomType);
      if (hasRoomId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, RoomId);
      }
      if (hasRoomGrade) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, RoomGrade);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      TriggerConstructionComplete other = obj as TriggerConstructionComplete;
      if (other == null) return false;
      if (roomType_ != other.roomType_) return false;
      // A field present on one side and absent on the other makes the messages unequal, even if
      // both hold the same number.
      if (hasRoomId != other.hasRoomId || hasRoomId && !roomId_.Equals(other.roomId_)) return false;
      if (hasRoomGrade != other.hasRoomGrade || hasRoomGrade && !roomGrade_.Equals(other.roomGrade_)) return false;
      return true;
    }

    public override void PrintTo(st::StringBuilder writer) {
      PrintField("roomType", true, roomType_, writer);
      PrintField("roomId", hasRoomId, roomId_, writer);
      PrintField("roomGrade", hasRoomGrade, roomGrade_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TriggerInvasionEvent : pb::GeneratedMessageLite<TriggerInvasionEvent> {
    /// <summary>
    /// INVASION_STARTED matches the field initializer, so parsing a message without field 1 yields
    /// a value equal to this default.
    /// </summary>
    private static readonly TriggerInvasionEvent defaultInstance = new TriggerInvasionEvent(InvasionEventType.INVASION_STARTED);

    private TriggerInvasionEvent() {}

    public TriggerInvasionEvent(InvasionEventType _type) {
      type_ = _type;
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TriggerInvasionEvent(input, extensionRegistry);
    }

    static TriggerInvasionEvent() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Trigger.Descriptor, null);
    }

    public TriggerInvasionEvent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8 is field 1 as a varint; every other tag except 0 or an end-group tag is passed
          // to ParseUnknownField.
          input.ReadEnum(ref type_);
          break;
        }
      }
      }

      input.CheckLastTagZero();
    }

    public static TriggerInvasionEvent DefaultInstance {
      get { return defaultInstance; }
    }

    public override TriggerInvasionEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly InvasionEventType type_ = InvasionEventType.INVASION_STARTED;
    public InvasionEventType Type {
      get { return type_; }
    }

    /// <summary>
    /// Must match the 104 used for Ext in Proto.Trigger.
    /// </summary>
    public const int ExtFieldNumber = 104;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Trigger,TriggerInvasionEvent> Ext;
    /// <summary>
    /// Writes only field 1, which is always present.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) type_, type_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      TriggerInvasionEvent other = obj as TriggerInvasionEvent;
      if (other == null) return false;
      if (type_ != other.type_) return false;
      return true;
    }

    public override void PrintTo(st::StringBuilder writer) {
      PrintField("type", true, type_, writer);
    }
  }
  #endregion
}

#endregion Designer generated code
