/*
 * Defines nine request messages in the Protocol Buffers lite format, each attached to BaseRequest
 * as an extension under its own CmdFieldNumber from 341 to 349. They cover inserting and
 * extracting runes, collection rewards, festival zones, points and progress rewards, votes, clan
 * role names and lottery rewards. Every instance is immutable: its fields are readonly and set
 * once, either by the value constructor or by the stream constructor, which reads tags until the
 * input runs out. WriteTo and CalcSerializedSize visit the same fields in the same order, so the
 * size they report matches the bytes written. Each static constructor builds a shared default
 * instance and then reads LocationRequests.Descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  #region Messages

  /// <summary>
  /// Request carrying where a piece of equipment is placed and which rune storage slot to use, sent
  /// as extension 341 of BaseRequest.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class InsertRuneRequest : pb::GeneratedMessageLite<InsertRuneRequest> {
    /// <summary>
    /// Shared instance with a null placement and index 0, built once in the static constructor and
    /// handed out by DefaultInstance and DefaultInstanceForType.
    /// </summary>
    private static readonly InsertRuneRequest defaultInstance;
    
    private InsertRuneRequest() { }
    
    /// <summary>
    /// Extension numbers on one extended message must be unique in protobuf, and the messages here
    /// take consecutive values 341 to 349.
    /// </summary>
    public const int CmdFieldNumber = 341;
    /// <summary>
    /// Extension handle for BaseRequest, declared without an initializer; nothing in this class
    /// assigns it.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.InsertRuneRequest> Cmd;
    
    /// <summary>
    /// Stores both values unchanged; a null placement is allowed and makes WriteTo leave field 1
    /// out.
    /// </summary>
    public InsertRuneRequest(global::Sh.ServerInteraction.EquipmentPlacement _equipmentPlacement, int _runeStorageIndex) {
      equipmentPlacement_ = _equipmentPlacement;
      runeStorageIndex_ = _runeStorageIndex;
    }
    #region Lite runtime methods

    /// <summary>
    /// Reads one tag after another until ReadTag reports the end of input. Each tag packs the field
    /// number and the wire type as (field &lt;&lt; 3) | type, which is what the case labels match.
    /// </summary>
    public InsertRuneRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // A tag of 0 never occurs in valid protobuf encoding, so it is treated as corrupt input
          // rather than as a field.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was nested as a group, so parsing stops here and
            // returns to the enclosing reader.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            
            // Any field number or wire type not matched below goes to the base class's
            // ParseUnknownField instead of being stored.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 is (1 << 3) | 2: field 1, length-delimited, parsed as a nested
          // EquipmentPlacement. If field 1 appears twice, the later value overwrites the earlier
          // one.
          case 10: {
            equipmentPlacement_ = input.ReadMessage<global::Sh.ServerInteraction.EquipmentPlacement>(global::Sh.ServerInteraction.EquipmentPlacement.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 16 is (2 << 3) | 0: field 2 as a varint. If field 2 arrives with any other wire
          // type, the tag differs and the default branch handles it.
          case 16: {
            input.ReadInt32(out runeStorageIndex_);
            break;
          }
        }
      }
      
      // Runs after the loop ends at end of input, so the stream's last-tag check holds for a
      // message that was not ended by a group tag.
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Runs once before first use of the type. It builds the default instance and then touches the
    /// shared descriptor.
    /// </summary>
    static InsertRuneRequest() {
      defaultInstance = new InsertRuneRequest(null, (int) 0);
      // Reading the static Descriptor property makes the runtime run LocationRequests' static
      // initialization first; the comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    /// <summary>
    /// Parses a fresh instance through the stream constructor; nothing is read from the instance
    /// this is called on.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new InsertRuneRequest(input, extensionRegistry);
    }
    
    public static InsertRuneRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    /// <summary>
    /// Returns the same shared object as DefaultInstance, typed for the generic base class.
    /// </summary>
    public override InsertRuneRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// May be null, either from the value constructor or because field 1 was absent from the parsed
    /// input.
    /// </summary>
    private readonly global::Sh.ServerInteraction.EquipmentPlacement equipmentPlacement_;
    public global::Sh.ServerInteraction.EquipmentPlacement EquipmentPlacement {
      get { return equipmentPlacement_; }
    }
    
    private readonly int runeStorageIndex_;
    public int RuneStorageIndex {
      get { return runeStorageIndex_; }
    }
    
    /// <summary>
    /// Writes fields in ascending number order. Field 1 is skipped when null, but field 2 is always
    /// written, even when it is 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (equipmentPlacement_ != null) {
        output.WriteMessage(1, equipmentPlacement_);
      }
      output.WriteInt32(2, runeStorageIndex_);
    }
    
    /// <summary>
    /// Recomputed on every read; no size is cached, which is possible because the fields never
    /// change.
    /// </summary>
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Mirrors WriteTo's conditions exactly. Example: null placement with index 3 gives 1 tag byte
    /// plus 1 varint byte, so 2 bytes. Index -1 gives 1 plus 10 bytes, because a negative int32 is
    /// written as a ten-byte varint, so 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (equipmentPlacement_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, equipmentPlacement_);
      }
      size += pb::CodedOutputStream.ComputeInt32Size(2, runeStorageIndex_);
      return size;
    }
    /// <summary>
    /// Every instance returns 0, so any two instances that Equals calls equal also have equal hash
    /// codes.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Two requests are equal when both placements are null, or when they match by
    /// EquipmentPlacement.Equals, and the storage indices are the same. Any object of another type,
    /// including null, is unequal.
    /// </summary>
    public override bool Equals(object obj) {
      InsertRuneRequest other = obj as InsertRuneRequest;
      if (other == null) return false;
      if (equipmentPlacement_ == null) {
        if (other.equipmentPlacement_ != null) return false;
      } else if (!equipmentPlacement_.Equals(other.equipmentPlacement_)) return false;
      if (runeStorageIndex_ != other.runeStorageIndex_) return false;
      return true;
    }
    
    /// <summary>
    /// Prints the fields under their protobuf names, in field-number order.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("equipmentPlacement", true, equipmentPlacement_, writer);
      PrintField("runeStorageIndex", true, runeStorageIndex_, writer);
    }
    #endregion
    
  }
  
  /// <summary>
  /// Request naming only an equipment placement, sent as extension 342 of BaseRequest, with no
  /// storage index.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ExtractRuneRequest : pb::GeneratedMessageLite<ExtractRuneRequest> {
    private static readonly ExtractRuneRequest defaultInstance;
    
    private ExtractRuneRequest() { }
    
    public const int CmdFieldNumber = 342;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ExtractRuneRequest> Cmd;
    
    /// <summary>
    /// A null placement is accepted and produces an empty encoding.
    /// </summary>
    public ExtractRuneRequest(global::Sh.ServerInteraction.EquipmentPlacement _equipmentPlacement) {
      equipmentPlacement_ = _equipmentPlacement;
    }
    #region Lite runtime methods

    /// <summary>
    /// Same tag loop as the other messages, with only field 1 recognized.
    /// </summary>
    public ExtractRuneRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 10: field 1, length-delimited, parsed as an EquipmentPlacement; a later copy
          // replaces an earlier one.
          case 10: {
            equipmentPlacement_ = input.ReadMessage<global::Sh.ServerInteraction.EquipmentPlacement>(global::Sh.ServerInteraction.EquipmentPlacement.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    static ExtractRuneRequest() {
      // The default carries a null placement, so its encoding is zero bytes long.
      defaultInstance = new ExtractRuneRequest((global::Sh.ServerInteraction.EquipmentPlacement) null);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ExtractRuneRequest(input, extensionRegistry);
    }
    
    public static ExtractRuneRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ExtractRuneRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly global::Sh.ServerInteraction.EquipmentPlacement equipmentPlacement_;
    public global::Sh.ServerInteraction.EquipmentPlacement EquipmentPlacement {
      get { return equipmentPlacement_; }
    }
    
    /// <summary>
    /// With a null placement this writes nothing at all, and the message is still valid.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (equipmentPlacement_ != null) {
        output.WriteMessage(1, equipmentPlacement_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Returns 0 for a null placement; otherwise it returns the tag plus length prefix plus the
    /// nested message's own size.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (equipmentPlacement_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, equipmentPlacement_);
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Null placements compare equal only to each other; otherwise the comparison is delegated to
    /// EquipmentPlacement.Equals.
    /// </summary>
    public override bool Equals(object obj) {
      ExtractRuneRequest other = obj as ExtractRuneRequest;
      if (other == null) return false;
      if (equipmentPlacement_ == null) {
        if (other.equipmentPlacement_ != null) return false;
      } else if (!equipmentPlacement_.Equals(other.equipmentPlacement_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("equipmentPlacement", true, equipmentPlacement_, writer);
    }
    #endregion
    
  }
  
  /// <summary>
  /// Request identifying one collection by an integer id, sent as extension 343 of BaseRequest.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class HarvestCollectionRewardRequest : pb::GeneratedMessageLite<HarvestCollectionRewardRequest> {
    private static readonly HarvestCollectionRewardRequest defaultInstance;
    
    private HarvestCollectionRewardRequest() { }
    
    public const int CmdFieldNumber = 343;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.HarvestCollectionRewardRequest> Cmd;
    
    public HarvestCollectionRewardRequest(int _id) {
      id_ = _id;
    }
    #region Lite runtime methods

    public HarvestCollectionRewardRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8 is (1 << 3) | 0: field 1 as a varint, read into id_.
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    static HarvestCollectionRewardRequest() {
      // Default id is 0, the same value a stream without field 1 leaves in place.
      defaultInstance = new HarvestCollectionRewardRequest((int) 0);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new HarvestCollectionRewardRequest(input, extensionRegistry);
    }
    
    public static HarvestCollectionRewardRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override HarvestCollectionRewardRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int id_;
    public int Id {
      get { return id_; }
    }
    
    /// <summary>
    /// Field 1 is written unconditionally, so an id of 0 still puts two bytes on the wire.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Example: id 0 or 5 gives 2 bytes, id 300 gives 3 bytes because it needs two varint bytes,
    /// and a negative id gives 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Equality depends only on the id.
    /// </summary>
    public override bool Equals(object obj) {
      HarvestCollectionRewardRequest other = obj as HarvestCollectionRewardRequest;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
    }
    #endregion
    
  }
  
  /// <summary>
  /// Request naming a festival zone by integer id, sent as extension 344 of BaseRequest.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ForceResetFestivalTravelZoneRequest : pb::GeneratedMessageLite<ForceResetFestivalTravelZoneRequest> {
    private static readonly ForceResetFestivalTravelZoneRequest defaultInstance;
    
    private ForceResetFestivalTravelZoneRequest() { }
    
    public const int CmdFieldNumber = 344;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ForceResetFestivalTravelZoneRequest> Cmd;
    
    /// <summary>
    /// Stores the zone id as given; the value is not checked against any range.
    /// </summary>
    public ForceResetFestivalTravelZoneRequest(int _festivalZoneId) {
      festivalZoneId_ = _festivalZoneId;
    }
    #region Lite runtime methods

    public ForceResetFestivalTravelZoneRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8: field 1 as a varint, read into festivalZoneId_.
          case 8: {
            input.ReadInt32(out festivalZoneId_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    static ForceResetFestivalTravelZoneRequest() {
      defaultInstance = new ForceResetFestivalTravelZoneRequest((int) 0);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ForceResetFestivalTravelZoneRequest(input, extensionRegistry);
    }
    
    public static ForceResetFestivalTravelZoneRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ForceResetFestivalTravelZoneRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int festivalZoneId_;
    public int FestivalZoneId {
      get { return festivalZoneId_; }
    }
    
    /// <summary>
    /// Always writes field 1, including a zone id of 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, festivalZoneId_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Example: zone id 12 gives 1 tag byte plus 1 value byte, so 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, festivalZoneId_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Equal exactly when the zone ids match.
    /// </summary>
    public override bool Equals(object obj) {
      ForceResetFestivalTravelZoneRequest other = obj as ForceResetFestivalTravelZoneRequest;
      if (other == null) return false;
      if (festivalZoneId_ != other.festivalZoneId_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("festivalZoneId", true, festivalZoneId_, writer);
    }
    #endregion
    
  }
  
  /// <summary>
  /// Request pairing a voting id with an integer result, sent as extension 345 of BaseRequest.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class VoteRequest : pb::GeneratedMessageLite<VoteRequest> {
    private static readonly VoteRequest defaultInstance;
    
    private VoteRequest() { }
    
    public const int CmdFieldNumber = 345;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.VoteRequest> Cmd;
    
    /// <summary>
    /// Both values are stored without checking; the meaning of result is left to the receiver.
    /// </summary>
    public VoteRequest(int _votingId, int _result) {
      votingId_ = _votingId;
      result_ = _result;
    }
    #region Lite runtime methods

    public VoteRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8: field 1 as a varint, the voting id.
          case 8: {
            input.ReadInt32(out votingId_);
            break;
          }
          // Tag 16: field 2 as a varint, the result. Fields may arrive in either order because
          // each case assigns independently.
          case 16: {
            input.ReadInt32(out result_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    static VoteRequest() {
      // Default has voting id 0 and result 0, which is also what a parse finding neither field
      // yields.
      defaultInstance = new VoteRequest((int) 0, (int) 0);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new VoteRequest(input, extensionRegistry);
    }
    
    public static VoteRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override VoteRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int votingId_;
    public int VotingId {
      get { return votingId_; }
    }
    
    private readonly int result_;
    public int Result {
      get { return result_; }
    }
    
    /// <summary>
    /// Writes both fields every time, voting id first, whatever their values.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, votingId_);
      output.WriteInt32(2, result_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Example: voting id 150 needs two varint bytes because it exceeds 127, so field 1 takes 3
    /// bytes; result 1 takes 2 bytes, for a total of 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, votingId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, result_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Both integers must match for two votes to be equal.
    /// </summary>
    public override bool Equals(object obj) {
      VoteRequest other = obj as VoteRequest;
      if (other == null) return false;
      if (votingId_ != other.votingId_) return false;
      if (result_ != other.result_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("votingId", true, votingId_, writer);
      PrintField("result", true, result_, writer);
    }
    #endregion
    
  }
  
  /// <summary>
  /// Request naming a festival and one of its rewards by integer ids, sent as extension 346 of
  /// BaseRequest.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CollectGlobalFestivalProgressReward : pb::GeneratedMessageLite<CollectGlobalFestivalProgressReward> {
    private static readonly CollectGlobalFestivalProgressReward defaultInstance;
    
    private CollectGlobalFestivalProgressReward() { }
    
    public const int CmdFieldNumber = 346;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CollectGlobalFestivalProgressReward> Cmd;
    
    /// <summary>
    /// Stores the festival id and the reward id as given, in that order.
    /// </summary>
    public CollectGlobalFestivalProgressReward(int _festivalId, int _rewardId) {
      festivalId_ = _festivalId;
      rewardId_ = _rewardId;
    }
    #region Lite runtime methods

    public CollectGlobalFestivalProgressReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8: field 1 as a varint, the festival id.
          case 8: {
            input.ReadInt32(out festivalId_);
            break;
          }
          // Tag 16: field 2 as a varint, the reward id.
          case 16: {
            input.ReadInt32(out rewardId_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    static CollectGlobalFestivalProgressReward() {
      // Both ids default to 0.
      defaultInstance = new CollectGlobalFestivalProgressReward((int) 0, (int) 0);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CollectGlobalFestivalProgressReward(input, extensionRegistry);
    }
    
    public static CollectGlobalFestivalProgressReward DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CollectGlobalFestivalProgressReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int festivalId_;
    public int FestivalId {
      get { return festivalId_; }
    }
    
    private readonly int rewardId_;
    public int RewardId {
      get { return rewardId_; }
    }
    
    /// <summary>
    /// Writes field 1 then field 2, both unconditionally.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, festivalId_);
      output.WriteInt32(2, rewardId_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Example: festival id 7 and reward id 200 give 2 bytes plus 3 bytes, so 5; 200 needs two
    /// varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, festivalId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, rewardId_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Compares the festival id first and stops at the first mismatch.
    /// </summary>
    public override bool Equals(object obj) {
      CollectGlobalFestivalProgressReward other = obj as CollectGlobalFestivalProgressReward;
      if (other == null) return false;
      if (festivalId_ != other.festivalId_) return false;
      if (rewardId_ != other.rewardId_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("festivalId", true, festivalId_, writer);
      PrintField("rewardId", true, rewardId_, writer);
    }
    #endregion
    
  }
  
  /// <summary>
  /// Request asking about one point by integer id, sent as extension 347 of BaseRequest.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GetFestivalPointInfoRequest : pb::GeneratedMessageLite<GetFestivalPointInfoRequest> {
    private static readonly GetFestivalPointInfoRequest defaultInstance;
    
    private GetFestivalPointInfoRequest() { }
    
    public const int CmdFieldNumber = 347;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetFestivalPointInfoRequest> Cmd;
    
    public GetFestivalPointInfoRequest(int _pointId) {
      pointId_ = _pointId;
    }
    #region Lite runtime methods

    public GetFestivalPointInfoRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8: field 1 as a varint, read into pointId_.
          case 8: {
            input.ReadInt32(out pointId_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    static GetFestivalPointInfoRequest() {
      // Default point id is 0.
      defaultInstance = new GetFestivalPointInfoRequest((int) 0);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GetFestivalPointInfoRequest(input, extensionRegistry);
    }
    
    public static GetFestivalPointInfoRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GetFestivalPointInfoRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int pointId_;
    public int PointId {
      get { return pointId_; }
    }
    
    /// <summary>
    /// Field 1 is always present in the output.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, pointId_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Example: point id 1 gives 2 bytes; any id from 128 to 16383 gives 3.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, pointId_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Equal when the point ids match.
    /// </summary>
    public override bool Equals(object obj) {
      GetFestivalPointInfoRequest other = obj as GetFestivalPointInfoRequest;
      if (other == null) return false;
      if (pointId_ != other.pointId_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("pointId", true, pointId_, writer);
    }
    #endregion
    
  }
  
  /// <summary>
  /// Request pairing a clan member role with a new text alias, sent as extension 348 of
  /// BaseRequest.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChangeClanRoleNameRequest : pb::GeneratedMessageLite<ChangeClanRoleNameRequest> {
    private static readonly ChangeClanRoleNameRequest defaultInstance;
    
    private ChangeClanRoleNameRequest() { }
    
    public const int CmdFieldNumber = 348;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ChangeClanRoleNameRequest> Cmd;
    
    /// <summary>
    /// Accepts any role value and any string, including null, which the default instance uses.
    /// </summary>
    public ChangeClanRoleNameRequest(global::Sh.ServerInteraction.ClanMemberRole _role, string _alias) {
      role_ = _role;
      alias_ = _alias;
    }
    #region Lite runtime methods

    public ChangeClanRoleNameRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8: field 1 as a varint, read as a ClanMemberRole through ReadEnum by reference.
          case 8: {
            input.ReadEnum<global::Sh.ServerInteraction.ClanMemberRole>(ref role_);
            break;
          }
          // Tag 18 is (2 << 3) | 2: field 2 as a length-delimited string.
          case 18: {
            input.ReadString(out alias_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    static ChangeClanRoleNameRequest() {
      // Default holds ClanMemberRole.NO_ROLE and a null alias.
      defaultInstance = new ChangeClanRoleNameRequest(global::Sh.ServerInteraction.ClanMemberRole.NO_ROLE, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ChangeClanRoleNameRequest(input, extensionRegistry);
    }
    
    public static ChangeClanRoleNameRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ChangeClanRoleNameRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly global::Sh.ServerInteraction.ClanMemberRole role_;
    public global::Sh.ServerInteraction.ClanMemberRole Role {
      get { return role_; }
    }
    
    private readonly string alias_;
    public string Alias {
      get { return alias_; }
    }
    
    /// <summary>
    /// Writes the role as its integer value plus the enum itself, then the alias; both are written
    /// unconditionally.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) role_, role_);
      output.WriteString(2, alias_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Reads the role through the Role property, which returns role_, so the size matches what
    /// WriteTo writes. Example: the alias "abc" adds 1 tag byte, 1 length byte and 3 UTF-8 bytes,
    /// so 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Role);
      size += pb::CodedOutputStream.ComputeStringSize(2, alias_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// The alias is compared with the string != operator, which compares contents; two null aliases
    /// count as equal.
    /// </summary>
    public override bool Equals(object obj) {
      ChangeClanRoleNameRequest other = obj as ChangeClanRoleNameRequest;
      if (other == null) return false;
      if (role_ != other.role_) return false;
      if (alias_ != other.alias_) return false;
      return true;
    }
    
    /// <summary>
    /// Prints the role, then the alias.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("role", true, role_, writer);
      PrintField("alias", true, alias_, writer);
    }
    #endregion
    
  }
  
  /// <summary>
  /// Request naming a lottery by integer id, sent as extension 349 of BaseRequest.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ApplyLotteryRewardRequest : pb::GeneratedMessageLite<ApplyLotteryRewardRequest> {
    private static readonly ApplyLotteryRewardRequest defaultInstance;
    
    private ApplyLotteryRewardRequest() { }
    
    public const int CmdFieldNumber = 349;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ApplyLotteryRewardRequest> Cmd;
    
    /// <summary>
    /// Stores the lottery id unchanged.
    /// </summary>
    public ApplyLotteryRewardRequest(int _lotteryId) {
      lotteryId_ = _lotteryId;
    }
    #region Lite runtime methods

    public ApplyLotteryRewardRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8: field 1 as a varint, read into lotteryId_.
          case 8: {
            input.ReadInt32(out lotteryId_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    static ApplyLotteryRewardRequest() {
      // Default lottery id is 0.
      defaultInstance = new ApplyLotteryRewardRequest((int) 0);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ApplyLotteryRewardRequest(input, extensionRegistry);
    }
    
    public static ApplyLotteryRewardRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ApplyLotteryRewardRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int lotteryId_;
    public int LotteryId {
      get { return lotteryId_; }
    }
    
    /// <summary>
    /// Always writes field 1, including 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, lotteryId_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Example: lottery id 42 gives 2 bytes, and a negative id gives 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, lotteryId_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Equality depends only on the lottery id.
    /// </summary>
    public override bool Equals(object obj) {
      ApplyLotteryRewardRequest other = obj as ApplyLotteryRewardRequest;
      if (other == null) return false;
      if (lotteryId_ != other.lotteryId_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("lotteryId", true, lotteryId_, writer);
    }
    #endregion
    
  }
  
  #endregion
  
}

#endregion Designer generated code
