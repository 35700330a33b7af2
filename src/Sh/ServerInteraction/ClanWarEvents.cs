/*
 * Defines six immutable clan event messages in protocol buffer lite form, each carried as an
 * extension of BaseClanEvent under the field number in its EventFieldNumber (19 to 24). Each type
 * follows the same pattern. A shared default instance is built in the static constructor. A public
 * constructor takes every field. A stream constructor parses wire tags straight into readonly
 * fields. WriteTo and CalcSerializedSize emit and measure the fields in ascending field-number
 * order. Equals compares field by field. PrintTo hands each field to PrintField with a flag saying
 * whether it counts as set.
 */
#pragma warning disable 1591, 0612
using System;
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class StartSearchingForClanWarEvent : pb::GeneratedMessageLite<StartSearchingForClanWarEvent> {
    /// <summary>
    /// Built once in the static constructor and handed out by DefaultInstance and
    /// DefaultInstanceForType; because every field is readonly, sharing the one instance cannot let
    /// a caller change it.
    /// </summary>
    private static readonly StartSearchingForClanWarEvent defaultInstance;

    /// <summary>
    /// Reading ClanEvents.Descriptor makes the runtime run ClanEvents' static initialization as
    /// part of this type's; the comparison result itself is thrown away.
    /// </summary>
    static StartSearchingForClanWarEvent() {
      defaultInstance = new StartSearchingForClanWarEvent(null, 0);
      object.ReferenceEquals(ClanEvents.Descriptor, null);
    }

    /// <summary>
    /// Builds a fresh instance through the parsing constructor and ignores this instance's own
    /// fields, so calling it on the shared default instance is enough.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new StartSearchingForClanWarEvent(input, extensionRegistry);
    }
    
    public static StartSearchingForClanWarEvent DefaultInstance {
      get { return defaultInstance; }
    }

    public override StartSearchingForClanWarEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Field number under which this message sits as an extension of BaseClanEvent; the siblings
    /// below use 20 through 24, and each number must stay distinct.
    /// </summary>
    public const int EventFieldNumber = 19;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.StartSearchingForClanWarEvent> Event;


    

    /// <summary>
    /// Stays null when the stream has no field 1 or when the caller passes null; WriteTo and
    /// CalcSerializedSize then skip field 1 entirely.
    /// </summary>
    private readonly global::Sh.ServerInteraction.ClanMemberRoleToken initiator_;
    
    /// <summary>
    /// An int32 varint on the wire as field 2; it is 0 when the stream omits it.
    /// </summary>
    private readonly int endTime_;
    
    private StartSearchingForClanWarEvent() {
    }
    
    /// <summary>
    /// Stores the arguments as given, with no checks; a null initiator is allowed and means field 1
    /// is omitted on write.
    /// </summary>
    public StartSearchingForClanWarEvent(global::Sh.ServerInteraction.ClanMemberRoleToken _initiator, int _endTime) {
      this.initiator_ = _initiator;
      this.endTime_ = _endTime;
    }
    
    /// <summary>
    /// Parsing runs inside a constructor because readonly fields may be passed as out or ref only
    /// there. Each tag packs the field number and wire type as (field &lt;&lt; 3) | type, so 10 is
    /// field 1 length-delimited and 16 is field 2 varint. ReadTag returning false ends the loop at
    /// the end of input.
    /// </summary>
    public StartSearchingForClanWarEvent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // A zero tag cannot name any field, so the parse stops with an exception instead of
            // looping on it.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag marks the end of this message when it is embedded as a group, so
            // parsing returns here and leaves the rest of the stream to the caller.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any tag not matched below, including a known field number arriving with an
            // unexpected wire type (for example field 1 as varint, tag 8), is handed to
            // ParseUnknownField rather than rejected.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // Assigns rather than merges, so if field 1 appears twice the last occurrence replaces
            // the earlier one.
            initiator_ = input.ReadMessage<global::Sh.ServerInteraction.ClanMemberRoleToken>(global::Sh.ServerInteraction.ClanMemberRoleToken.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            // A repeated field 2 overwrites, so the last value read wins.
            input.ReadInt32(out endTime_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    

    
    public global::Sh.ServerInteraction.ClanMemberRoleToken Initiator {
      get { return initiator_; }
    }
    
    public int EndTime {
      get { return endTime_; }
    }
    
    #region Serialize & Size
    /// <summary>
    /// Fields are written in field-number order, 1 then 2; the result of the CalcSerializedSize
    /// call is discarded.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (initiator_ != null) {
        output.WriteMessage(1, initiator_);
      }
      // Written even when 0, so a default-valued endTime still costs two bytes on the wire.
      output.WriteInt32(2, endTime_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Must mirror WriteTo field for field. Worked numbers: with no initiator and endTime 0, field
    /// 2 costs 1 tag byte plus 1 varint byte, so the total is 2; a negative endTime is
    /// sign-extended to a 10-byte varint, giving 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (initiator_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, initiator_);
      }
      size += pb::CodedOutputStream.ComputeInt32Size(2, endTime_);
      return size;
    }
    #endregion
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      StartSearchingForClanWarEvent other = obj as StartSearchingForClanWarEvent;
      if (other == null) {
        return false;
      }
      // Two null initiators count as equal, null against non-null does not, and a non-null
      // initiator delegates to its own Equals, which also covers the case where other.initiator_
      // is null.
      if (initiator_ == null && other.initiator_ != null || initiator_ != null && !initiator_.Equals(other.initiator_)) return false;
      if (endTime_ != other.endTime_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Unlike CancelSearchingForClanWarEvent, the presence flag here is fixed at true, so a null
      // initiator is still passed to PrintField as set.
      PrintField("initiator", true, initiator_, writer);
      PrintField("endTime", true, endTime_, writer);
    }
    #region Static Methods
    #endregion
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CancelSearchingForClanWarEvent : pb::GeneratedMessageLite<CancelSearchingForClanWarEvent> {
    private static readonly CancelSearchingForClanWarEvent defaultInstance;

    static CancelSearchingForClanWarEvent() {
      // The default instance carries CANCELED_BY_USER and no initiator, so it encodes as field 1
      // alone.
      defaultInstance = new CancelSearchingForClanWarEvent(global::Sh.ServerInteraction.CancelSearchingForClanWarEvent.Types.CancelClanWarReason.CANCELED_BY_USER, null);
      object.ReferenceEquals(ClanEvents.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CancelSearchingForClanWarEvent(input, extensionRegistry);
    }
    
    public static CancelSearchingForClanWarEvent DefaultInstance {
      get { return defaultInstance; }
    }

    public override CancelSearchingForClanWarEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int EventFieldNumber = 20;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.CancelSearchingForClanWarEvent> Event;


    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// No member has the value 0, so the enum's default value names none of these reasons.
      /// </summary>
      public enum CancelClanWarReason {
        CANCELED_BY_USER = 1,
        DID_NOT_FOUND = 2,
        TOO_FEW_MEMBERS = 3,
      }
      
    }
    #endregion
    

    /// <summary>
    /// The initializer runs before every constructor body, the parsing one included, so a stream
    /// without field 1 leaves Reason at CANCELED_BY_USER rather than at an unnamed 0.
    /// </summary>
    private readonly global::Sh.ServerInteraction.CancelSearchingForClanWarEvent.Types.CancelClanWarReason reason_ = global::Sh.ServerInteraction.CancelSearchingForClanWarEvent.Types.CancelClanWarReason.CANCELED_BY_USER;
    
    private readonly global::Sh.ServerInteraction.ClanMemberRoleToken initiator_;
    
    private CancelSearchingForClanWarEvent() {
    }
    
    public CancelSearchingForClanWarEvent(global::Sh.ServerInteraction.CancelSearchingForClanWarEvent.Types.CancelClanWarReason _reason, global::Sh.ServerInteraction.ClanMemberRoleToken _initiator) {
      this.reason_ = _reason;
      this.initiator_ = _initiator;
    }
    
    public CancelSearchingForClanWarEvent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Tag 8 is field 1 as a varint; passing by ref lets ReadEnum update reason_ in place.
            input.ReadEnum<Types.CancelClanWarReason>(ref reason_);
            break;
          }
          case 18: {
            // Tag 18 is field 2 length-delimited; a repeated field 2 replaces the earlier
            // initiator rather than merging into it.
            initiator_ = input.ReadMessage<global::Sh.ServerInteraction.ClanMemberRoleToken>(global::Sh.ServerInteraction.ClanMemberRoleToken.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public global::Sh.ServerInteraction.CancelSearchingForClanWarEvent.Types.CancelClanWarReason Reason {
      get { return reason_; }
    }
    
    /// <summary>
    /// Presence is simply non-null, which is also the condition WriteTo and CalcSerializedSize use
    /// for field 2.
    /// </summary>
    public bool HasInitiator {
       get { return initiator_ != null; }
    }
    public global::Sh.ServerInteraction.ClanMemberRoleToken Initiator {
      get { return initiator_; }
    }
    
    #region Serialize & Size
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The reason is always written, even when it holds the initializer value, so every encoding
      // has field 1.
      output.WriteEnum(1, (int)reason_, reason_);
      if (initiator_ != null) {
        output.WriteMessage(2, initiator_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      // Reads through the Reason property, which returns reason_, so the size matches what WriteTo
      // emits.
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Reason);
      if (initiator_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, initiator_);
      }
      return size;
    }
    #endregion
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      CancelSearchingForClanWarEvent other = obj as CancelSearchingForClanWarEvent;
      if (other == null) {
        return false;
      }
      if (reason_ != other.reason_) return false;
      if (initiator_ == null && other.initiator_ != null || initiator_ != null && !initiator_.Equals(other.initiator_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("reason", true, reason_, writer);
      // Unlike reason, which is always printed, initiator is printed as set only when HasInitiator
      // is true.
      PrintField("initiator", HasInitiator, initiator_, writer);
    }
    #region Static Methods
    #endregion
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class GiveOutClanWarRewardEvent : pb::GeneratedMessageLite<GiveOutClanWarRewardEvent> {
    private static readonly GiveOutClanWarRewardEvent defaultInstance;

    static GiveOutClanWarRewardEvent() {
      // The default instance has zero times and ids and no reward, so its encoding is three
      // two-byte varint fields and no field 4.
      defaultInstance = new GiveOutClanWarRewardEvent(0, 0, 0, null);
      object.ReferenceEquals(ClanEvents.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GiveOutClanWarRewardEvent(input, extensionRegistry);
    }
    
    public static GiveOutClanWarRewardEvent DefaultInstance {
      get { return defaultInstance; }
    }

    public override GiveOutClanWarRewardEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int EventFieldNumber = 21;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.GiveOutClanWarRewardEvent> Event;


    

    /// <summary>
    /// Fields 1 to 3 are plain int32 varints with no presence tracking, so 0 cannot be told apart
    /// from an absent field.
    /// </summary>
    private readonly int startTime_;
    
    private readonly int rewardId_;
    
    private readonly int awardedMemberId_;
    
    /// <summary>
    /// The only field of this type with presence; null means field 4 is omitted on write and
    /// HasReward is false.
    /// </summary>
    private readonly global::Sh.Settings.Reward reward_;
    
    private GiveOutClanWarRewardEvent() {
    }
    
    public GiveOutClanWarRewardEvent(int _startTime, int _rewardId, int _awardedMemberId, global::Sh.Settings.Reward _reward) {
      this.startTime_ = _startTime;
      this.rewardId_ = _rewardId;
      this.awardedMemberId_ = _awardedMemberId;
      this.reward_ = _reward;
    }
    
    public GiveOutClanWarRewardEvent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Tags 8, 16 and 24 are fields 1, 2 and 3 as varints; tag 34 below is field 4
            // length-delimited.
            input.ReadInt32(out startTime_);
            break;
          }
          case 16: {
            input.ReadInt32(out rewardId_);
            break;
          }
          case 24: {
            input.ReadInt32(out awardedMemberId_);
            break;
          }
          case 34: {
            // A repeated field 4 replaces the earlier reward instead of merging into it.
            reward_ = input.ReadMessage<global::Sh.Settings.Reward>(global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    

    
    public int StartTime {
      get { return startTime_; }
    }
    
    public int RewardId {
      get { return rewardId_; }
    }
    
    public int AwardedMemberId {
      get { return awardedMemberId_; }
    }
    
    public bool HasReward {
       get { return reward_ != null; }
    }
    public global::Sh.Settings.Reward Reward {
      get { return reward_; }
    }
    
    #region Serialize & Size
    /// <summary>
    /// Writes all three ints unconditionally, then the reward only when present. For example,
    /// startTime 5, rewardId 2, awardedMemberId 7 and no reward give 6 bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, startTime_);
      output.WriteInt32(2, rewardId_);
      output.WriteInt32(3, awardedMemberId_);
      if (reward_ != null) {
        output.WriteMessage(4, reward_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, startTime_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, rewardId_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, awardedMemberId_);
      if (reward_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, reward_);
      }
      return size;
    }
    #endregion
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      GiveOutClanWarRewardEvent other = obj as GiveOutClanWarRewardEvent;
      if (other == null) {
        return false;
      }
      if (startTime_ != other.startTime_) return false;
      if (rewardId_ != other.rewardId_) return false;
      if (awardedMemberId_ != other.awardedMemberId_) return false;
      // Same null rule as the other message fields: both null is equal, exactly one null is not.
      if (reward_ == null && other.reward_ != null || reward_ != null && !reward_.Equals(other.reward_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("startTime", true, startTime_, writer);
      PrintField("rewardId", true, rewardId_, writer);
      PrintField("awardedMemberId", true, awardedMemberId_, writer);
      PrintField("reward", HasReward, reward_, writer);
    }
    #region Static Methods
    #endregion
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class MessageOfTheDayEvent : pb::GeneratedMessageLite<MessageOfTheDayEvent> {
    private static readonly MessageOfTheDayEvent defaultInstance;

    static MessageOfTheDayEvent() {
      // The cast picks the string overload; the default instance's text is null.
      defaultInstance = new MessageOfTheDayEvent((string)null);
      object.ReferenceEquals(ClanEvents.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new MessageOfTheDayEvent(input, extensionRegistry);
    }
    
    public static MessageOfTheDayEvent DefaultInstance {
      get { return defaultInstance; }
    }

    public override MessageOfTheDayEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int EventFieldNumber = 22;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.MessageOfTheDayEvent> Event;


    

    /// <summary>
    /// The only field, written as field 1 and read from tag 10 (field 1, length-delimited).
    /// </summary>
    private readonly string text_;
    
    public MessageOfTheDayEvent(string _text) {
      this.text_ = _text;
    }
    
    public MessageOfTheDayEvent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // A repeated field 1 overwrites, so the last string read wins.
            input.ReadString(out text_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    

    
    public string Text {
      get { return text_; }
    }
    
    #region Serialize & Size
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Field 1 is written on every call, with no presence check on text_.
      output.WriteString(1, text_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, text_);
      return size;
    }
    #endregion
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      MessageOfTheDayEvent other = obj as MessageOfTheDayEvent;
      if (other == null) {
        return false;
      }
      // The string inequality operator compares contents, and two null texts count as equal.
      if (text_ != other.text_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("text", true, text_, writer);
    }
    #region Static Methods
    #endregion
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ClanGiftEvent : pb::GeneratedMessageLite<ClanGiftEvent> {
    private static readonly ClanGiftEvent defaultInstance;

    static ClanGiftEvent() {
      // The trailing null leaves HasTaken false in the default instance, with Taken false.
      defaultInstance = new ClanGiftEvent(0, 0, 0, 0, null);
      object.ReferenceEquals(ClanEvents.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanGiftEvent(input, extensionRegistry);
    }
    
    public static ClanGiftEvent DefaultInstance {
      get { return defaultInstance; }
    }

    public override ClanGiftEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int EventFieldNumber = 23;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.ClanGiftEvent> Event;


    

    private readonly int id_;
    
    private readonly int giftId_;
    
    private readonly int amount_;
    
    private readonly int giver_;
    
    /// <summary>
    /// hasTaken records whether taken_ was given at all, so a false Taken can be told apart from an
    /// absent field 6.
    /// </summary>
    private readonly bool hasTaken;private readonly bool taken_;
    
    private ClanGiftEvent() {
    }
    
    /// <summary>
    /// A null _taken leaves both flags false. Passing false sets hasTaken true and taken_ false, so
    /// WriteTo then emits field 6 with value false. Passing true emits field 6 with value true.
    /// </summary>
    public ClanGiftEvent(int _id, int _giftId, int _amount, int _giver, bool? _taken) {
      this.id_ = _id;
      this.giftId_ = _giftId;
      this.amount_ = _amount;
      this.giver_ = _giver;
      if (_taken != null) {
        this.taken_ = _taken.Value;hasTaken = true;
      }
    }
    
    public ClanGiftEvent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            input.ReadInt32(out giftId_);
            break;
          }
          case 24: {
            input.ReadInt32(out amount_);
            break;
          }
          case 32: {
            input.ReadInt32(out giver_);
            break;
          }
          // Tag 48 is field number 6 as a varint. This type reads and writes no field 5, so a tag
          // for it goes to ParseUnknownField like any other unmatched tag.
          case 48: {
            // Presence comes from ReadBool's return value, not from a fixed true.
            hasTaken = input.ReadBool(out taken_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    

    
    public int Id {
      get { return id_; }
    }
    
    public int GiftId {
      get { return giftId_; }
    }
    
    public int Amount {
      get { return amount_; }
    }
    
    public int Giver {
      get { return giver_; }
    }
    
    public bool HasTaken {
      get { return hasTaken; }
    }
    public bool Taken {
      get { return taken_; }
    }
    
    #region Serialize & Size
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fields 1 to 4 are always written; field 6 only when hasTaken, matching the same test in
      // CalcSerializedSize.
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteInt32(2, giftId_);
      output.WriteInt32(3, amount_);
      output.WriteInt32(4, giver_);
      if (hasTaken) {
        output.WriteBool(6, taken_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, giftId_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, amount_);
      size += pb::CodedOutputStream.ComputeInt32Size(4, giver_);
      if (hasTaken) {
        size += pb::CodedOutputStream.ComputeBoolSize(6, taken_);
      }
      return size;
    }
    #endregion
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      ClanGiftEvent other = obj as ClanGiftEvent;
      if (other == null) {
        return false;
      }
      if (id_ != other.id_) return false;
      if (giftId_ != other.giftId_) return false;
      if (amount_ != other.amount_) return false;
      if (giver_ != other.giver_) return false;
      // Instances must agree on presence, and taken_ is compared only when both have it, so two
      // events without field 6 are equal whatever their taken_ holds.
      if (hasTaken != other.hasTaken || hasTaken && !taken_.Equals(other.taken_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("giftId", true, giftId_, writer);
      PrintField("amount", true, amount_, writer);
      PrintField("giver", true, giver_, writer);
      // Printed as set only when field 6 was given, matching what WriteTo emits.
      PrintField("taken", hasTaken, taken_, writer);
    }
    #region Static Methods
    #endregion
  }

  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ChangeRoleAliasEvent : pb::GeneratedMessageLite<ChangeRoleAliasEvent> {
    private static readonly ChangeRoleAliasEvent defaultInstance;

    static ChangeRoleAliasEvent() {
      // The default instance holds NO_ROLE and a null alias.
      defaultInstance = new ChangeRoleAliasEvent(global::Sh.ServerInteraction.ClanMemberRole.NO_ROLE, null);
      object.ReferenceEquals(ClanEvents.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ChangeRoleAliasEvent(input, extensionRegistry);
    }
    
    public static ChangeRoleAliasEvent DefaultInstance {
      get { return defaultInstance; }
    }

    public override ChangeRoleAliasEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int EventFieldNumber = 24;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseClanEvent, global::Sh.ServerInteraction.ChangeRoleAliasEvent> Event;


    

    /// <summary>
    /// Has no initializer, so a stream without field 1 leaves role_ at the enum's zero value.
    /// </summary>
    private readonly global::Sh.ServerInteraction.ClanMemberRole role_;
    
    private readonly string alias_;
    
    private ChangeRoleAliasEvent() {
    }
    
    public ChangeRoleAliasEvent(global::Sh.ServerInteraction.ClanMemberRole _role, string _alias) {
      this.role_ = _role;
      this.alias_ = _alias;
    }
    
    public ChangeRoleAliasEvent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Tag 8 is field 1 as a varint; the enum is updated in place through ref.
            input.ReadEnum<global::Sh.ServerInteraction.ClanMemberRole>(ref role_);
            break;
          }
          case 18: {
            // Tag 18 is field 2 length-delimited; a repeated alias overwrites the earlier one.
            input.ReadString(out alias_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    

    
    public global::Sh.ServerInteraction.ClanMemberRole Role {
      get { return role_; }
    }
    
    public string Alias {
      get { return alias_; }
    }
    
    #region Serialize & Size
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Both fields are written on every call, and there is no presence check on alias_.
      output.WriteEnum(1, (int)role_, role_);
      output.WriteString(2, alias_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Role);
      size += pb::CodedOutputStream.ComputeStringSize(2, alias_);
      return size;
    }
    #endregion
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      ChangeRoleAliasEvent other = obj as ChangeRoleAliasEvent;
      if (other == null) {
        return false;
      }
      if (role_ != other.role_) return false;
      // Compares string contents, and two null aliases are equal.
      if (alias_ != other.alias_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("role", true, role_, writer);
      PrintField("alias", true, alias_, writer);
    }
    #region Static Methods
    #endregion
  }
  
}
#pragma warning restore 1591, 0612
