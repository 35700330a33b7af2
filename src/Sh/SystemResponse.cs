/*
 * Defines three immutable protocol-buffer lite messages: a successful authorization result, an
 * authorization failure with a reason and optional ban details, and a list of replacement server
 * URLs. Each type is built either from explicit constructor arguments or by parsing an
 * ICodedInputStream tag by tag. Each serializes back with WriteTo, using the same field numbers
 * that parsing recognizes. Every type exposes a static DefaultInstance, and the three top-level
 * types also expose a static Cmd extension field typed against BaseResponse, with field numbers
 * 102, 103 and 104. Repeated fields are held as read-only collections that the constructors keep
 * non-null.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh {
namespace ServerInteraction {

/// <summary>
/// Successful authorization payload: session, game and timing values, optional client version info,
/// linked accounts and a country code. Fields 1–4 and 10 are treated as always present, so they
/// carry no presence flags.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AuthorizationResponse : Google.ProtocolBuffers.GeneratedMessageLite<AuthorizationResponse> {
    /// <summary>
    /// Starts the list as the shared cached empty collection, so every instance built here has a
    /// non-null list.
    /// </summary>
    private AuthorizationResponse() { linkedAccounts_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.AccountData>(); }
    
    /// <summary>
    /// Built from nulls and zeros. The null list becomes the cached empty collection, while
    /// SessionId, CountryCode and VersionInfo stay null.
    /// </summary>
    static readonly AuthorizationResponse defaultInstance = new AuthorizationResponse(null, 0, 0, 0, null, null, null);
    static AuthorizationResponse() {
      // The comparison result is discarded. Reading the static Descriptor triggers the static
      // initialization of SystemResponses whenever this type is initialized.
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemResponses.Descriptor, null);
    }
    
    /// <summary>
    /// Field number under which this message sits in BaseResponse's extension space, matching the
    /// Cmd field below.
    /// </summary>
    public const int CmdFieldNumber = 102;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.AuthorizationResponse> Cmd;

    /// <summary>
    /// ReadOnlyCollection wraps the caller's list rather than copying it, so later changes to that
    /// list show through LinkedAccountsList. A null list becomes the cached empty collection.
    /// </summary>
    public AuthorizationResponse (string _sessionId, int _gameId, int _operationTime, int _registrationTime, global::Sh.ServerInteraction.ClientVersionInfo _versionInfo, global::System.Collections.Generic.IList<global::Sh.ServerInteraction.AccountData> _linkedAccounts, string _countryCode) {
      sessionId_ = _sessionId;
      gameId_ = _gameId;
      operationTime_ = _operationTime;
      registrationTime_ = _registrationTime;
      linkedAccounts_ = _linkedAccounts == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.AccountData>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.AccountData>(_linkedAccounts);
      versionInfo_ = _versionInfo;
      countryCode_ = _countryCode;
    }
    
    /// <summary>
    /// Parsing constructor. It reads tags until the stream ends and fills each readonly field from
    /// the matching case. Fields not seen keep their type defaults.
    /// </summary>
    public AuthorizationResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      // A tag is the field number shifted left by 3, OR'd with the wire type. 10 = 1<<3|2 is a
      // length-delimited string, and 16, 24 and 32 are fields 2–4 with wire type 0 (varint). 66 =
      // 8<<3|2, 74 = 9<<3|2 and 82 = 10<<3|2 are length-delimited as well.
      const uint _sessionIdTag = 10;
      const uint _gameIdTag = 16;
      const uint _operationTimeTag = 24;
      const uint _registrationTimeTag = 32;
      const uint _linkedAccountsTag = 66;
      const uint _versionInfoTag = 74;
      const uint _countryCodeTag = 82;
      uint _tag;
      while (input.ReadTag(out _tag)) {
        switch (_tag) {
          case 0: {
            // Field number 0 is never valid in protobuf, so a zero tag aborts parsing with an
            // exception.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is embedded as a group, so reading stops
            // here.
            if (pb::WireFormat.IsEndGroupTag(_tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any other tag goes to ParseUnknownField instead of failing. This includes a known
            // field number with a different wire type, such as field 2 sent as 18 (2<<3|2).
            ParseUnknownField(input, extensionRegistry, _tag);
            break;
          }
          case _sessionIdTag: {
            input.ReadString(out sessionId_);
            break;
          }
          case _gameIdTag: {
            input.ReadInt32(out gameId_);
            break;
          }
          case _operationTimeTag: {
            input.ReadInt32(out operationTime_);
            break;
          }
          case _registrationTimeTag: {
            input.ReadInt32(out registrationTime_);
            break;
          }
          case _linkedAccountsTag: {
            // AccountData.DefaultInstance supplies the element type that ReadMessageArray parses
            // into.
            linkedAccounts_ = input.ReadMessageArray(_tag, global::Sh.ServerInteraction.AccountData.DefaultInstance, extensionRegistry);
            break;
          }
          case _versionInfoTag: {
            // Each occurrence of field 9 assigns the field, so when the field repeats, the last
            // message read is the one kept.
            versionInfo_ = input.ReadMessage(global::Sh.ServerInteraction.ClientVersionInfo.DefaultInstance, extensionRegistry);
            break;
          }
          case _countryCodeTag: {
            input.ReadString(out countryCode_);
            break;
          }
        }
      }
      
      // Keeps the invariant that linkedAccounts_ is non-null after a full parse.
      // LinkedAccountsNullOrEmpty and Equals read its Count without checking for null.
      if (linkedAccounts_ == null) {
        linkedAccounts_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.AccountData>();
      }
      
      input.CheckLastTagZero();
    }
    

    
    /// <summary>
    /// Override that turns a stream into a new instance of this type by running the parsing
    /// constructor.
    /// </summary>
    public override Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
     return new AuthorizationResponse(input, extensionRegistry);
    }
    
    public static global::Sh.ServerInteraction.AuthorizationResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override global::Sh.ServerInteraction.AuthorizationResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    

    private readonly string sessionId_;
    public string SessionId {
      get { return sessionId_; }
    }
    
    private readonly int gameId_;
    public int GameId {
      get { return gameId_; }
    }
    
    private readonly int operationTime_;
    public int OperationTime {
      get { return operationTime_; }
    }
    
    private readonly int registrationTime_;
    public int RegistrationTime {
      get { return registrationTime_; }
    }
    
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.AccountData> linkedAccounts_;
    /// <summary>
    /// Despite the name, this only tests for emptiness, since every constructor path above replaces
    /// a null list.
    /// </summary>
    public bool LinkedAccountsNullOrEmpty {
      get { return linkedAccounts_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.AccountData> LinkedAccountsList {
      get { return linkedAccounts_; }
    }
    
    private readonly global::Sh.ServerInteraction.ClientVersionInfo versionInfo_;
    public global::Sh.ServerInteraction.ClientVersionInfo VersionInfo {
      get { return versionInfo_; }
    }
    
    private readonly string countryCode_;
    public string CountryCode {
      get { return countryCode_; }
    }
    
    /// <summary>
    /// Fields are written in field-number order. Fields 1–4 and 10 are always emitted, field 8 only
    /// when the list has elements, and field 9 only when VersionInfo is set.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, sessionId_);
      output.WriteInt32(2, gameId_);
      output.WriteInt32(3, operationTime_);
      output.WriteInt32(4, registrationTime_);
      if ((linkedAccounts_ != null && linkedAccounts_.Count > 0))
      {
        output.WriteMessageArray(8, linkedAccounts_);
      }
      if (versionInfo_ != null) {
        output.WriteMessage(9, versionInfo_);
      }
      output.WriteString(10, countryCode_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each Compute*Size call counts its tag bytes plus the value. The loop adds one tagged message
    /// per account, and an empty list adds 0, which matches WriteTo skipping it.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, sessionId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, gameId_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, operationTime_);
      size += pb::CodedOutputStream.ComputeInt32Size(4, registrationTime_);
      if (linkedAccounts_ != null) {
        foreach (global::Sh.ServerInteraction.AccountData element in linkedAccounts_)
        {
          size += pb::CodedOutputStream.ComputeMessageSize(8, element);
        }
      }
      if (versionInfo_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, versionInfo_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(10, countryCode_);
      return size;
    }

    /// <summary>
    /// A constant hash stays consistent with Equals, but it puts every instance in the same bucket
    /// of a hash-based collection.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      AuthorizationResponse other = obj as AuthorizationResponse;
      if (other == null) return false;
      // C# string != compares by value and handles null, so two null session ids count as equal.
      if (sessionId_ != other.sessionId_) return false;
      if (gameId_ != other.gameId_) return false;
      if (operationTime_ != other.operationTime_) return false;
      if (registrationTime_ != other.registrationTime_) return false;
      // Reference-equal lists, such as two instances sharing the cached empty collection, skip the
      // element loop. Otherwise the comparison is order-sensitive and element by element.
      if(linkedAccounts_ != other.linkedAccounts_) {
        if(linkedAccounts_.Count != other.linkedAccounts_.Count) {
          return false;
        }
        for(int i = 0; i < linkedAccounts_.Count; i++) {
          if(!linkedAccounts_[i].Equals(other.linkedAccounts_[i])) {
            return false;
          }
        }
      }

      // A null VersionInfo equals only another null. A non-null one delegates to
      // ClientVersionInfo.Equals.
      if (versionInfo_ == null) {
        if (other.versionInfo_ != null) return false;
      } else if (!versionInfo_.Equals(other.versionInfo_)) return false;
      if (countryCode_ != other.countryCode_) return false;
      return true;
    }
    
    /// <summary>
    /// The literal true marks fields treated as always present. The list uses the PrintField
    /// overload that takes no presence flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("sessionId", true, sessionId_, writer);
      PrintField("gameId", true, gameId_, writer);
      PrintField("operationTime", true, operationTime_, writer);
      PrintField("registrationTime", true, registrationTime_, writer);
      PrintField("linkedAccounts", linkedAccounts_, writer);
      PrintField("versionInfo", true, versionInfo_, writer);
      PrintField("countryCode", true, countryCode_, writer);
    }
  }
  
  /// <summary>
  /// Authorization failure payload. It holds a required reason, an optional game id, a deprecated
  /// ban reason and an optional nested BanInfo, with a presence flag for each optional scalar.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AuthorizationFailResponse : Google.ProtocolBuffers.GeneratedMessageLite<AuthorizationFailResponse> {
    private AuthorizationFailResponse() { }
    
    /// <summary>
    /// 0 and DEFAULT arrive as non-null nullables, so DefaultInstance reports HasGameId and
    /// HasBannedReasonDEPRECATED as true, and WriteTo emits fields 2 and 3 for it. BanInfo stays
    /// null.
    /// </summary>
    static readonly AuthorizationFailResponse defaultInstance = new AuthorizationFailResponse(global::Sh.ServerInteraction.AuthorizationFailResponse.Types.FailReason.BANNED, 0, global::Sh.ServerInteraction.AuthorizationFailResponse.Types.BannedReason.DEFAULT, null);
    static AuthorizationFailResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemResponses.Descriptor, null);
    }
    
    /// <summary>
    /// Extension field number 103 within BaseResponse, distinct from 102 and 104 used by the
    /// sibling types.
    /// </summary>
    public const int CmdFieldNumber = 103;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.AuthorizationFailResponse> Cmd;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
    /// <summary>
    /// Both enums start at 1, so no member has the value 0.
    /// </summary>
    public enum BannedReason {
      DEFAULT = 1,
      SUSPICIOUS_REFUNDS = 2,
    }
    
    public enum FailReason {
      BANNED = 1,
      UNAUTHORIZED = 2,
      CREATE_GAME_NOT_ALLOWED = 3,
      INVALID_CLIENT = 4,
      CONCURRENT_AUTHORIZED = 5,
    }
    
    /// <summary>
    /// Nested ban details: a reason, plus an expiry time tracked by its own presence flag.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class BanInfo : Google.ProtocolBuffers.GeneratedMessageLite<BanInfo> {
      private BanInfo() { }
      
      /// <summary>
      /// Passing 0 as a non-null int? makes the default instance report HasExpireTime as true.
      /// </summary>
      static readonly BanInfo defaultInstance = new BanInfo(global::Sh.ServerInteraction.AuthorizationFailResponse.Types.BannedReason.DEFAULT, 0);
      static BanInfo() {
        object.ReferenceEquals(global::Sh.ServerInteraction.SystemResponses.Descriptor, null);
      }
      

      /// <summary>
      /// A null expire time leaves expireTime_ at 0 and hasExpireTime false, so field 2 is neither
      /// written nor compared.
      /// </summary>
      public BanInfo (global::Sh.ServerInteraction.AuthorizationFailResponse.Types.BannedReason _reason, int? _expireTime) {
        reason_ = _reason;
        if (_expireTime != null) {
          expireTime_ = _expireTime.Value;
          hasExpireTime = true;
        }
      }
      
      public BanInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Tag 8 is 1<<3|0 and 16 is 2<<3|0, so both fields are varints.
        const uint _reasonTag = 8;
        const uint _expireTimeTag = 16;
        uint _tag;
        while (input.ReadTag(out _tag)) {
          switch (_tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(_tag)) {
                input.CheckLastTagZero();
                return;
              }
              ParseUnknownField(input, extensionRegistry, _tag);
              break;
            }
            case _reasonTag: {
              // The field initializer sets DEFAULT first, so a stream without field 1 leaves
              // Reason as DEFAULT.
              input.ReadEnum(ref reason_);
              break;
            }
            case _expireTimeTag: {
              // The presence flag takes the return value of ReadInt32 directly.
              hasExpireTime = input.ReadInt32(out expireTime_);
              break;
            }
          }
        }
        
        input.CheckLastTagZero();
      }
      

      
      public override Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
       return new BanInfo(input, extensionRegistry);
      }
      
      public static global::Sh.ServerInteraction.AuthorizationFailResponse.Types.BanInfo DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override global::Sh.ServerInteraction.AuthorizationFailResponse.Types.BanInfo DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      

      private readonly global::Sh.ServerInteraction.AuthorizationFailResponse.Types.BannedReason reason_ = global::Sh.ServerInteraction.AuthorizationFailResponse.Types.BannedReason.DEFAULT;
      public global::Sh.ServerInteraction.AuthorizationFailResponse.Types.BannedReason Reason {
        get { return reason_; }
      }
      
      private readonly bool hasExpireTime;
      private readonly int expireTime_;
      public bool HasExpireTime {
        get { return hasExpireTime; }
      }
      public int ExpireTime {
        get { return expireTime_; }
      }
      
      /// <summary>
      /// The reason is always written as field 1. The expiry is written as field 2 only when
      /// flagged.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        output.WriteEnum(1, (int) reason_, reason_);
        if (hasExpireTime) {
          output.WriteInt32(2, expireTime_);
        }
      }
      
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      
      /// <summary>
      /// For example, with Reason SUSPICIOUS_REFUNDS (2) and no expiry, the size is 1 tag byte plus
      /// 1 varint byte, which is 2.
      /// </summary>
      private int CalcSerializedSize() {
        int size = 0;
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Reason);
        if (hasExpireTime) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, expireTime_);
        }
        return size;
      }

      public override int GetHashCode() {
        return 0;
      }
      
      public override bool Equals(object obj) {
        BanInfo other = obj as BanInfo;
        if (other == null) return false;
        if (reason_ != other.reason_) return false;
        // Expiry values are compared only when both sides have the flag set. Differing flags alone
        // make the instances unequal.
        if (hasExpireTime != other.hasExpireTime || (hasExpireTime && !expireTime_.Equals(other.expireTime_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("reason", true, reason_, writer);
        PrintField("expireTime", hasExpireTime, expireTime_, writer);
      }
    }
    }
    
    /// <summary>
    /// Nullable arguments drive the presence flags: a null game id or ban reason leaves its flag
    /// false and its field unwritten.
    /// </summary>
    public AuthorizationFailResponse (global::Sh.ServerInteraction.AuthorizationFailResponse.Types.FailReason _failReason, int? _gameId, global::Sh.ServerInteraction.AuthorizationFailResponse.Types.BannedReason? _bannedReasonDEPRECATED, global::Sh.ServerInteraction.AuthorizationFailResponse.Types.BanInfo _banInfo) {
      failReason_ = _failReason;
      if (_gameId != null) {
        gameId_ = _gameId.Value;
        hasGameId = true;
      }
      if (_bannedReasonDEPRECATED != null) {
        bannedReasonDEPRECATED_ = _bannedReasonDEPRECATED.Value;
        hasBannedReasonDEPRECATED = true;
      }
      banInfo_ = _banInfo;
    }
    
    public AuthorizationFailResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      // 8, 16 and 24 are varint tags for fields 1–3, and 34 = 4<<3|2 is the length-delimited
      // embedded BanInfo.
      const uint _failReasonTag = 8;
      const uint _gameIdTag = 16;
      const uint _bannedReason_DEPRECATEDTag = 24;
      const uint _banInfoTag = 34;
      uint _tag;
      while (input.ReadTag(out _tag)) {
        switch (_tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(_tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, _tag);
            break;
          }
          case _failReasonTag: {
            input.ReadEnum(ref failReason_);
            break;
          }
          case _gameIdTag: {
            hasGameId = input.ReadInt32(out gameId_);
            break;
          }
          case _bannedReason_DEPRECATEDTag: {
            // The deprecated flag is set only when ReadEnum returns true. Otherwise the field
            // keeps its DEFAULT initializer and stays unflagged.
            if (input.ReadEnum<global::Sh.ServerInteraction.AuthorizationFailResponse.Types.BannedReason>(ref bannedReasonDEPRECATED_)) {
              hasBannedReasonDEPRECATED = true;
            }
            break;
          }
          case _banInfoTag: {
            banInfo_ = input.ReadMessage(global::Sh.ServerInteraction.AuthorizationFailResponse.Types.BanInfo.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    

    
    public override Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
     return new AuthorizationFailResponse(input, extensionRegistry);
    }
    
    public static global::Sh.ServerInteraction.AuthorizationFailResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override global::Sh.ServerInteraction.AuthorizationFailResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    

    /// <summary>
    /// Defaults to BANNED, so a stream that lacks field 1 parses as a ban.
    /// </summary>
    private readonly global::Sh.ServerInteraction.AuthorizationFailResponse.Types.FailReason failReason_ = global::Sh.ServerInteraction.AuthorizationFailResponse.Types.FailReason.BANNED;
    public global::Sh.ServerInteraction.AuthorizationFailResponse.Types.FailReason FailReason {
      get { return failReason_; }
    }
    
    private readonly bool hasGameId;
    private readonly int gameId_;
    public bool HasGameId {
      get { return hasGameId; }
    }
    public int GameId {
      get { return gameId_; }
    }
    
    private readonly bool hasBannedReasonDEPRECATED;
    private readonly global::Sh.ServerInteraction.AuthorizationFailResponse.Types.BannedReason bannedReasonDEPRECATED_ = global::Sh.ServerInteraction.AuthorizationFailResponse.Types.BannedReason.DEFAULT;
    public bool HasBannedReasonDEPRECATED {
      get { return hasBannedReasonDEPRECATED; }
    }
    public global::Sh.ServerInteraction.AuthorizationFailResponse.Types.BannedReason BannedReasonDEPRECATED {
      get { return bannedReasonDEPRECATED_; }
    }
    
    private readonly global::Sh.ServerInteraction.AuthorizationFailResponse.Types.BanInfo banInfo_;
    /// <summary>
    /// Presence here is the null check on the message reference, with no separate flag.
    /// </summary>
    public bool HasBanInfo {
      get { return banInfo_ != null; }
    }
    public global::Sh.ServerInteraction.AuthorizationFailResponse.Types.BanInfo BanInfo {
      get { return banInfo_; }
    }
    
    /// <summary>
    /// Field 1 is always written. Fields 2 and 3 follow their presence flags, and field 4 is
    /// written when a BanInfo is set.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) failReason_, failReason_);
      if (hasGameId) {
        output.WriteInt32(2, gameId_);
      }
      if (hasBannedReasonDEPRECATED) {
        output.WriteEnum(3, (int) bannedReasonDEPRECATED_, bannedReasonDEPRECATED_);
      }
      if (banInfo_ != null) {
        output.WriteMessage(4, banInfo_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Mirrors WriteTo's conditions field by field, so the size counts exactly the fields that
    /// would be emitted.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) FailReason);
      if (hasGameId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, gameId_);
      }
      if (hasBannedReasonDEPRECATED) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) BannedReasonDEPRECATED);
      }
      if (banInfo_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, banInfo_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      AuthorizationFailResponse other = obj as AuthorizationFailResponse;
      if (other == null) return false;
      if (failReason_ != other.failReason_) return false;
      // Flags must match, and values are compared only when a flag is set.
      if (hasGameId != other.hasGameId || (hasGameId && !gameId_.Equals(other.gameId_))) return false;
      if (hasBannedReasonDEPRECATED != other.hasBannedReasonDEPRECATED || (hasBannedReasonDEPRECATED && !bannedReasonDEPRECATED_.Equals(other.bannedReasonDEPRECATED_))) return false;
      if (banInfo_ == null) {
        if (other.banInfo_ != null) return false;
      } else if (!banInfo_.Equals(other.banInfo_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("failReason", true, failReason_, writer);
      PrintField("gameId", hasGameId, gameId_, writer);
      PrintField("bannedReason_DEPRECATED", hasBannedReasonDEPRECATED, bannedReasonDEPRECATED_, writer);
      PrintField("banInfo", banInfo_ != null, banInfo_, writer);
    }
  }
  
  /// <summary>
  /// Message carrying a repeated list of server URL strings in field 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChangeServerUrlResponse : Google.ProtocolBuffers.GeneratedMessageLite<ChangeServerUrlResponse> {
    /// <summary>
    /// The null argument becomes the cached empty collection, so the default instance has an empty,
    /// non-null list.
    /// </summary>
    static readonly ChangeServerUrlResponse defaultInstance = new ChangeServerUrlResponse(null);
    static ChangeServerUrlResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemResponses.Descriptor, null);
    }
    
    public const int CmdFieldNumber = 104;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ChangeServerUrlResponse> Cmd;
    
    /// <summary>
    /// Wraps the caller's list in a ReadOnlyCollection without copying it. Null becomes the cached
    /// empty collection.
    /// </summary>
    public ChangeServerUrlResponse (global::System.Collections.Generic.IList<string> _urls) {
      urls_ = _urls == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<string>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<string>(_urls);
    }
    
    public ChangeServerUrlResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      // 18 = 2<<3|2 is a length-delimited string in field 2. No tag for field 1 is recognized.
      const uint _urlsTag = 18;
      uint _tag;
      while (input.ReadTag(out _tag)) {
        switch (_tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(_tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, _tag);
            break;
          }
          case _urlsTag: {
            urls_ = input.ReadStringArray(_tag);
            break;
          }
        }
      }
      
      // Keeps urls_ non-null, which UrlsNullOrEmpty, CalcSerializedSize and Equals depend on.
      if (urls_ == null) {
        urls_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<string>();
      }
      
      input.CheckLastTagZero();
    }
    

    
    public override Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
     return new ChangeServerUrlResponse(input, extensionRegistry);
    }
    
    public static global::Sh.ServerInteraction.ChangeServerUrlResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override global::Sh.ServerInteraction.ChangeServerUrlResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<string> urls_;
    /// <summary>
    /// Tests only emptiness, since urls_ is never null after construction.
    /// </summary>
    public bool UrlsNullOrEmpty {
      get { return urls_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<string> UrlsList {
      get { return urls_; }
    }
    
    /// <summary>
    /// Writes field 2 only when there are URLs. Empty and absent lists serialize the same way.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if ((urls_ != null && urls_.Count > 0))
      {
        output.WriteStringArray(2, urls_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each string costs its length prefix plus its bytes, and each element adds one tag byte. For
    /// example, ["ab", "c"] gives 3 + 2 = 5 data bytes plus 2 tag bytes, for 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        foreach (string element in UrlsList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        // Adds one byte per element because tag 18 is below 128 and fits in a single varint byte.
        size += urls_.Count;
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      ChangeServerUrlResponse other = obj as ChangeServerUrlResponse;
      if (other == null) return false;
      // The reference-equality shortcut covers shared empty collections. Otherwise, strings are
      // compared by value in order.
      if(urls_ != other.urls_) {
        if(urls_.Count != other.urls_.Count) {
          return false;
        }
        for(int i = 0; i < urls_.Count; i++) {
          if(urls_[i] != other.urls_[i]) {
            return false;
          }
        }
      }
      return true;
    }
    
    /// <summary>
    /// Repeated fields use the PrintField overload that takes no presence flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("urls", urls_, writer);
    }
  }
  
}
}
