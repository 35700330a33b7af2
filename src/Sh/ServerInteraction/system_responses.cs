/*
 * Defines immutable Protocol Buffers lite messages for two server responses, each attachable to a
 * BaseResponse as an extension (field numbers 105 and 106). ShowWindowResponse carries up to three
 * LocalizableText sub-messages and an optional reload flag, while CheckAccountResponse wraps a
 * single AccountDataExt record. Every message is built either from constructor arguments, where a
 * null nullable argument marks a field absent, or by its stream constructor, which reads tags
 * until the input ends, hands unknown tags to ParseUnknownField and stops early at an end-group
 * tag. WriteTo and CalcSerializedSize visit the same present fields in field-number order, and
 * Equals compares field by field, including presence. Each static constructor touches
 * SystemResponses.Descriptor so that class is initialized before the message type is used.
 */
#pragma warning disable 1591, 0612, 0618, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ShowWindowResponse : pb::GeneratedMessageLite<ShowWindowResponse> {
    /// <summary>
    /// Instance returned by DefaultInstance; passing false rather than null for shouldReload makes
    /// HasShouldReload true with ShouldReload false, while text, caption and button stay null.
    /// </summary>
    private static readonly ShowWindowResponse defaultInstance = new ShowWindowResponse(null, null, null, false);
    
    #region Static variable holders, used for extension fields
    /// <summary>
    /// Number 105 identifies this message when it is attached to a BaseResponse through the Cmd
    /// extension.
    /// </summary>
    public const int CmdFieldNumber = 105;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ShowWindowResponse> Cmd;
    #endregion
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// A string plus an optional isLid flag; the string's presence is not tracked, but isLid
      /// needs the separate hasIsLid field because a plain bool cannot signal absence.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class LocalizableText : pb::GeneratedMessageLite<LocalizableText> {
        /// <summary>
        /// Value is null here, but isLid is passed as false, so the default instance reports
        /// HasIsLid as true.
        /// </summary>
        private static readonly LocalizableText defaultInstance = new LocalizableText(null, false);
        
        private readonly string value_;
        private readonly bool hasIsLid;
        private readonly bool isLid_;
        private LocalizableText() {}
        /// <summary>
        /// A null _isLid leaves both hasIsLid and isLid_ false; any non-null value, including
        /// false, marks the field present.
        /// </summary>
        public LocalizableText(string _value, bool? _isLid) {
          value_ = _value;
          if (_isLid != null) {isLid_ = _isLid.Value; hasIsLid = true;}
        }
        public LocalizableText(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          // Each tag is (fieldNumber << 3) | wireType, so the cases below pick fields by number
          // and encoding together. A field seen twice overwrites the earlier value, so the last
          // occurrence wins.
          while (input.ReadTag(out tag)) {
            switch(tag) {
              // Tag 0 encodes field number 0, which is never valid.
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message when it was embedded as a group, so parsing
                // stops here instead of treating the tag as unknown.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                // Unrecognized fields are passed to ParseUnknownField rather than rejected, so
                // input carrying extra fields still parses.
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2 = 10.
              case 10: {
                input.ReadString(out value_);
                break;
              }
              // Tag 16 is field 2 with wire type 0 (varint); whatever ReadBool returns is stored
              // as the presence flag.
              case 16: {
                hasIsLid = input.ReadBool(out isLid_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        /// <summary>
        /// The reference comparison is discarded; reading the static Descriptor property is enough
        /// to run SystemResponses' static initialization first.
        /// </summary>
        static LocalizableText() {
          object.ReferenceEquals(global::Sh.ServerInteraction.SystemResponses.Descriptor, null);
        }
        
        /// <summary>
        /// Factory reached through DefaultInstance: parses a fresh instance from the stream instead
        /// of changing an existing one.
        /// </summary>
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new LocalizableText(input, extensionRegistry);
        }
        
        public static LocalizableText DefaultInstance {
          get { return defaultInstance; }
        }
        public override LocalizableText DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        
        public string Value {
          get { return value_; }
        }
        
        public bool HasIsLid {
          get { return hasIsLid; }
        }
        public bool IsLid {
          get { return isLid_; }
        }
        
        /// <summary>
        /// The value is written as field 1 whether or not it was set; isLid is written as field 2
        /// only when present. The order matches CalcSerializedSize.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteString(1, value_);
          if (hasIsLid) {
            output.WriteBool(2, isLid_);
          }
        }
        
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        
        /// <summary>
        /// Sums the same fields WriteTo emits. For value "ok" with isLid present: field 1 costs 1
        /// tag byte + 1 length byte + 2 = 4, field 2 costs 1 tag byte + 1 = 2, for a total of 6.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeStringSize(1, value_);
          if (hasIsLid) {
            size += pb::CodedOutputStream.ComputeBoolSize(2, isLid_);
          }
          return size;
        }
        
        /// <summary>
        /// Returns the same constant for every instance, which stays consistent with the
        /// content-based Equals below.
        /// </summary>
        public override int GetHashCode() {
          return 0;
        }
        public override bool Equals(object obj) {
          LocalizableText other = obj as LocalizableText;
          if (other == null) return false;
          if (value_ != other.value_) return false;
          // isLid matches only when both sides lack it or both hold the same value, so an absent
          // flag and an explicit false are not equal. Strings compare by content through ==.
          if (hasIsLid != other.hasIsLid || hasIsLid && !isLid_.Equals(other.isLid_)) return false;
          return true;
        }
        
        /// <summary>
        /// The value is always reported as present; isLid is reported only when hasIsLid is set.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("value", true, value_, writer);
          PrintField("isLid", hasIsLid, isLid_, writer);
        }
      }
      
    }
    #endregion
    
    /// <summary>
    /// The three sub-messages use null for absence; shouldReload needs its own presence flag beside
    /// the bool.
    /// </summary>
    private readonly global::Sh.ServerInteraction.ShowWindowResponse.Types.LocalizableText text_;
    private readonly global::Sh.ServerInteraction.ShowWindowResponse.Types.LocalizableText caption_;
    private readonly global::Sh.ServerInteraction.ShowWindowResponse.Types.LocalizableText button_;
    private readonly bool hasShouldReload;
    private readonly bool shouldReload_;
    private ShowWindowResponse() {}
    /// <summary>
    /// Sub-message arguments are stored as given (null means absent); a null _shouldReload leaves
    /// the flag absent.
    /// </summary>
    public ShowWindowResponse(global::Sh.ServerInteraction.ShowWindowResponse.Types.LocalizableText _text, global::Sh.ServerInteraction.ShowWindowResponse.Types.LocalizableText _caption, global::Sh.ServerInteraction.ShowWindowResponse.Types.LocalizableText _button, bool? _shouldReload) {
      text_ = _text;
      caption_ = _caption;
      button_ = _button;
      if (_shouldReload != null) {shouldReload_ = _shouldReload.Value; hasShouldReload = true;}
    }
    /// <summary>
    /// Tags 10, 18 and 26 are fields 1 to 3, each length-delimited (wire type 2), and tag 32 is
    /// field 4 as a varint: (4 &lt;&lt; 3) | 0 = 32. A repeated sub-message tag replaces the
    /// earlier sub-message instead of merging into it.
    /// </summary>
    public ShowWindowResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // ReadMessage parses the nested LocalizableText using its DefaultInstance as the
            // prototype.
            text_ = input.ReadMessage<global::Sh.ServerInteraction.ShowWindowResponse.Types.LocalizableText>(global::Sh.ServerInteraction.ShowWindowResponse.Types.LocalizableText.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            caption_ = input.ReadMessage<global::Sh.ServerInteraction.ShowWindowResponse.Types.LocalizableText>(global::Sh.ServerInteraction.ShowWindowResponse.Types.LocalizableText.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            button_ = input.ReadMessage<global::Sh.ServerInteraction.ShowWindowResponse.Types.LocalizableText>(global::Sh.ServerInteraction.ShowWindowResponse.Types.LocalizableText.DefaultInstance, extensionRegistry);
            break;
          }
          case 32: {
            hasShouldReload = input.ReadBool(out shouldReload_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static ShowWindowResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemResponses.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ShowWindowResponse(input, extensionRegistry);
    }
    
    public static ShowWindowResponse DefaultInstance {
      get { return defaultInstance; }
    }
    public override ShowWindowResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    /// <summary>
    /// Text has no Has property, so callers must check for null themselves.
    /// </summary>
    public global::Sh.ServerInteraction.ShowWindowResponse.Types.LocalizableText Text {
      get { return text_; }
    }
    
    /// <summary>
    /// Presence is derived from the reference: a caption is present exactly when it is non-null.
    /// </summary>
    public bool HasCaption {
      get { return caption_ != null; }
    }
    public global::Sh.ServerInteraction.ShowWindowResponse.Types.LocalizableText Caption {
      get { return caption_; }
    }
    
    public bool HasButton {
      get { return button_ != null; }
    }
    public global::Sh.ServerInteraction.ShowWindowResponse.Types.LocalizableText Button {
      get { return button_; }
    }
    
    public bool HasShouldReload {
      get { return hasShouldReload; }
    }
    public bool ShouldReload {
      get { return shouldReload_; }
    }
    
    /// <summary>
    /// Writes only non-null sub-messages and the flag only when present, in field-number order 1 to
    /// 4.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (text_ != null) {
        output.WriteMessage(1, text_);
      }
      if (caption_ != null) {
        output.WriteMessage(2, caption_);
      }
      if (button_ != null) {
        output.WriteMessage(3, button_);
      }
      if (hasShouldReload) {
        output.WriteBool(4, shouldReload_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Each sub-message costs 1 tag byte, a varint length and its own size. A text holding only
    /// "ok" adds 1 + 1 + 4 = 6, and a present shouldReload adds 1 + 1 = 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (text_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, text_);
      }
      if (caption_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, caption_);
      }
      if (button_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, button_);
      }
      if (hasShouldReload) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, shouldReload_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      global::Sh.ServerInteraction.ShowWindowResponse other = obj as global::Sh.ServerInteraction.ShowWindowResponse;
      if (other == null) return false;
      // Null-safe comparison: two nulls match, null against non-null fails, and otherwise
      // LocalizableText.Equals decides. When this side is non-null and the other is null,
      // Equals(null) returns false.
      if (text_ == null && other.text_ != null || text_ != null && !text_.Equals(other.text_)) return false;
      if (caption_ == null && other.caption_ != null || caption_ != null && !caption_.Equals(other.caption_)) return false;
      if (button_ == null && other.button_ != null || button_ != null && !button_.Equals(other.button_)) return false;
      if (hasShouldReload != other.hasShouldReload || hasShouldReload && !shouldReload_.Equals(other.shouldReload_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Text is always passed as present, even when null; caption and button are present only when
      // non-null.
      PrintField("text", true, text_, writer);
      PrintField("caption", caption_ != null, caption_, writer);
      PrintField("button", button_ != null, button_, writer);
      PrintField("shouldReload", hasShouldReload, shouldReload_, writer);
    }
  }
  
  /// <summary>
  /// Wraps a single AccountDataExt and is attached to a BaseResponse under extension field number
  /// 106.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CheckAccountResponse : pb::GeneratedMessageLite<CheckAccountResponse> {
    /// <summary>
    /// The default instance carries no AccountDataExt.
    /// </summary>
    private static readonly CheckAccountResponse defaultInstance = new CheckAccountResponse(null);
    
    #region Static variable holders, used for extension fields
    public const int CmdFieldNumber = 106;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CheckAccountResponse> Cmd;
    #endregion
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Account record with a nested AccountData message (field 1), name string (field 3) and four
      /// optional int32 fields (gameId, level, rating, lastLoginTime as fields 2, 4, 5, 6).
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class AccountDataExt : pb::GeneratedMessageLite<AccountDataExt> {
        /// <summary>
        /// Passing 0 rather than null for the four ints makes the default instance report
        /// HasGameId, HasLevel, HasRating and HasLastLoginTime as true, each with value 0.
        /// AccountData and name are null.
        /// </summary>
        private static readonly AccountDataExt defaultInstance = new AccountDataExt(null, 0, null, 0, 0, 0);
        
        private readonly global::Sh.ServerInteraction.AccountData accountData_;
        private readonly bool hasGameId;
        private readonly int gameId_;
        private readonly string name_;
        private readonly bool hasLevel;
        private readonly int level_;
        private readonly bool hasRating;
        private readonly int rating_;
        private readonly bool hasLastLoginTime;
        private readonly int lastLoginTime_;
        private AccountDataExt() {}
        /// <summary>
        /// Each null int? argument leaves that field absent with value 0; any non-null value,
        /// including 0, marks it present.
        /// </summary>
        public AccountDataExt(global::Sh.ServerInteraction.AccountData _accountData, int? _gameId, string _name, int? _level, int? _rating, int? _lastLoginTime) {
          accountData_ = _accountData;
          if (_gameId != null) {gameId_ = _gameId.Value; hasGameId = true;}
          name_ = _name;
          if (_level != null) {level_ = _level.Value; hasLevel = true;}
          if (_rating != null) {rating_ = _rating.Value; hasRating = true;}
          if (_lastLoginTime != null) {lastLoginTime_ = _lastLoginTime.Value; hasLastLoginTime = true;}
        }
        public AccountDataExt(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          // Tag 10 is field 1 (length-delimited message), 16 is field 2 (varint), 26 is field 3
          // (length-delimited string), and 32, 40 and 48 are fields 4 to 6 as varints, for example
          // (6 << 3) | 0 = 48. A repeated tag overwrites the earlier value.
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
                // The nested AccountData is parsed with its DefaultInstance as the prototype.
                accountData_ = input.ReadMessage<global::Sh.ServerInteraction.AccountData>(global::Sh.ServerInteraction.AccountData.DefaultInstance, extensionRegistry);
                break;
              }
              case 16: {
                // Whatever ReadInt32 returns becomes hasGameId; the same pattern sets the level,
                // rating and lastLoginTime flags below.
                hasGameId = input.ReadInt32(out gameId_);
                break;
              }
              case 26: {
                input.ReadString(out name_);
                break;
              }
              case 32: {
                hasLevel = input.ReadInt32(out level_);
                break;
              }
              case 40: {
                hasRating = input.ReadInt32(out rating_);
                break;
              }
              case 48: {
                hasLastLoginTime = input.ReadInt32(out lastLoginTime_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        static AccountDataExt() {
          object.ReferenceEquals(global::Sh.ServerInteraction.SystemResponses.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new AccountDataExt(input, extensionRegistry);
        }
        
        public static AccountDataExt DefaultInstance {
          get { return defaultInstance; }
        }
        public override AccountDataExt DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        
        public global::Sh.ServerInteraction.AccountData AccountData {
          get { return accountData_; }
        }
        
        public bool HasGameId {
          get { return hasGameId; }
        }
        public int GameId {
          get { return gameId_; }
        }
        
        public string Name {
          get { return name_; }
        }
        
        public bool HasLevel {
          get { return hasLevel; }
        }
        public int Level {
          get { return level_; }
        }
        
        public bool HasRating {
          get { return hasRating; }
        }
        public int Rating {
          get { return rating_; }
        }
        
        public bool HasLastLoginTime {
          get { return hasLastLoginTime; }
        }
        public int LastLoginTime {
          get { return lastLoginTime_; }
        }
        
        /// <summary>
        /// Name is written as field 3 regardless of whether it was set. Every other field is
        /// written only when non-null or flagged present, in field-number order.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          if (accountData_ != null) {
            output.WriteMessage(1, accountData_);
          }
          if (hasGameId) {
            output.WriteInt32(2, gameId_);
          }
          output.WriteString(3, name_);
          if (hasLevel) {
            output.WriteInt32(4, level_);
          }
          if (hasRating) {
            output.WriteInt32(5, rating_);
          }
          if (hasLastLoginTime) {
            output.WriteInt32(6, lastLoginTime_);
          }
        }
        
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        
        /// <summary>
        /// An int32 costs 1 tag byte plus its varint: gameId 5 adds 1 + 1 = 2, and a negative value
        /// such as level -1 is sign-extended to a 10-byte varint, adding 11.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          if (accountData_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, accountData_);
          }
          if (hasGameId) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, gameId_);
          }
          size += pb::CodedOutputStream.ComputeStringSize(3, name_);
          if (hasLevel) {
            size += pb::CodedOutputStream.ComputeInt32Size(4, level_);
          }
          if (hasRating) {
            size += pb::CodedOutputStream.ComputeInt32Size(5, rating_);
          }
          if (hasLastLoginTime) {
            size += pb::CodedOutputStream.ComputeInt32Size(6, lastLoginTime_);
          }
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        public override bool Equals(object obj) {
          AccountDataExt other = obj as AccountDataExt;
          if (other == null) return false;
          // Null-safe comparison of the nested AccountData, delegating to its Equals when this
          // side is non-null.
          if (accountData_ == null && other.accountData_ != null || accountData_ != null && !accountData_.Equals(other.accountData_)) return false;
          // Each optional int matches only when presence agrees and, if present, the values are
          // equal; an absent field and an explicit 0 differ.
          if (hasGameId != other.hasGameId || hasGameId && !gameId_.Equals(other.gameId_)) return false;
          if (name_ != other.name_) return false;
          if (hasLevel != other.hasLevel || hasLevel && !level_.Equals(other.level_)) return false;
          if (hasRating != other.hasRating || hasRating && !rating_.Equals(other.rating_)) return false;
          if (hasLastLoginTime != other.hasLastLoginTime || hasLastLoginTime && !lastLoginTime_.Equals(other.lastLoginTime_)) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          // AccountData and name are always passed as present; the four ints follow their presence
          // flags.
          PrintField("accountData", true, accountData_, writer);
          PrintField("gameId", hasGameId, gameId_, writer);
          PrintField("name", true, name_, writer);
          PrintField("level", hasLevel, level_, writer);
          PrintField("rating", hasRating, rating_, writer);
          PrintField("lastLoginTime", hasLastLoginTime, lastLoginTime_, writer);
        }
      }
      
    }
    #endregion
    
    /// <summary>
    /// Null means no account record was set or parsed.
    /// </summary>
    private readonly global::Sh.ServerInteraction.CheckAccountResponse.Types.AccountDataExt accountDataExt_;
    private CheckAccountResponse() {}
    public CheckAccountResponse(global::Sh.ServerInteraction.CheckAccountResponse.Types.AccountDataExt _accountDataExt) {
      accountDataExt_ = _accountDataExt;
    }
    /// <summary>
    /// Only tag 10 (field 1, length-delimited) is recognized; any other non-zero tag is handed to
    /// ParseUnknownField.
    /// </summary>
    public CheckAccountResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            accountDataExt_ = input.ReadMessage<global::Sh.ServerInteraction.CheckAccountResponse.Types.AccountDataExt>(global::Sh.ServerInteraction.CheckAccountResponse.Types.AccountDataExt.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static CheckAccountResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemResponses.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CheckAccountResponse(input, extensionRegistry);
    }
    
    public static CheckAccountResponse DefaultInstance {
      get { return defaultInstance; }
    }
    public override CheckAccountResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    public global::Sh.ServerInteraction.CheckAccountResponse.Types.AccountDataExt AccountDataExt {
      get { return accountDataExt_; }
    }
    
    /// <summary>
    /// The single field is written only when non-null, matching CalcSerializedSize below.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (accountDataExt_ != null) {
        output.WriteMessage(1, accountDataExt_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// The size is 0 when no record is present; otherwise it is 1 tag byte, the length varint and
    /// the nested size.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (accountDataExt_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, accountDataExt_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      global::Sh.ServerInteraction.CheckAccountResponse other = obj as global::Sh.ServerInteraction.CheckAccountResponse;
      if (other == null) return false;
      // Two null records match, null against non-null fails, and otherwise AccountDataExt.Equals
      // decides.
      if (accountDataExt_ == null && other.accountDataExt_ != null || accountDataExt_ != null && !accountDataExt_.Equals(other.accountDataExt_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // The record is always passed as present, even when it is null.
      PrintField("accountDataExt", true, accountDataExt_, writer);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
