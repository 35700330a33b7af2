/*
 * Defines seven immutable protocol-buffer lite request messages for clan war operations. Each one
 * is typed as an extension of BaseRequest and numbered by a command value from 608 to 614. A
 * message is built either from constructor arguments or by its parsing constructor. That
 * constructor reads tags from an ICodedInputStream until the stream ends or an end-group tag
 * appears, rejects a zero tag and passes unknown tags to ParseUnknownField. WriteTo emits every
 * field in field-number order, even a zero one, except that an empty unit list is left out. Equals
 * compares field values, while GetHashCode is the same constant for every instance.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages

  /// <summary>
  /// Carries three int32 values: startTime (field 1), rewardId (field 2) and awardedMemberId (field
  /// 3), all varint-encoded. The fields are readonly, so an instance never changes after either
  /// constructor finishes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GiveOutClanWarRewardRequest : pb::GeneratedMessageLite<GiveOutClanWarRewardRequest> {
    /// <summary>
    /// The shared default has every field at 0; DefaultInstance and DefaultInstanceForType both
    /// return this one object.
    /// </summary>
    private static readonly GiveOutClanWarRewardRequest defaultInstance = new GiveOutClanWarRewardRequest(0, 0, 0);
    
    /// <summary>
    /// Field number this message uses as an extension of BaseRequest. Extension numbers on one
    /// message must be unique under protobuf rules, so 608 to 614 in this file must stay distinct.
    /// </summary>
    public const int CmdFieldNumber = 608;
    /// <summary>
    /// Typed extension handle that pairs BaseRequest with this message type.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GiveOutClanWarRewardRequest> Cmd;
    
    private readonly int startTime_;
    private readonly int rewardId_;
    private readonly int awardedMemberId_;
    
    private GiveOutClanWarRewardRequest() {}
    
    public GiveOutClanWarRewardRequest(int _startTime, int _rewardId, int _awardedMemberId) {
      startTime_ = _startTime;
      rewardId_ = _rewardId;
      awardedMemberId_ = _awardedMemberId;
    }
    
    /// <summary>
    /// A tag is the field number shifted left three bits, OR'd with the wire type. So 8, 16 and 24
    /// are fields 1, 2 and 3 with varint encoding. When a field appears twice, the later read
    /// overwrites it. When a field is absent, it keeps its default of 0.
    /// </summary>
    public GiveOutClanWarRewardRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // A zero tag can never be valid because field number 0 is reserved, so parsing stops
          // with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // An end-group tag ends this message early, which is what happens when it is embedded as
          // a group. Any other unrecognised tag goes to ParseUnknownField, and the loop then
          // continues with the next tag.
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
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
        }
      }
      
      // Reached when ReadTag reports no further tags, meaning the input is exhausted.
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Reading ClanWarsRequests.Descriptor forces that class's static initialization to run before
    /// this type is used. The comparison result itself is discarded.
    /// </summary>
    static GiveOutClanWarRewardRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanWarsRequests.Descriptor, null);
    }
    
    
    #region Lite runtime methods
    
    /// <summary>
    /// Factory used by the lite runtime to parse a fresh instance; it simply defers to the parsing
    /// constructor.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GiveOutClanWarRewardRequest(input, extensionRegistry);
    }

    #endregion

    public static GiveOutClanWarRewardRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GiveOutClanWarRewardRequest DefaultInstanceForType {
      get { return DefaultInstance; }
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

    /// <summary>
    /// The size computed first is discarded here. Fields are then written in ascending field-number
    /// order, each one unconditionally, so zeros still cost bytes on the wire.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output)
    {
      CalcSerializedSize();
      output.WriteInt32(1, startTime_);
      output.WriteInt32(2, rewardId_);
      output.WriteInt32(3, awardedMemberId_);
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each ComputeInt32Size counts one tag byte (field numbers 1 to 15 fit in one) plus the
    /// value's varint. Example: (1000, 5, 7) costs 3 + 2 + 2 = 7 bytes, and the all-zero default
    /// costs 2 + 2 + 2 = 6. A negative int32 is sign-extended to a 10-byte varint, so that field
    /// takes 11 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 
      0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, startTime_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, rewardId_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, awardedMemberId_);
      return size;
    }
    
    /// <summary>
    /// Always returns 0. This agrees with Equals, since equal messages get equal hashes, but every
    /// instance lands in the same hash bucket.
    /// </summary>
    public override int GetHashCode() {
      unchecked {
        int hash = 0;
        return hash;
      }
    }
    
    /// <summary>
    /// The as-cast yields null for null or any other type, so those return false. Otherwise all
    /// three fields must match.
    /// </summary>
    public override bool Equals(object obj) {
      GiveOutClanWarRewardRequest other = obj as GiveOutClanWarRewardRequest;
      if (other == null) return false;
      
      
      if (startTime_ != other.startTime_) return false;
      if (rewardId_ != other.rewardId_) return false;
      if (awardedMemberId_ != other.awardedMemberId_) return false;
      
      return true;
    }
    
    /// <summary>
    /// Appends each field by its wire name, in field-number order, through the base PrintField.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("startTime", true, startTime_, writer);
      PrintField("rewardId", true, rewardId_, writer);
      PrintField("awardedMemberId", true, awardedMemberId_, writer);
    }
  }

  /// <summary>
  /// Carries pointId (field 1, varint), a text message (field 2, length-delimited string) and
  /// version (field 3, varint).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChangeClanWarPointMessageRequest : pb::GeneratedMessageLite<ChangeClanWarPointMessageRequest> {
    /// <summary>
    /// Unlike the numeric fields, message_ defaults to null rather than an empty string.
    /// </summary>
    private static readonly ChangeClanWarPointMessageRequest defaultInstance = new ChangeClanWarPointMessageRequest(0, null, 0);
    
    public const int CmdFieldNumber = 609;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ChangeClanWarPointMessageRequest> Cmd;
    
    private readonly int pointId_;
    private readonly string message_;
    private readonly int version_;
    
    private ChangeClanWarPointMessageRequest() {}
    
    public ChangeClanWarPointMessageRequest(int _pointId, string _message, int _version) {
      pointId_ = _pointId;
      message_ = _message;
      version_ = _version;
    }
    
    /// <summary>
    /// Tag 18 is field 2 with wire type 2 (length-delimited), which is how the string arrives. Tags
    /// 8 and 24 are the varint fields 1 and 3.
    /// </summary>
    public ChangeClanWarPointMessageRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out pointId_);
            break;
          }
          case 18: {
            input.ReadString(out message_);
            break;
          }
          case 24: {
            input.ReadInt32(out version_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    static ChangeClanWarPointMessageRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanWarsRequests.Descriptor, null);
    }
    
    
    #region Lite runtime methods
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ChangeClanWarPointMessageRequest(input, extensionRegistry);
    }

    #endregion

    public static ChangeClanWarPointMessageRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ChangeClanWarPointMessageRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int PointId {
      get { return pointId_; }
    }
    
    public string Message {
      get { return message_; }
    }
    
    public int Version {
      get { return version_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output)
    {
      // As in the other messages, the computed size is not used before the fields are written.
      CalcSerializedSize();
      output.WriteInt32(1, pointId_);
      output.WriteString(2, message_);
      output.WriteInt32(3, version_);
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 
      0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, pointId_);
      // For a string, the size is the tag byte plus a varint length prefix plus the UTF-8 bytes.
      // For example, "hi" costs 1 + 1 + 2 = 4 bytes.
      size += pb::CodedOutputStream.ComputeStringSize(2, message_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, version_);
      return size;
    }
    
    public override int GetHashCode() {
      unchecked {
        int hash = 0;
        return hash;
      }
    }
    
    public override bool Equals(object obj) {
      ChangeClanWarPointMessageRequest other = obj as ChangeClanWarPointMessageRequest;
      if (other == null) return false;
      
      
      if (pointId_ != other.pointId_) return false;
      // String != in C# compares contents, not references, so two equal texts match and two nulls
      // match.
      if (message_ != other.message_) return false;
      if (version_ != other.version_) return false;
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("pointId", true, pointId_, writer);
      PrintField("message", true, message_, writer);
      PrintField("version", true, version_, writer);
    }
  }

  /// <summary>
  /// Holds only a locale value as int32 field 1. Its default of 0 is written out like any other
  /// value.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanWarTopRequest : pb::GeneratedMessageLite<ClanWarTopRequest> {
    private static readonly ClanWarTopRequest defaultInstance = new ClanWarTopRequest(0);
    
    public const int CmdFieldNumber = 610;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ClanWarTopRequest> Cmd;
    
    private readonly int locale_;
    
    private ClanWarTopRequest() {}
    
    public ClanWarTopRequest(int _locale) {
      locale_ = _locale;
    }
    
    /// <summary>
    /// Only tag 8 (field 1, varint) is recognised. Everything else follows the same zero, end-group
    /// and unknown-field handling as the other messages.
    /// </summary>
    public ClanWarTopRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out locale_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    static ClanWarTopRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanWarsRequests.Descriptor, null);
    }
    
    
    #region Lite runtime methods
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanWarTopRequest(input, extensionRegistry);
    }

    #endregion

    public static ClanWarTopRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ClanWarTopRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Locale {
      get { return locale_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output)
    {
      CalcSerializedSize();
      output.WriteInt32(1, locale_);
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 
      0;
      // With locale 0 the whole message is 2 bytes: one tag byte and one zero byte.
      size += pb::CodedOutputStream.ComputeInt32Size(1, locale_);
      return size;
    }
    
    public override int GetHashCode() {
      unchecked {
        int hash = 0;
        return hash;
      }
    }
    
    public override bool Equals(object obj) {
      ClanWarTopRequest other = obj as ClanWarTopRequest;
      if (other == null) return false;
      
      
      if (locale_ != other.locale_) return false;
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("locale", true, locale_, writer);
    }
  }

  /// <summary>
  /// Pairs a 64-bit clanWarId (field 1) with an int32 pointId (field 2), both as varints.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GetClanWarSquadUnitsInPointRequest : pb::GeneratedMessageLite<GetClanWarSquadUnitsInPointRequest> {
    /// <summary>
    /// Default has clanWarId 0L and pointId 0.
    /// </summary>
    private static readonly GetClanWarSquadUnitsInPointRequest defaultInstance = new GetClanWarSquadUnitsInPointRequest(0, 0);
    
    public const int CmdFieldNumber = 611;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetClanWarSquadUnitsInPointRequest> Cmd;
    
    private readonly long clanWarId_;
    private readonly int pointId_;
    
    private GetClanWarSquadUnitsInPointRequest() {}
    
    public GetClanWarSquadUnitsInPointRequest(long _clanWarId, int _pointId) {
      clanWarId_ = _clanWarId;
      pointId_ = _pointId;
    }
    
    public GetClanWarSquadUnitsInPointRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Tag 8 is the same as for int32 fields, because int64 also uses the varint wire type.
            // Only the read width differs.
            input.ReadInt64(out clanWarId_);
            break;
          }
          case 16: {
            input.ReadInt32(out pointId_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    static GetClanWarSquadUnitsInPointRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanWarsRequests.Descriptor, null);
    }
    
    
    #region Lite runtime methods
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GetClanWarSquadUnitsInPointRequest(input, extensionRegistry);
    }

    #endregion

    public static GetClanWarSquadUnitsInPointRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GetClanWarSquadUnitsInPointRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public long ClanWarId {
      get { return clanWarId_; }
    }
    
    public int PointId {
      get { return pointId_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output)
    {
      CalcSerializedSize();
      output.WriteInt64(1, clanWarId_);
      output.WriteInt32(2, pointId_);
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 
      0;
      // An int64 varint takes up to 10 bytes. For example, a clanWarId of 2^35 has 36 significant
      // bits, giving a 6-byte varint plus 1 tag byte, so 7 bytes.
      size += pb::CodedOutputStream.ComputeInt64Size(1, clanWarId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, pointId_);
      return size;
    }
    
    public override int GetHashCode() {
      unchecked {
        int hash = 0;
        return hash;
      }
    }
    
    public override bool Equals(object obj) {
      GetClanWarSquadUnitsInPointRequest other = obj as GetClanWarSquadUnitsInPointRequest;
      if (other == null) return false;
      
      
      // Compares the 64-bit id first, then the point, and stops at the first difference.
      if (clanWarId_ != other.clanWarId_) return false;
      if (pointId_ != other.pointId_) return false;
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("clanWarId", true, clanWarId_, writer);
      PrintField("pointId", true, pointId_, writer);
    }
  }

  /// <summary>
  /// Same wire layout as GetClanWarStateRequest: one int64 clanWarId in field 1. The two differ
  /// only by command number, 612 here and 613 there, which is what tells them apart inside a
  /// BaseRequest.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GetClanWarResultRequest : pb::GeneratedMessageLite<GetClanWarResultRequest> {
    private static readonly GetClanWarResultRequest defaultInstance = new GetClanWarResultRequest(0);
    
    public const int CmdFieldNumber = 612;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetClanWarResultRequest> Cmd;
    
    private readonly long clanWarId_;
    
    private GetClanWarResultRequest() {}
    
    public GetClanWarResultRequest(long _clanWarId) {
      clanWarId_ = _clanWarId;
    }
    
    /// <summary>
    /// Reads field 1 as an int64; a message with no field 1 leaves clanWarId_ at 0.
    /// </summary>
    public GetClanWarResultRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt64(out clanWarId_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    static GetClanWarResultRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanWarsRequests.Descriptor, null);
    }
    
    
    #region Lite runtime methods
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GetClanWarResultRequest(input, extensionRegistry);
    }

    #endregion

    public static GetClanWarResultRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GetClanWarResultRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public long ClanWarId {
      get { return clanWarId_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output)
    {
      CalcSerializedSize();
      // Written even when 0, so the message is never empty on the wire; the minimum is 2 bytes.
      output.WriteInt64(1, clanWarId_);
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 
      0;
      size += pb::CodedOutputStream.ComputeInt64Size(1, clanWarId_);
      return size;
    }
    
    public override int GetHashCode() {
      unchecked {
        int hash = 0;
        return hash;
      }
    }
    
    /// <summary>
    /// Because of the as-cast, this never equals a GetClanWarStateRequest, even one with the same
    /// clanWarId.
    /// </summary>
    public override bool Equals(object obj) {
      GetClanWarResultRequest other = obj as GetClanWarResultRequest;
      if (other == null) return false;
      
      
      if (clanWarId_ != other.clanWarId_) return false;
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("clanWarId", true, clanWarId_, writer);
    }
  }

  /// <summary>
  /// Requests data for one clan war by its 64-bit id, under command number 613.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GetClanWarStateRequest : pb::GeneratedMessageLite<GetClanWarStateRequest> {
    private static readonly GetClanWarStateRequest defaultInstance = new GetClanWarStateRequest(0);
    
    public const int CmdFieldNumber = 613;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetClanWarStateRequest> Cmd;
    
    private readonly long clanWarId_;
    
    private GetClanWarStateRequest() {}
    
    public GetClanWarStateRequest(long _clanWarId) {
      clanWarId_ = _clanWarId;
    }
    
    /// <summary>
    /// Parsing is identical to GetClanWarResultRequest; only the resulting type differs.
    /// </summary>
    public GetClanWarStateRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt64(out clanWarId_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    static GetClanWarStateRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanWarsRequests.Descriptor, null);
    }
    
    
    #region Lite runtime methods
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GetClanWarStateRequest(input, extensionRegistry);
    }

    #endregion

    public static GetClanWarStateRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GetClanWarStateRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public long ClanWarId {
      get { return clanWarId_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output)
    {
      CalcSerializedSize();
      output.WriteInt64(1, clanWarId_);
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 
      0;
      // For example, clanWarId 150 needs a 2-byte varint, so the message is 3 bytes.
      size += pb::CodedOutputStream.ComputeInt64Size(1, clanWarId_);
      return size;
    }
    
    public override int GetHashCode() {
      unchecked {
        int hash = 0;
        return hash;
      }
    }
    
    public override bool Equals(object obj) {
      GetClanWarStateRequest other = obj as GetClanWarStateRequest;
      if (other == null) return false;
      
      
      if (clanWarId_ != other.clanWarId_) return false;
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("clanWarId", true, clanWarId_, writer);
    }
  }

  /// <summary>
  /// Describes moving units between squad slots. It carries a source point and slot (fields 1 and
  /// 2), a target point and slot (fields 3 and 4), a repeated list of int32 unit ids (field 5) and
  /// a version (field 6).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ReplaceClanWarSquadRequest : pb::GeneratedMessageLite<ReplaceClanWarSquadRequest> {
    /// <summary>
    /// The null list passed here is swapped by the constructor for the cached empty collection, so
    /// the default's UnitIdsList is empty rather than null.
    /// </summary>
    private static readonly ReplaceClanWarSquadRequest defaultInstance = new ReplaceClanWarSquadRequest(0, 0, 0, 0, 0, null);
    
    public const int CmdFieldNumber = 614;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ReplaceClanWarSquadRequest> Cmd;
    
    private readonly int fromPointId_;
    private readonly int fromSlotIndex_;
    private readonly int toPointId_;
    private readonly int toSlotIndex_;
    /// <summary>
    /// Every constructor leaves this non-null, which is what lets UnitIdsNullOrEmpty,
    /// CalcSerializedSize and Equals read Count without a null check.
    /// </summary>
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<int> unitIds_;
    private readonly int version_;
    
    /// <summary>
    /// The field is readonly, so the empty default has to be assigned inside a constructor.
    /// </summary>
    private ReplaceClanWarSquadRequest() {
      unitIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
    }
    
    /// <summary>
    /// Note the parameter order: version comes before unitIds, the reverse of their field numbers 6
    /// and 5. A non-null list is wrapped, not copied, by ReadOnlyCollection, so later changes to
    /// the caller's list show through this message. A null list becomes the shared empty
    /// collection.
    /// </summary>
    public ReplaceClanWarSquadRequest(int _fromPointId, int _fromSlotIndex, int _toPointId, int _toSlotIndex, int _version, scg::IList<int> _unitIds) {
      fromPointId_ = _fromPointId;
      fromSlotIndex_ = _fromSlotIndex;
      toPointId_ = _toPointId;
      toSlotIndex_ = _toSlotIndex;
      unitIds_ = _unitIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<int>(_unitIds);
      version_ = _version;
    }
    
    /// <summary>
    /// This constructor does not chain to the private one, so unitIds_ starts as null until field 5
    /// is read or the fallback below applies.
    /// </summary>
    public ReplaceClanWarSquadRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out fromPointId_);
            break;
          }
          case 16: {
            input.ReadInt32(out fromSlotIndex_);
            break;
          }
          case 24: {
            input.ReadInt32(out toPointId_);
            break;
          }
          case 32: {
            input.ReadInt32(out toSlotIndex_);
            break;
          }
          // Tag 40 is field 5 as a single varint element; tag 42 is field 5 length-delimited, the
          // packed form. Both go to ReadInt32Array along with the tag, and each occurrence
          // replaces whatever collection was assigned before.
          case 40:
          case 42: {
            unitIds_ = input.ReadInt32Array(tag);
            break;
          }
          case 48: {
            input.ReadInt32(out version_);
            break;
          }
        }
      }
      
      // Covers input without field 5, which includes anything written from an empty list, so a
      // round trip of an empty list gives back an empty collection.
      if (unitIds_ == null) {
        unitIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }
    static ReplaceClanWarSquadRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanWarsRequests.Descriptor, null);
    }
    
    
    #region Lite runtime methods
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ReplaceClanWarSquadRequest(input, extensionRegistry);
    }

    #endregion

    public static ReplaceClanWarSquadRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ReplaceClanWarSquadRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int FromPointId {
      get { return fromPointId_; }
    }
    
    public int FromSlotIndex {
      get { return fromSlotIndex_; }
    }
    
    public int ToPointId {
      get { return toPointId_; }
    }
    
    public int ToSlotIndex {
      get { return toSlotIndex_; }
    }
    
    /// <summary>
    /// Despite its name, this checks only Count, because unitIds_ is never null after construction.
    /// </summary>
    public bool UnitIdsNullOrEmpty {
      get { return unitIds_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<int> UnitIdsList {
      get { return unitIds_; }
    }
    
    public int Version {
      get { return version_; }
    }

    /// <summary>
    /// Scalar fields go out unconditionally, but field 5 is skipped when the list is empty, so no
    /// tag for it appears on the wire.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output)
    {
      CalcSerializedSize();
      output.WriteInt32(1, fromPointId_);
      output.WriteInt32(2, fromSlotIndex_);
      output.WriteInt32(3, toPointId_);
      output.WriteInt32(4, toSlotIndex_);
      if (unitIds_ != null && unitIds_.Count > 0) {
        output.WriteInt32Array(5, unitIds_);
      }
      output.WriteInt32(6, version_);
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 
      0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, fromPointId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, fromSlotIndex_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, toPointId_);
      size += pb::CodedOutputStream.ComputeInt32Size(4, toSlotIndex_);
      {
        int dataSize = 0;
        foreach (int element in UnitIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * unitIds_.Count;
      }
      size += pb::CodedOutputStream.ComputeInt32Size(6, version_);
      return size;
    }
    
    public override int GetHashCode() {
      unchecked {
        int hash = 0;
        return hash;
      }
    }
    
    public override bool Equals(object obj) {
      ReplaceClanWarSquadRequest other = obj as ReplaceClanWarSquadRequest;
      if (other == null) return false;
      
      
      if (fromPointId_ != other.fromPointId_) return false;
      if (fromSlotIndex_ != other.fromSlotIndex_) return false;
      if (toPointId_ != other.toPointId_) return false;
      if (toSlotIndex_ != other.toSlotIndex_) return false;
      // When both hold the same collection object, the element loop is skipped. Otherwise lengths
      // must match and elements are compared in order, so [1, 2] and [2, 1] are unequal.
      if(unitIds_ != other.unitIds_) {
        if(unitIds_.Count != other.unitIds_.Count) return false;
        for(int ix=0; ix < unitIds_.Count; ix++) {
          if(unitIds_[ix] != other.unitIds_[ix]) return false;
        }
      }
      // Version is compared last, after the unit lists, so a list mismatch returns before it is
      // checked.
      if (version_ != other.version_) return false;
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("fromPointId", true, fromPointId_, writer);
      PrintField("fromSlotIndex", true, fromSlotIndex_, writer);
      PrintField("toPointId", true, toPointId_, writer);
      PrintField("toSlotIndex", true, toSlotIndex_, writer);
      // The collection overload of PrintField handles the repeated field and takes no flag
      // argument, unlike the scalar calls around it.
      PrintField("unitIds", unitIds_, writer);
      PrintField("version", true, version_, writer);
    }
  }

  #endregion
  
}
