/*
 * Defines the SuperEvent protocol buffer message, which carries an event type, a 64-bit id and an
 * optional character and can be extended with message-typed fields numbered 10 to 13. It also
 * defines ArenaSuperChestEvent, the payload for extension 10. The static SuperEvents class builds
 * the four extension descriptors in its type initializer, and RegisterAllExtensions adds them to a
 * registry. The SuperEvent stream constructor passes that registry on to ParseUnknownField for
 * every field it doesn't decode itself. SuperEvent and ArenaSuperChestEvent both read
 * SuperEvents.Descriptor in their static constructors, which runs that initializer and so assigns
 * the Ext fields before either type is used.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class SuperEvents {
    #region Extension registration
    /// <summary>
    /// Calling this static method runs the SuperEvents type initializer first, so all four Ext
    /// fields are already assigned when they are added.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(ArenaSuperChestEvent.Ext);
      registry.Add(TourneySeasonWinnerEvent.Ext);
      registry.Add(LegendaryGemstoneEvent.Ext);
      registry.Add(ConcreteItemReceived.Ext);
    }
    #endregion
    #region Static variables
    internal static readonly object Descriptor;
    
    #endregion
    static SuperEvents() {
      Descriptor = null;
      // Each extension names SuperEvent as the message it extends and the payload's
      // DefaultInstance as its prototype, together with a field number and FieldType.Message. Here
      // the number 10 equals ArenaSuperChestEvent.ExtFieldNumber, and on the wire it carries tag
      // 10<<3|2 = 82.
      global::Sh.ServerInteraction.ArenaSuperChestEvent.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.SuperEvent, global::Sh.ServerInteraction.ArenaSuperChestEvent>(
          "Sh.ServerInteraction.ArenaSuperChestEvent.ext",
          global::Sh.ServerInteraction.SuperEvent.DefaultInstance,
          null,
          global::Sh.ServerInteraction.ArenaSuperChestEvent.DefaultInstance,
          null,
          10,
          pbd::FieldType.Message);
      // Same shape for field 11; 12 and 13 follow below, each with SuperEvent as the extended
      // message.
      global::Sh.ServerInteraction.TourneySeasonWinnerEvent.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.SuperEvent, global::Sh.ServerInteraction.TourneySeasonWinnerEvent>(
          "Sh.ServerInteraction.TourneySeasonWinnerEvent.ext",
          global::Sh.ServerInteraction.SuperEvent.DefaultInstance,
          null,
          global::Sh.ServerInteraction.TourneySeasonWinnerEvent.DefaultInstance,
          null,
          11,
          pbd::FieldType.Message);
      global::Sh.ServerInteraction.LegendaryGemstoneEvent.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.SuperEvent, global::Sh.ServerInteraction.LegendaryGemstoneEvent>(
          "Sh.ServerInteraction.LegendaryGemstoneEvent.ext",
          global::Sh.ServerInteraction.SuperEvent.DefaultInstance,
          null,
          global::Sh.ServerInteraction.LegendaryGemstoneEvent.DefaultInstance,
          null,
          12,
          pbd::FieldType.Message);
      global::Sh.ServerInteraction.ConcreteItemReceived.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.SuperEvent, global::Sh.ServerInteraction.ConcreteItemReceived>(
          "Sh.ServerInteraction.ConcreteItemReceived.ext",
          global::Sh.ServerInteraction.SuperEvent.DefaultInstance,
          null,
          global::Sh.ServerInteraction.ConcreteItemReceived.DefaultInstance,
          null,
          13,
          pbd::FieldType.Message);
    }
  }
  #endregion
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SuperEvent : pb::ExtendableMessageLite<SuperEvent> {
    private SuperEvent() {}
    /// <summary>
    /// Default is ARENA_SUPER_CHEST, id 0 and no character; ARENA_SUPER_CHEST is also the field
    /// initializer's value, so a parsed event without field 1 reports that type.
    /// </summary>
    private static readonly SuperEvent defaultInstance = new SuperEvent(SuperEvent.Types.ESuperEventType.ARENA_SUPER_CHEST, 0, null);
    public static SuperEvent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SuperEvent DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Values run from 1 to 5, so each is written as a one-byte varint after its tag.
      /// </summary>
      public enum ESuperEventType {
        ARENA_SUPER_CHEST = 1,
        SEASON_WINNER = 2,
        PORTAL_WINNER = 3,
        LEGENDARY_GEMSTONE_EVENT = 4,
        CONCRETE_ITEM_RECEIVED = 5,
      }
      
    }
    #endregion
    
    readonly global::Sh.ServerInteraction.SuperEvent.Types.ESuperEventType superEventType_ = global::Sh.ServerInteraction.SuperEvent.Types.ESuperEventType.ARENA_SUPER_CHEST;
    public global::Sh.ServerInteraction.SuperEvent.Types.ESuperEventType SuperEventType {
      get { return superEventType_; }
    }
    
    readonly long id_;
    public long Id {
      get { return id_; }
    }
    
    /// <summary>
    /// Null when absent: WriteTo and CalcSerializedSize then skip field 3, and Equals treats two
    /// nulls as equal.
    /// </summary>
    readonly global::Sh.ServerInteraction.CharacterWithClanInfo character_;
    public global::Sh.ServerInteraction.CharacterWithClanInfo Character {
      get { return character_; }
    }
    public SuperEvent(global::Sh.ServerInteraction.SuperEvent.Types.ESuperEventType _superEventType, long _id, global::Sh.ServerInteraction.CharacterWithClanInfo _character) {
      superEventType_ = _superEventType;
      id_ = _id;
      character_ = _character;
    }
    
    /// <summary>
    /// Tags 8, 16 and 26 are field 1 (varint enum), field 2 (varint int64) and field 3
    /// (length-delimited message). Every other tag, extension fields 10–13 included, goes to
    /// ParseUnknownField along with the given registry.
    /// </summary>
    public SuperEvent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          case 8:
            input.ReadEnum<global::Sh.ServerInteraction.SuperEvent.Types.ESuperEventType>(ref superEventType_);
            break;
          case 16:
            input.ReadInt64(out id_);
            break;
          case 26:
            // Each occurrence of field 3 assigns a freshly read message, so the last one on the
            // wire is the one kept.
            character_ = input.ReadMessage<global::Sh.ServerInteraction.CharacterWithClanInfo>(global::Sh.ServerInteraction.CharacterWithClanInfo.DefaultInstance, extensionRegistry);
            break;
        }
      }
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SuperEvent(input, extensionRegistry);
    }
    
    /// <summary>
    /// Regular fields 1–3 are written first. WriteUntil then emits the stored extensions whose
    /// numbers lie below 536870912 (2^29, one past the largest legal field number), which is all of
    /// them.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      pb::ExtendableMessageLite<global::Sh.ServerInteraction.SuperEvent>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteEnum(1, (int) SuperEventType, SuperEventType);
      output.WriteInt64(2, Id);
      if (character_ != null) {
        output.WriteMessage(3, Character);
      }
      extensionWriter.WriteUntil(536870912, output);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Example: type CONCRETE_ITEM_RECEIVED (5), Id 300, no character and no extensions gives 1+1
    /// bytes for field 1 and 1+2 for field 2, since 300 needs two 7-bit varint groups, so 5 bytes
    /// in total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) SuperEventType);
      size += pb::CodedOutputStream.ComputeInt64Size(2, Id);
      if (character_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, Character);
      }
      size += ExtensionsSerializedSize;
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      SuperEvent other = obj as SuperEvent;
      if (other == null) return false;
      if (SuperEventType != other.SuperEventType) return false;
      if (Id != other.Id) return false;
      // A null and a non-null character count as different; once the own fields match, base.Equals
      // must agree as well.
      if (character_ == null) { if (other.character_ != null) return false; }
      else if (!character_.Equals(other.character_)) return false;
      if(!base.Equals(other)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("superEventType", true, SuperEventType, writer);
      PrintField("id", true, Id, writer);
      PrintField("character", true, Character, writer);
      base.PrintTo(writer);
    }
    
    /// <summary>
    /// Reading SuperEvents.Descriptor triggers that class's static constructor, which assigns every
    /// Ext field.
    /// </summary>
    static SuperEvent() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SuperEvents.Descriptor, null);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ArenaSuperChestEvent : pb::GeneratedMessageLite<ArenaSuperChestEvent> {
    private ArenaSuperChestEvent() {}
    private static readonly ArenaSuperChestEvent defaultInstance = new ArenaSuperChestEvent(0, 0);
    public static ArenaSuperChestEvent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ArenaSuperChestEvent DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    /// <summary>
    /// Equals the field number SuperEvents passes when it builds Ext.
    /// </summary>
    public const int ExtFieldNumber = 10;
    /// <summary>
    /// Assigned by the SuperEvents static constructor, not here, and it stays null until that
    /// initializer has run.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.SuperEvent, global::Sh.ServerInteraction.ArenaSuperChestEvent> Ext;
    
    readonly int place_;
    public int Place {
      get { return place_; }
    }
    
    readonly int chestId_;
    public int ChestId {
      get { return chestId_; }
    }
    public ArenaSuperChestEvent(int _place, int _chestId) {
      place_ = _place;
      chestId_ = _chestId;
    }
    
    /// <summary>
    /// Reads place from tag 8 (field 1) and chest id from tag 16 (field 2); either keeps 0 when
    /// absent from the stream.
    /// </summary>
    public ArenaSuperChestEvent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          case 8:
            input.ReadInt32(out place_);
            break;
          case 16:
            input.ReadInt32(out chestId_);
            break;
        }
      }
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ArenaSuperChestEvent(input, extensionRegistry);
    }
    
    /// <summary>
    /// Both ints are written even when 0; a negative value takes ten varint bytes plus the tag,
    /// because int32 is sign-extended to 64 bits.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteInt32(1, Place);
      output.WriteInt32(2, ChestId);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      
      size += pb::CodedOutputStream.ComputeInt32Size(1, Place);
      size += pb::CodedOutputStream.ComputeInt32Size(2, ChestId);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      ArenaSuperChestEvent other = obj as ArenaSuperChestEvent;
      if (other == null) return false;
      if (Place != other.Place) return false;
      if (ChestId != other.ChestId) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("place", true, Place, writer);
      PrintField("chestId", true, ChestId, writer);
    }
    
    static ArenaSuperChestEvent() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SuperEvents.Descriptor, null);
    }
  }
    #endregion
  
}
