/*
 * Defines immutable protocol buffer lite messages that the server returns for removing an
 * obstacle, opening a chest, completing training, constructing a room and reporting quest state. A
 * message is built in one of two ways: from values through its public constructor, or by reading
 * wire tags from an ICodedInputStream in a parsing constructor, which Create exposes to the
 * library. Its fields are readonly, so after construction they are only read. WriteTo emits fields
 * in ascending field number, SerializedSize recomputes the byte count on every call, and Equals
 * compares field by field. Each type also declares a CmdFieldNumber, a static Cmd extension typed
 * on BaseResponse, and a static constructor that builds a shared zero-valued DefaultInstance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
    /// <summary>
    /// Holds an obstacle id and a list of rewards. The debugger attribute makes the debugger step
    /// over this class's members.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RemoveObstacleResponse : pb::GeneratedMessageLite<RemoveObstacleResponse> {
  /// <summary>
  /// Set once by the static constructor, holding obstacle id 0 and an empty rewards collection.
  /// DefaultInstance and DefaultInstanceForType both return it.
  /// </summary>
  private static readonly RemoveObstacleResponse defaultInstance;
  
    /// <summary>
    /// Extension field number for this message. Each response type in this file uses a different
    /// one (205, 206, 208, 210, 212).
    /// </summary>
    public const int CmdFieldNumber = 205;
     /// <summary>
     /// Static extension descriptor typed from BaseResponse to this message type.
     /// </summary>
     public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.RemoveObstacleResponse> Cmd;
    private readonly int obstacleId_;
    /// <summary>
    /// Once a constructor finishes normally this holds a collection, never null; the cached empty
    /// collection stands for "no rewards".
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
    
    /// <summary>
    /// Leaves obstacleId_ at 0 but still fills rewards_ with the cached empty collection, so
    /// reading Count does not hit null.
    /// </summary>
    private RemoveObstacleResponse() {
      rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
    }
    
    /// <summary>
    /// A null rewards list becomes the cached empty collection. A non-null list is wrapped by
    /// ReadOnlyCollection rather than copied, so later edits to the caller's list show through this
    /// message.
    /// </summary>
    public RemoveObstacleResponse(int _obstacleId, scg::IList<global::Sh.Settings.Reward> _rewards) {
      obstacleId_ = _obstacleId;
      rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new sco::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
    }

    /// <summary>
    /// Runs once before the type is first used and builds the zero-valued default instance.
    /// </summary>
    static RemoveObstacleResponse() {
      defaultInstance = new RemoveObstacleResponse(0, (scg::IList<global::Sh.Settings.Reward>)null);
      // Reading LocationResponses.Descriptor forces that type's static initialization to run
      // first; the comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }

    /// <summary>
    /// Lets an existing instance, such as a DefaultInstance passed as a prototype to
    /// ReadMessageArray, produce a fresh message parsed from the input.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RemoveObstacleResponse(input, extensionRegistry);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RemoveObstacleResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      // Reads tags until the stream reports none left. A tag packs (field << 3) | wire type, so 8
      // is field 1 as a varint and 18 is field 2 as length-delimited; fields may arrive in any
      // order.
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // Tag 0 is never a valid protobuf tag, so parsing aborts with an exception.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag stops parsing at once, returning from the constructor without
            // running the steps after the loop.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any other tag is handed to the library, so fields this type does not recognise do
            // not stop parsing.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // Writes straight into the readonly field, which C# allows inside a constructor; if
            // tag 8 appears more than once, the last value wins.
            input.ReadInt32(out obstacleId_);
            break;
          }
          case 18: {
            // Replaces rewards_ with the Reward messages read for this tag, each built from the
            // Reward default instance as prototype.
            rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // If field 2 never appeared, this substitutes the cached empty collection so
      // RewardsNullOrEmpty and RewardsList do not see null.
      if (rewards_ == null) rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();

      input.CheckLastTagZero();
    }

    public static RemoveObstacleResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RemoveObstacleResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int ObstacleId {
      get { return obstacleId_; }
    }
    
    public bool RewardsNullOrEmpty {
      // Checks only Count; the null case in the name is covered by the constructors substituting
      // an empty collection.
      get { return rewards_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Field 1 is written unconditionally, even when it is 0.
      output.WriteInt32(1, obstacleId_);
      // Rewards are written only when at least one is present; each element goes out with its own
      // tag 18 and length prefix.
      if (rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray(2, rewards_);
      }
    }
    
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Adds tag plus varint size for field 1 and, per reward, tag plus length prefix plus message
    /// size. Example: obstacleId 300 with no rewards gives 1 tag byte + 2 varint bytes = 3;
    /// obstacleId 0 still costs 2, and a negative id takes 10 varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, obstacleId_);
      if (rewards_ != null) {
        foreach (global::Sh.Settings.Reward element in rewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Compares the obstacle id, then rewards element by element in order, deferring to
    /// Reward.Equals. When both messages share one collection object, the reference check skips the
    /// loop.
    /// </summary>
    public override bool Equals(object obj) {
      RemoveObstacleResponse other = obj as RemoveObstacleResponse;
      if (other == null) return false;
      if (obstacleId_ != other.obstacleId_) return false;
      if (rewards_ != other.rewards_) {
        if (rewards_.Count != other.rewards_.Count) return false;
        for (int ix=0; ix < rewards_.Count; ix++) {
          if (!rewards_[ix].Equals(other.rewards_[ix])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Passing true prints obstacleId unconditionally, since it has no presence flag.
      PrintField("obstacleId", true, obstacleId_, writer);
      PrintField("rewards", rewards_, writer);
    }
  }
  
  /// <summary>
  /// Same shape as RemoveObstacleResponse, but the field numbers are swapped: rewards are field 1
  /// and chestId is field 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class OpenChestResponse : pb::GeneratedMessageLite<OpenChestResponse> {
  private static readonly OpenChestResponse defaultInstance;
  
    public const int CmdFieldNumber = 206;
     public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.OpenChestResponse> Cmd;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
    private readonly int chestId_;
    
    private OpenChestResponse() {
      rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
    }
    
    /// <summary>
    /// A null rewards list becomes the cached empty collection; a non-null list is wrapped, not
    /// copied.
    /// </summary>
    public OpenChestResponse(int _chestId, scg::IList<global::Sh.Settings.Reward> _rewards) {
      rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new sco::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
      chestId_ = _chestId;
    }

    static OpenChestResponse() {
      defaultInstance = new OpenChestResponse(0, (scg::IList<global::Sh.Settings.Reward>)null);
      // Forces LocationResponses' static initialization, as in the other response types.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new OpenChestResponse(input, extensionRegistry);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public OpenChestResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            input.ReadInt32(out chestId_);
            break;
          }
        }
      }
      // If field 1 never appeared, this fallback keeps the rewards accessors from seeing null.
      if (rewards_ == null) rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();

      input.CheckLastTagZero();
    }

    public static OpenChestResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override OpenChestResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool RewardsNullOrEmpty {
      get { return rewards_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }
    
    public int ChestId {
      get { return chestId_; }
    }
    
    /// <summary>
    /// Rewards go out first because they hold field 1; chestId follows as field 2, even when it is
    /// 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray(1, rewards_);
      }
      output.WriteInt32(2, chestId_);
    }
    
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: two rewards of 5 bytes each give 2 × (1 tag + 1 length + 5) = 14, plus 2 for
    /// chestId 1, for 16 in total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (rewards_ != null) {
        foreach (global::Sh.Settings.Reward element in rewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      size += pb::CodedOutputStream.ComputeInt32Size(2, chestId_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Checks rewards before chestId, following field order; element equality is delegated to
    /// Reward.Equals.
    /// </summary>
    public override bool Equals(object obj) {
      OpenChestResponse other = obj as OpenChestResponse;
      if (other == null) return false;
      if (rewards_ != other.rewards_) {
        if (rewards_.Count != other.rewards_.Count) return false;
        for (int ix=0; ix < rewards_.Count; ix++) {
          if (!rewards_[ix].Equals(other.rewards_[ix])) return false;
        }
      }
      if (chestId_ != other.chestId_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("rewards", rewards_, writer);
      PrintField("chestId", true, chestId_, writer);
    }
  }
  
  /// <summary>
  /// Carries a single int, unitId, as field 1; with no collections, it needs no empty-collection
  /// fallbacks.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TrainingCompleteResponse : pb::GeneratedMessageLite<TrainingCompleteResponse> {
  private static readonly TrainingCompleteResponse defaultInstance;
  
    public const int CmdFieldNumber = 208;
     public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.TrainingCompleteResponse> Cmd;
    private readonly int unitId_;
    
    /// <summary>
    /// Leaves unitId_ at its default of 0.
    /// </summary>
    private TrainingCompleteResponse() {}
    
    public TrainingCompleteResponse(int _unitId) {
      unitId_ = _unitId;
    }

    static TrainingCompleteResponse() {
      // The default instance reports unit id 0, the same as a parsed message whose input held no
      // tag 8.
      defaultInstance = new TrainingCompleteResponse(0);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TrainingCompleteResponse(input, extensionRegistry);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public TrainingCompleteResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
        }
      }
      input.CheckLastTagZero();
    }

    public static TrainingCompleteResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TrainingCompleteResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int UnitId {
      get { return unitId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Writes the id even when it is 0, so the smallest encoding is two bytes.
      output.WriteInt32(1, unitId_);
    }
    
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, unitId_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      TrainingCompleteResponse other = obj as TrainingCompleteResponse;
      if (other == null) return false;
      // Equality rests solely on the unit id, the one field this message writes.
      if (unitId_ != other.unitId_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("unitId", true, unitId_, writer);
    }
  }
  
  /// <summary>
  /// Same layout and wire format as RemoveObstacleResponse, with roomId as field 1 and rewards as
  /// field 2; the extension number is 210.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RoomConstructedResponse : pb::GeneratedMessageLite<RoomConstructedResponse> {
  private static readonly RoomConstructedResponse defaultInstance;
  
    public const int CmdFieldNumber = 210;
     public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.RoomConstructedResponse> Cmd;
    private readonly int roomId_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
    
    private RoomConstructedResponse() {
      rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
    }
    
    /// <summary>
    /// A null rewards list becomes the cached empty collection; otherwise the caller's list is
    /// wrapped without copying.
    /// </summary>
    public RoomConstructedResponse(int _roomId, scg::IList<global::Sh.Settings.Reward> _rewards) {
      roomId_ = _roomId;
      rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new sco::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
    }

    static RoomConstructedResponse() {
      defaultInstance = new RoomConstructedResponse(0, (scg::IList<global::Sh.Settings.Reward>)null);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RoomConstructedResponse(input, extensionRegistry);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RoomConstructedResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 18: {
            rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // If field 2 never appeared, substitutes the cached empty collection so the rewards
      // accessors do not see null.
      if (rewards_ == null) rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();

      input.CheckLastTagZero();
    }

    public static RoomConstructedResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RoomConstructedResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int RoomId {
      get { return roomId_; }
    }
    
    public bool RewardsNullOrEmpty {
      get { return rewards_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }
    
    /// <summary>
    /// roomId goes out first as field 1. An empty rewards collection writes nothing, and on reading
    /// it comes back as the cached empty collection.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, roomId_);
      if (rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray(2, rewards_);
      }
    }
    
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: roomId 5 with one 3-byte reward gives (1 + 1) + (1 + 1 + 3) = 7 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, roomId_);
      if (rewards_ != null) {
        foreach (global::Sh.Settings.Reward element in rewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      RoomConstructedResponse other = obj as RoomConstructedResponse;
      if (other == null) return false;
      if (roomId_ != other.roomId_) return false;
      // Identical collection references skip the element loop; otherwise counts must match, then
      // each pair of rewards is compared in order.
      if (rewards_ != other.rewards_) {
        if (rewards_.Count != other.rewards_.Count) return false;
        for (int ix=0; ix < rewards_.Count; ix++) {
          if (!rewards_[ix].Equals(other.rewards_[ix])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("roomId", true, roomId_, writer);
      PrintField("rewards", rewards_, writer);
    }
  }
  
  /// <summary>
  /// Unlike the other responses, this message has optional fields. The two int fields each carry a
  /// has-flag, so absence and 0 are told apart, and chest progress is optional through null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class QuestStateResponse : pb::GeneratedMessageLite<QuestStateResponse> {
  private static readonly QuestStateResponse defaultInstance;
  
    public const int CmdFieldNumber = 212;
     public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.QuestStateResponse> Cmd;
    /// <summary>
    /// True only when a chapter id was passed in or parsed. While it is false, WriteTo, the size
    /// calculation and Equals all ignore chapterId_.
    /// </summary>
    private readonly bool hasChapterId;
    private readonly int chapterId_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Reward> chapterRewards_;
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.QuestEntry> quests_;
    /// <summary>
    /// Null means absent; HasQuestPointsChestProgress derives from this null check rather than from
    /// a flag.
    /// </summary>
    private readonly global::Sh.ServerInteraction.QuestPointsChestProgress questPointsChestProgress_;
    private readonly bool hasDailyQuestsRefreshTime;
    private readonly int dailyQuestsRefreshTime_;
    
    /// <summary>
    /// A null Nullable leaves the value at 0 and its flag false; passing 7 for the chapter id sets
    /// chapterId_ to 7 and hasChapterId to true. Null lists become cached empty collections;
    /// non-null ones are wrapped, not copied.
    /// </summary>
    public QuestStateResponse(global::System.Nullable<int> _chapterId, scg::IList<global::Sh.Settings.Reward> _chapterRewards, scg::IList<global::Sh.ServerInteraction.QuestEntry> _quests, global::Sh.ServerInteraction.QuestPointsChestProgress _questPointsChestProgress, global::System.Nullable<int> _dailyQuestsRefreshTime) {
      if (_chapterId != null) {
        chapterId_ = _chapterId.Value;
        hasChapterId = true;
      }
      chapterRewards_ = _chapterRewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new sco::ReadOnlyCollection<global::Sh.Settings.Reward>(_chapterRewards);
      quests_ = _quests == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.QuestEntry>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.QuestEntry>(_quests);
      questPointsChestProgress_ = _questPointsChestProgress;
      if (_dailyQuestsRefreshTime != null) {
        dailyQuestsRefreshTime_ = _dailyQuestsRefreshTime.Value;
        hasDailyQuestsRefreshTime = true;
      }
    }

    static QuestStateResponse() {
      // These null Nullable<int> arguments leave HasChapterId and HasDailyQuestsRefreshTime false,
      // so the default instance writes neither field 1 nor field 5.
      defaultInstance = new QuestStateResponse((global::System.Nullable<int>)null, (scg::IList<global::Sh.Settings.Reward>)null, (scg::IList<global::Sh.ServerInteraction.QuestEntry>)null, (global::Sh.ServerInteraction.QuestPointsChestProgress)null, (global::System.Nullable<int>)null);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new QuestStateResponse(input, extensionRegistry);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public QuestStateResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // ReadInt32 returns whether it read a value, and that result becomes the presence
            // flag.
            hasChapterId = input.ReadInt32(out chapterId_);
            break;
          }
          case 18: {
            chapterRewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            quests_ = input.ReadMessageArray<global::Sh.ServerInteraction.QuestEntry>(tag, global::Sh.ServerInteraction.QuestEntry.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            // A single nested message; a later tag 34 replaces the earlier value through this
            // assignment.
            questPointsChestProgress_ = input.ReadMessage<global::Sh.ServerInteraction.QuestPointsChestProgress>(global::Sh.ServerInteraction.QuestPointsChestProgress.DefaultInstance, extensionRegistry);
            break;
          }
          case 40: {
            // As with field 1, the bool from ReadInt32 records that field 5 was present.
            hasDailyQuestsRefreshTime = input.ReadInt32(out dailyQuestsRefreshTime_);
            break;
          }
        }
      }
      // Only the two collections need fallbacks. When absent, the optional ints keep their false
      // flags and the chest progress stays null.
      if (chapterRewards_ == null) chapterRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      if (quests_ == null) quests_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.QuestEntry>();

      input.CheckLastTagZero();
    }

    public static QuestStateResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override QuestStateResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool HasChapterId {
      get { return hasChapterId; }
    }
    public int ChapterId {
      get { return chapterId_; }
    }
    
    public bool ChapterRewardsNullOrEmpty {
      get { return chapterRewards_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Reward> ChapterRewardsList {
      get { return chapterRewards_; }
    }
    
    public bool QuestsNullOrEmpty {
      get { return quests_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.QuestEntry> QuestsList {
      get { return quests_; }
    }
    
    /// <summary>
    /// Presence here comes from a null test, unlike the two int fields, which have explicit flags.
    /// </summary>
    public bool HasQuestPointsChestProgress {
      get { return questPointsChestProgress_ != null; }
    }
    public global::Sh.ServerInteraction.QuestPointsChestProgress QuestPointsChestProgress {
      get { return questPointsChestProgress_; }
    }
    
    public bool HasDailyQuestsRefreshTime {
      get { return hasDailyQuestsRefreshTime; }
    }
    public int DailyQuestsRefreshTime {
      get { return dailyQuestsRefreshTime_; }
    }
    
    /// <summary>
    /// Each optional field is written only when present, and each collection only when non-empty,
    /// so the default instance serializes to zero bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (hasChapterId) {
        output.WriteInt32(1, chapterId_);
      }
      if (chapterRewards_ != null && chapterRewards_.Count > 0) {
        output.WriteMessageArray(2, chapterRewards_);
      }
      if (quests_ != null && quests_.Count > 0) {
        output.WriteMessageArray(3, quests_);
      }
      if (questPointsChestProgress_ != null) {
        output.WriteMessage(4, questPointsChestProgress_);
      }
      if (hasDailyQuestsRefreshTime) {
        output.WriteInt32(5, dailyQuestsRefreshTime_);
      }
    }
    
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Mirrors WriteTo's conditions so the count matches the bytes written. Example: chapter id 3
    /// and refresh time 1000 only give (1 + 1) + (1 + 2) = 5 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (hasChapterId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, chapterId_);
      }
      if (chapterRewards_ != null) {
        foreach (global::Sh.Settings.Reward element in chapterRewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (quests_ != null) {
        foreach (global::Sh.ServerInteraction.QuestEntry element in quests_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      if (questPointsChestProgress_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, questPointsChestProgress_);
      }
      if (hasDailyQuestsRefreshTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, dailyQuestsRefreshTime_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      QuestStateResponse other = obj as QuestStateResponse;
      if (other == null) return false;
      // Compares the flags first and the values only when present, so two messages without a
      // chapter id are equal whatever chapterId_ holds.
      if (hasChapterId != other.hasChapterId || (hasChapterId && !chapterId_.Equals(other.chapterId_))) return false;
      if (chapterRewards_ != other.chapterRewards_) {
        if (chapterRewards_.Count != other.chapterRewards_.Count) return false;
        for (int ix=0; ix < chapterRewards_.Count; ix++) {
          if (!chapterRewards_[ix].Equals(other.chapterRewards_[ix])) return false;
        }
      }
      if (quests_ != other.quests_) {
        if (quests_.Count != other.quests_.Count) return false;
        for (int ix=0; ix < quests_.Count; ix++) {
          if (!quests_[ix].Equals(other.quests_[ix])) return false;
        }
      }
      // Null on one side but not the other makes the messages unequal; otherwise
      // QuestPointsChestProgress.Equals decides.
      if (questPointsChestProgress_ == null ? (other.questPointsChestProgress_ != null) : !questPointsChestProgress_.Equals(other.questPointsChestProgress_)) return false;
      // Applies the same flag-then-value rule to the daily refresh time as to the chapter id.
      if (hasDailyQuestsRefreshTime != other.hasDailyQuestsRefreshTime || (hasDailyQuestsRefreshTime && !dailyQuestsRefreshTime_.Equals(other.dailyQuestsRefreshTime_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Optional fields pass their presence flag, and chest progress passes a null test, instead
      // of the constant true used for the always-written ints in the other types.
      PrintField("chapterId", hasChapterId, chapterId_, writer);
      PrintField("chapterRewards", chapterRewards_, writer);
      PrintField("quests", quests_, writer);
      PrintField("questPointsChestProgress", questPointsChestProgress_ != null, questPointsChestProgress_, writer);
      PrintField("dailyQuestsRefreshTime", hasDailyQuestsRefreshTime, dailyQuestsRefreshTime_, writer);
    }
  }
  
}

#endregion
