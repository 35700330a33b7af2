/*
 * Defines protocol-buffer lite messages for clan data exchanged with the server, and sets up the
 * clan event extensions. Each message parses itself from a coded input stream by switching on wire
 * tags. It writes its fields in ascending field-number order and computes its encoded size the
 * same way. BaseClanEvent is extendable: ClanEvents' static constructor creates one extension per
 * event message at field numbers 10 to 25, and RegisterAllExtensions adds them to a registry that
 * the parsing constructors can consult. Static constructors read a Descriptor field only so the
 * runtime initializes that other type's statics first.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System;
using System.Diagnostics;
namespace Sh.ServerInteraction {
  
  /// <summary>
  /// Immutable holder of three int32 fields, numbers 1 to 3. Values are set by the value
  /// constructor or by parsing, and there are no setters, so a different value needs a new
  /// instance.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanDonationInfo : pb::GeneratedMessageLite<ClanDonationInfo> {
    private ClanDonationInfo() { }
    private static readonly ClanDonationInfo defaultInstance;
    /// <summary>
    /// Each value is stored as given. There is no presence tracking, so 0 is written like any other
    /// value and cannot be told apart from unset.
    /// </summary>
    public ClanDonationInfo(int _donateBidFinishTime, int _donateIntervalFinishTime, int _donatedPieces) {
      donateBidFinishTime_ = _donateBidFinishTime;
      donateIntervalFinishTime_ = _donateIntervalFinishTime;
      donatedPieces_ = _donatedPieces;
    }

    /// <summary>
    /// Reads tags until ReadTag returns false at the end of input. A tag packs (field number
    /// &lt;&lt; 3) | wire type, so 8, 16 and 24 are fields 1, 2 and 3 as varints. A field repeated
    /// in the stream overwrites the earlier value, and fields that never appear keep 0.
    /// </summary>
    public ClanDonationInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 is never valid in the protobuf wire format, so parsing stops with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // An end-group tag ends this message when it was read as a group. Any other unrecognized
          // tag goes to ParseUnknownField with the extension registry, so parsing can continue
          // past it.
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out donateBidFinishTime_);
            break;
          }
          case 16: {
            input.ReadInt32(out donateIntervalFinishTime_);
            break;
          }
          case 24: {
            input.ReadInt32(out donatedPieces_);
            break;
          }
        }
      }
      
      // Checks the last tag read, which is zero after a normal end of input.
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Builds the all-zero default instance first. It then reads Clan.Descriptor only for the side
    /// effect of running Clan's static initialization; the comparison result is discarded.
    /// </summary>
    static ClanDonationInfo() {
      defaultInstance = new ClanDonationInfo(0, 0, 0);
      object.ReferenceEquals(global::Sh.ServerInteraction.Clan.Descriptor, null);
    }

    /// <summary>
    /// Parses a fresh instance from the stream. This lets a prototype such as DefaultInstance build
    /// new parsed messages, the way ReadMessageArray is handed default instances further down.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanDonationInfo(input, extensionRegistry);
    }
    
    public static ClanDonationInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override ClanDonationInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private int donateBidFinishTime_;
    public int DonateBidFinishTime {
      get { return donateBidFinishTime_; }
    }
    
    private int donateIntervalFinishTime_;
    public int DonateIntervalFinishTime {
      get { return donateIntervalFinishTime_; }
    }
    
    private int donatedPieces_;
    public int DonatedPieces {
      get { return donatedPieces_; }
    }
    
    /// <summary>
    /// All three fields are written unconditionally, even when zero, so the output always holds
    /// three tag-value pairs in field order.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, donateBidFinishTime_);
      output.WriteInt32(2, donateIntervalFinishTime_);
      output.WriteInt32(3, donatedPieces_);
      return;
    }
    
    /// <summary>
    /// Recomputed on every read rather than cached; the fields cannot change after construction, so
    /// the result is stable.
    /// </summary>
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Sums the tag byte plus varint bytes for each field. For example, the values 100, 300 and -1
    /// take 1+1, 1+2 and 1+10 bytes, because a negative int32 is sign-extended to a ten-byte
    /// varint: 16 bytes in total.
    /// </summary>
    private int CalcSerializedSize() {
      int currentSize = 0;
      currentSize += pb::CodedOutputStream.ComputeInt32Size(1, donateBidFinishTime_);
      currentSize += pb::CodedOutputStream.ComputeInt32Size(2, donateIntervalFinishTime_);
      currentSize += pb::CodedOutputStream.ComputeInt32Size(3, donatedPieces_);
      return currentSize;
    }
    
    /// <summary>
    /// Returns the same value for every instance. This keeps it consistent with Equals, since equal
    /// objects always get equal hashes.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Value equality over the three fields. A null argument or an object of another type yields
    /// false.
    /// </summary>
    public override  bool Equals(object obj) {
      ClanDonationInfo other = obj as ClanDonationInfo;
      if (other == null) return false;
      if (DonateBidFinishTime != other.DonateBidFinishTime) return false;
      if (DonateIntervalFinishTime != other.DonateIntervalFinishTime) return false;
      if (DonatedPieces != other.DonatedPieces) return false;
      return true;
    }

    /// <summary>
    /// The true flag marks each field as present, since none of them carries a presence bit.
    /// </summary>
    public override void PrintTo(StringBuilder writer) {
      PrintField("donateBidFinishTime", true, donateBidFinishTime_, writer);
      PrintField("donateIntervalFinishTime", true, donateIntervalFinishTime_, writer);
      PrintField("donatedPieces", true, donatedPieces_, writer);
    }
  }
  
  /// <summary>
  /// Same shape as ClanDonationInfo, with two int32 fields: field 1 (tag 8) and field 2 (tag 16).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BannedClan : pb::GeneratedMessageLite<BannedClan> {
    private BannedClan() { }
    private static readonly BannedClan defaultInstance;
    /// <summary>
    /// Both values are stored as given. Zero is written like any other value.
    /// </summary>
    public BannedClan(int _clanId, int _banTime) {
      clanId_ = _clanId;
      banTime_ = _banTime;
    }

    /// <summary>
    /// Tags 8 and 16 are fields 1 and 2 as varints. Tag 0 throws, and other tags end a group or go
    /// to ParseUnknownField; fields that never appear stay 0.
    /// </summary>
    public BannedClan(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out clanId_);
            break;
          }
          case 16: {
            input.ReadInt32(out banTime_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// The default instance has clan id 0 and ban time 0. The Clan.Descriptor read only forces
    /// Clan's static initialization.
    /// </summary>
    static BannedClan() {
      defaultInstance = new BannedClan(0, 0);
      object.ReferenceEquals(global::Sh.ServerInteraction.Clan.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BannedClan(input, extensionRegistry);
    }
    
    public static BannedClan DefaultInstance {
      get { return defaultInstance; }
    }

    public override BannedClan DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private int clanId_;
    public int ClanId {
      get { return clanId_; }
    }
    
    private int banTime_;
    public int BanTime {
      get { return banTime_; }
    }
    
    /// <summary>
    /// Both fields are always written, in field order.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, clanId_);
      output.WriteInt32(2, banTime_);
      return;
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Example: clan id 5 and ban time 200 cost 1+1 and 1+2 bytes, 5 bytes in total, since 200
    /// needs two seven-bit varint groups.
    /// </summary>
    private int CalcSerializedSize() {
      int currentSize = 0;
      currentSize += pb::CodedOutputStream.ComputeInt32Size(1, clanId_);
      currentSize += pb::CodedOutputStream.ComputeInt32Size(2, banTime_);
      return currentSize;
    }
    
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Equal only when the argument is a BannedClan with the same id and ban time.
    /// </summary>
    public override  bool Equals(object obj) {
      BannedClan other = obj as BannedClan;
      if (other == null) return false;
      if (ClanId != other.ClanId) return false;
      if (BanTime != other.BanTime) return false;
      return true;
    }

    public override void PrintTo(StringBuilder writer) {
      PrintField("clanId", true, clanId_, writer);
      PrintField("banTime", true, banTime_, writer);
    }
  }
  
  /// <summary>
  /// Holds the extension objects for BaseClanEvent. Each event message's static Event field is
  /// assigned in this class's static constructor.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ClanEvents {
    /// <summary>
    /// Adds the 16 event extensions to the registry. Calling this method first runs ClanEvents'
    /// static constructor, so every Event field read here has already been assigned. A registry
    /// filled this way lets ParseUnknownField in BaseClanEvent match fields 10 to 25 to their event
    /// messages.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.ServerInteraction.MembersChangedEvent.Event);
      registry.Add(global::Sh.ServerInteraction.RoleChangedEvent.Event);
      registry.Add(global::Sh.ServerInteraction.JoinRequestEvent.Event);
      registry.Add(global::Sh.ServerInteraction.JoinRequestDispatchedEvent.Event);
      registry.Add(global::Sh.ServerInteraction.ClanMessageEvent.Event);
      registry.Add(global::Sh.ServerInteraction.DonateBidEvent.Event);
      registry.Add(global::Sh.ServerInteraction.DuelBidEvent.Event);
      registry.Add(global::Sh.ServerInteraction.DuelBidCanceledEvent.Event);
      registry.Add(global::Sh.ServerInteraction.DuelResultEvent.Event);
      registry.Add(global::Sh.ServerInteraction.StartSearchingForClanWarEvent.Event);
      registry.Add(global::Sh.ServerInteraction.CancelSearchingForClanWarEvent.Event);
      registry.Add(global::Sh.ServerInteraction.GiveOutClanWarRewardEvent.Event);
      registry.Add(global::Sh.ServerInteraction.MessageOfTheDayEvent.Event);
      registry.Add(global::Sh.ServerInteraction.ClanGiftEvent.Event);
      registry.Add(global::Sh.ServerInteraction.ChangeRoleAliasEvent.Event);
      registry.Add(global::Sh.ServerInteraction.CoopClanEvent.Event);
    }
    
    /// <summary>
    /// Holds null. The reads of it in this document exist only to trigger this class's static
    /// constructor.
    /// </summary>
    internal static readonly object Descriptor;
    /// <summary>
    /// Each extension extends BaseClanEvent with a Message field type and passes the event's
    /// DefaultInstance as its message prototype. Reading BaseClanEvent.DefaultInstance here runs
    /// BaseClanEvent's static constructor if it has not run yet.
    /// </summary>
    static ClanEvents() {
      Descriptor = null;
      // MembersChangedEvent takes field 10, and each following line uses the next number up to
      // CoopClanEvent at 25. Numbers must stay unique, because a registry finds an extension by
      // its containing type and field number.
      global::Sh.ServerInteraction.MembersChangedEvent.Event = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.MembersChangedEvent>("Sh.ServerInteraction.MembersChangedEvent.event", global::Sh.ServerInteraction.BaseClanEvent.DefaultInstance, null, global::Sh.ServerInteraction.MembersChangedEvent.DefaultInstance, null, 10, pbd::FieldType.Message);
      global::Sh.ServerInteraction.RoleChangedEvent.Event = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.RoleChangedEvent>("Sh.ServerInteraction.RoleChangedEvent.event", global::Sh.ServerInteraction.BaseClanEvent.DefaultInstance, null, global::Sh.ServerInteraction.RoleChangedEvent.DefaultInstance, null, 11, pbd::FieldType.Message);
      global::Sh.ServerInteraction.JoinRequestEvent.Event = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.JoinRequestEvent>("Sh.ServerInteraction.JoinRequestEvent.event", global::Sh.ServerInteraction.BaseClanEvent.DefaultInstance, null, global::Sh.ServerInteraction.JoinRequestEvent.DefaultInstance, null, 12, pbd::FieldType.Message);
      global::Sh.ServerInteraction.JoinRequestDispatchedEvent.Event = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.JoinRequestDispatchedEvent>("Sh.ServerInteraction.JoinRequestDispatchedEvent.event", global::Sh.ServerInteraction.BaseClanEvent.DefaultInstance, null, global::Sh.ServerInteraction.JoinRequestDispatchedEvent.DefaultInstance, null, 13, pbd::FieldType.Message);
      global::Sh.ServerInteraction.ClanMessageEvent.Event = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.ClanMessageEvent>("Sh.ServerInteraction.ClanMessageEvent.event", global::Sh.ServerInteraction.BaseClanEvent.DefaultInstance, null, global::Sh.ServerInteraction.ClanMessageEvent.DefaultInstance, null, 14, pbd::FieldType.Message);
      global::Sh.ServerInteraction.DonateBidEvent.Event = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.DonateBidEvent>("Sh.ServerInteraction.DonateBidEvent.event", global::Sh.ServerInteraction.BaseClanEvent.DefaultInstance, null, global::Sh.ServerInteraction.DonateBidEvent.DefaultInstance, null, 15, pbd::FieldType.Message);
      global::Sh.ServerInteraction.DuelBidEvent.Event = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.DuelBidEvent>("Sh.ServerInteraction.DuelBidEvent.event", global::Sh.ServerInteraction.BaseClanEvent.DefaultInstance, null, global::Sh.ServerInteraction.DuelBidEvent.DefaultInstance, null, 16, pbd::FieldType.Message);
      global::Sh.ServerInteraction.DuelBidCanceledEvent.Event = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.DuelBidCanceledEvent>("Sh.ServerInteraction.DuelBidCanceledEvent.event", global::Sh.ServerInteraction.BaseClanEvent.DefaultInstance, null, global::Sh.ServerInteraction.DuelBidCanceledEvent.DefaultInstance, null, 17, pbd::FieldType.Message);
      global::Sh.ServerInteraction.DuelResultEvent.Event = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.DuelResultEvent>("Sh.ServerInteraction.DuelResultEvent.event", global::Sh.ServerInteraction.BaseClanEvent.DefaultInstance, null, global::Sh.ServerInteraction.DuelResultEvent.DefaultInstance, null, 18, pbd::FieldType.Message);
      global::Sh.ServerInteraction.StartSearchingForClanWarEvent.Event = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.StartSearchingForClanWarEvent>("Sh.ServerInteraction.StartSearchingForClanWarEvent.event", global::Sh.ServerInteraction.BaseClanEvent.DefaultInstance, null, global::Sh.ServerInteraction.StartSearchingForClanWarEvent.DefaultInstance, null, 19, pbd::FieldType.Message);
      global::Sh.ServerInteraction.CancelSearchingForClanWarEvent.Event = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.CancelSearchingForClanWarEvent>("Sh.ServerInteraction.CancelSearchingForClanWarEvent.event", global::Sh.ServerInteraction.BaseClanEvent.DefaultInstance, null, global::Sh.ServerInteraction.CancelSearchingForClanWarEvent.DefaultInstance, null, 20, pbd::FieldType.Message);
      global::Sh.ServerInteraction.GiveOutClanWarRewardEvent.Event = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.GiveOutClanWarRewardEvent>("Sh.ServerInteraction.GiveOutClanWarRewardEvent.event", global::Sh.ServerInteraction.BaseClanEvent.DefaultInstance, null, global::Sh.ServerInteraction.GiveOutClanWarRewardEvent.DefaultInstance, null, 21, pbd::FieldType.Message);
      global::Sh.ServerInteraction.MessageOfTheDayEvent.Event = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.MessageOfTheDayEvent>("Sh.ServerInteraction.MessageOfTheDayEvent.event", global::Sh.ServerInteraction.BaseClanEvent.DefaultInstance, null, global::Sh.ServerInteraction.MessageOfTheDayEvent.DefaultInstance, null, 22, pbd::FieldType.Message);
      global::Sh.ServerInteraction.ClanGiftEvent.Event = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.ClanGiftEvent>("Sh.ServerInteraction.ClanGiftEvent.event", global::Sh.ServerInteraction.BaseClanEvent.DefaultInstance, null, global::Sh.ServerInteraction.ClanGiftEvent.DefaultInstance, null, 23, pbd::FieldType.Message);
      global::Sh.ServerInteraction.ChangeRoleAliasEvent.Event = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.ChangeRoleAliasEvent>("Sh.ServerInteraction.ChangeRoleAliasEvent.event", global::Sh.ServerInteraction.BaseClanEvent.DefaultInstance, null, global::Sh.ServerInteraction.ChangeRoleAliasEvent.DefaultInstance, null, 24, pbd::FieldType.Message);
      global::Sh.ServerInteraction.CoopClanEvent.Event = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.CoopClanEvent>("Sh.ServerInteraction.CoopClanEvent.event", global::Sh.ServerInteraction.BaseClanEvent.DefaultInstance, null, global::Sh.ServerInteraction.CoopClanEvent.DefaultInstance, null, 25, pbd::FieldType.Message);
    }
    
  }
  #region Messages
  /// <summary>
  /// Common envelope for clan events: type, id and creation time in fields 1 to 3. The per-event
  /// message travels as one of the extensions ClanEvents defines at numbers 10 to 25.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BaseClanEvent : pb::ExtendableMessageLite<BaseClanEvent> {
    private BaseClanEvent() { }
    private static readonly BaseClanEvent defaultInstance;
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Values go on the wire as varints by number, so renumbering an entry changes the meaning of
      /// already encoded events. INVALID = 0 is what an absent type reads as.
      /// </summary>
      public enum Type {
        INVALID = 0,
        JOIN_NEW_MEMBER = 1,
        LEAVE = 2,
        KICK = 3,
        ROLE_CHANGED = 4,
        JOIN_REQUEST_RECEIVED = 5,
        JOIN_REQUEST_DISPATCHED = 6,
        CLAN_MSG = 7,
        DONATE_BID = 8,
        DUEL_BID = 9,
        DUEL_BID_CANCELED = 10,
        DUEL_RESULT = 11,
        START_SEARCHING_CLAN_WARS = 12,
        CANCEL_SEARCHING_CLAN_WARS = 13,
        GIVE_OUT_CLAN_WAR_REWARD = 14,
        MESSAGE_OF_THE_DAY = 15,
        CLAN_GIFT = 16,
        CHANGE_ROLE_ALIAS = 17,
        COOP_INITIATE = 18,
        COOP_ACCEPTED = 19,
        COOP_CANCELED = 20,
      }
      
    }
    #endregion
    
    /// <summary>
    /// A null type leaves hasType false and type_ at its enum default, so WriteTo omits field 1. Id
    /// and create time are always stored and written.
    /// </summary>
    public BaseClanEvent(long _id, int _createTime, Types.Type? _type) {
      if (_type != null) {
        type_ = _type.Value;
        hasType = true;
      }
      id_ = _id;
      createTime_ = _createTime;
    }

    /// <summary>
    /// Tag 8 is the type enum, 16 the int64 id and 24 the int32 create time. hasType is set only
    /// when ReadEnum reports that it read a value. Extension fields reach the default branch, where
    /// ParseUnknownField can use the registry to parse them.
    /// </summary>
    public BaseClanEvent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            if (input.ReadEnum(ref type_)) {
              hasType = true;
            }
            break;
          }
          case 16: {
            input.ReadInt64(out id_);
            break;
          }
          case 24: {
            input.ReadInt32(out createTime_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// defaultInstance must be assigned before ClanEvents is touched, because ClanEvents' static
    /// constructor reads BaseClanEvent.DefaultInstance. The default passes null for the type, so
    /// its type is absent and reads INVALID.
    /// </summary>
    static BaseClanEvent() {
      defaultInstance = new BaseClanEvent(0L, 0, null);
      // Reading ClanEvents.Descriptor runs ClanEvents' static constructor, so the event extensions
      // exist from the first use of BaseClanEvent.
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanEvents.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BaseClanEvent(input, extensionRegistry);
    }
    
    public static BaseClanEvent DefaultInstance {
      get { return defaultInstance; }
    }

    public override BaseClanEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Presence flag for field 1. Only type has one; id and create time are written even when zero.
    /// </summary>
    private bool hasType;
    public bool HasType {
      get { return hasType; }
    }
    private Types.Type type_;
    public Types.Type Type {
      get { return type_; }
    }
    
    private long id_;
    public long Id {
      get { return id_; }
    }
    
    private int createTime_;
    public int CreateTime {
      get { return createTime_; }
    }
    
    /// <summary>
    /// The extension writer is created before the regular fields, and WriteUntil runs last with
    /// 536870912, which is 2^29, one above the largest legal field number. All extensions are
    /// therefore written after fields 1 to 3, keeping the output in field-number order.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      pb::ExtendableMessageLite<BaseClanEvent>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      if (hasType) {
        output.WriteEnum(1, (int) type_, type_);
      }
      output.WriteInt64(2, id_);
      output.WriteInt32(3, createTime_);
      extensionWriter.WriteUntil(536870912, output);
      return;
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Type counts only when present, and extension bytes come from ExtensionsSerializedSize.
    /// Example: no type, id 1, create time 0 and no extensions gives 2 + 2 = 4 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int currentSize = 0;
      if (hasType) {
        currentSize += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      currentSize += pb::CodedOutputStream.ComputeInt64Size(2, id_);
      currentSize += pb::CodedOutputStream.ComputeInt32Size(3, createTime_);
      currentSize += ExtensionsSerializedSize;
      return currentSize;
    }
    
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Unequal if only one side has a type, or both have different types. When neither has a type,
    /// the stored enum values are not compared. Extensions are compared last through base.Equals.
    /// </summary>
    public override  bool Equals(object obj) {
      BaseClanEvent other = obj as BaseClanEvent;
      if (other == null) return false;
      if (hasType != other.hasType || (hasType && !Type.Equals(other.Type))) return false;
      if (Id != other.Id) return false;
      if (CreateTime != other.CreateTime) return false;
      if (!base.Equals(other)) return false;
      return true;
    }

    /// <summary>
    /// Passes hasType where the other fields pass true, so an absent type is handled as not set.
    /// </summary>
    public override void PrintTo(StringBuilder writer) {
      PrintField("type", hasType, type_, writer);
      PrintField("id", true, id_, writer);
      PrintField("createTime", true, createTime_, writer);
      base.PrintTo(writer);
    }
  }
  
  /// <summary>
  /// Holds a list of BaseClanEvent messages and a list of Character messages as repeated fields 1
  /// and 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanEventsView : pb::GeneratedMessageLite<ClanEventsView> {
    private static readonly ClanEventsView defaultInstance;
    /// <summary>
    /// A null list becomes a cached empty read-only collection. A non-null list is wrapped, not
    /// copied, by ReadOnlyCollection, so later changes to the caller's list show through this
    /// message.
    /// </summary>
    public ClanEventsView(global::System.Collections.Generic.IList<global::Sh.ServerInteraction.BaseClanEvent> _events, global::System.Collections.Generic.IList<global::Sh.ServerInteraction.Character> _characters) {
      events_ = _events == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BaseClanEvent>() : new ReadOnlyCollection<global::Sh.ServerInteraction.BaseClanEvent>(_events);
      characters_ = _characters == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.Character>() : new ReadOnlyCollection<global::Sh.ServerInteraction.Character>(_characters);
    }

    /// <summary>
    /// Tags 10 and 18 are fields 1 and 2 with the length-delimited wire type. ReadMessageArray
    /// builds elements from the given default instance and assigns the resulting list to the field.
    /// Events are read with the extension registry so their event extensions can be parsed.
    /// </summary>
    public ClanEventsView(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            events_ = input.ReadMessageArray<global::Sh.ServerInteraction.BaseClanEvent>(tag, global::Sh.ServerInteraction.BaseClanEvent.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            characters_ = input.ReadMessageArray<global::Sh.ServerInteraction.Character>(tag, global::Sh.ServerInteraction.Character.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // After the loop ends normally, a list that never appeared becomes the cached empty
      // collection, so Count can be read without a null check.
      if (events_ == null) {
        events_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BaseClanEvent>();
      }
      if (characters_ == null) {
        characters_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.Character>();
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// The default has two empty lists. The ClanEvents.Descriptor read runs ClanEvents' static
    /// constructor, which creates the event extensions.
    /// </summary>
    static ClanEventsView() {
      defaultInstance = new ClanEventsView(null, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanEvents.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanEventsView(input, extensionRegistry);
    }
    
    public static ClanEventsView DefaultInstance {
      get { return defaultInstance; }
    }

    public override ClanEventsView DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Reads Count directly, so it relies on events_ holding a collection.
    /// </summary>
    public bool EventsNullOrEmpty {
      get { return events_.Count == 0; }
    }
    private ReadOnlyCollection<global::Sh.ServerInteraction.BaseClanEvent> events_;
    public ReadOnlyCollection<global::Sh.ServerInteraction.BaseClanEvent> EventsList {
      get { return events_; }
    }
    
    /// <summary>
    /// Reads Count directly, so it relies on characters_ holding a collection.
    /// </summary>
    public bool CharactersNullOrEmpty {
      get { return characters_.Count == 0; }
    }
    private ReadOnlyCollection<global::Sh.ServerInteraction.Character> characters_;
    public ReadOnlyCollection<global::Sh.ServerInteraction.Character> CharactersList {
      get { return characters_; }
    }
    
    /// <summary>
    /// Null or empty lists are skipped entirely. A non-empty list is written as a tag, a length and
    /// a body for each element, events before characters.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (events_ != null && events_.Count > 0) {
        output.WriteMessageArray(1, events_);
      }
      if (characters_ != null && characters_.Count > 0) {
        output.WriteMessageArray(2, characters_);
      }
      return;
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Each element costs its tag byte, a varint length and its own SerializedSize, and empty lists
    /// add 0. Example: two events of 4 bytes each give 2 * (1 + 1 + 4) = 12 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int currentSize = 0;
      if (events_ != null) {
        foreach (global::Sh.ServerInteraction.BaseClanEvent element in events_) {
          currentSize += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (characters_ != null) {
        foreach (global::Sh.ServerInteraction.Character element in characters_) {
          currentSize += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return currentSize;
    }
    
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Sharing the same collection instance, such as the cached empty one, counts as equal without
    /// looping. Otherwise the lists must match in length and element by element in order, using
    /// each element's Equals.
    /// </summary>
    public override  bool Equals(object obj) {
      ClanEventsView other = obj as ClanEventsView;
      if (other == null) return false;
      if (events_ != other.events_) {
        if (events_.Count != other.events_.Count) return false;
        for (int i = 0; i < events_.Count; ++i) {
          if (!events_[i].Equals(other.events_[i])) return false;
        }
      }
      if (characters_ != other.characters_) {
        if (characters_.Count != other.characters_.Count) return false;
        for (int i = 0; i < characters_.Count; ++i) {
          if (!characters_[i].Equals(other.characters_[i])) return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Prints both lists under their proto field names, events first.
    /// </summary>
    public override void PrintTo(StringBuilder writer) {
      PrintField("events", events_, writer);
      PrintField("characters", characters_, writer);
    }
  }
  
  
  /// <summary>
  /// Pairs a member id (field 1, int32) with a ClanMemberRole (field 2, enum). Neither has a
  /// presence flag, so both are always written.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanMemberRoleToken : pb::GeneratedMessageLite<ClanMemberRoleToken> {
    private ClanMemberRoleToken() { }
    private static readonly ClanMemberRoleToken defaultInstance;
    /// <summary>
    /// Stores both values as given, including a role of NO_ROLE.
    /// </summary>
    public ClanMemberRoleToken(int _memberId, ClanMemberRole _role) {
      memberId_ = _memberId;
      role_ = _role;
    }

    /// <summary>
    /// Tag 8 is the member id and tag 16 the role. Unlike BaseClanEvent's type, the result of
    /// ReadEnum is not kept, so the role carries no presence state.
    /// </summary>
    public ClanMemberRoleToken(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out memberId_);
            break;
          }
          case 16: {
            input.ReadEnum(ref role_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// The default pairs member 0 with ClanMemberRole.NO_ROLE. The ClanEvents.Descriptor read
    /// triggers ClanEvents' static constructor.
    /// </summary>
    static ClanMemberRoleToken() {
      defaultInstance = new ClanMemberRoleToken(0, ClanMemberRole.NO_ROLE);
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanEvents.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanMemberRoleToken(input, extensionRegistry);
    }
    
    public static ClanMemberRoleToken DefaultInstance {
      get { return defaultInstance; }
    }

    public override ClanMemberRoleToken DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private int memberId_;
    public int MemberId {
      get { return memberId_; }
    }
    
    private ClanMemberRole role_;
    public ClanMemberRole Role {
      get { return role_; }
    }
    
    /// <summary>
    /// The role is written as its numeric value, even when it is NO_ROLE.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, memberId_);
      output.WriteEnum(2, (int) role_, role_);
      return;
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// The enum size uses the role's numeric value as a varint. For example, member 7 with a role
    /// whose value is 2 costs 2 + 2 = 4 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int currentSize = 0;
      currentSize += pb::CodedOutputStream.ComputeInt32Size(1, memberId_);
      currentSize += pb::CodedOutputStream.ComputeEnumSize(2, (int) Role);
      return currentSize;
    }
    
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Equal only when the argument is a ClanMemberRoleToken with the same member id and role.
    /// </summary>
    public override  bool Equals(object obj) {
      ClanMemberRoleToken other = obj as ClanMemberRoleToken;
      if (other == null) return false;
      if (MemberId != other.MemberId) return false;
      if (Role != other.Role) return false;
      return true;
    }

    public override void PrintTo(StringBuilder writer) {
      PrintField("memberId", true, memberId_, writer);
      PrintField("role", true, role_, writer);
    }
  }
  
  #endregion
  
}
