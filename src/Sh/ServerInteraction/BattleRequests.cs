/*
 * Defines the protocol buffer lite envelope a server request travels in, plus battle request
 * payloads that ride inside it as extensions. A BaseRequest carries a command type from the nested
 * enum, an operation time, an optional sequence number, a session id and an optional resend count.
 * It can be built directly or parsed from a coded input stream. The BattleRequests static
 * constructor creates one GeneratedExtensionLite per payload class, each keyed to a field number
 * on BaseRequest, and RegisterAllExtensions adds them to a registry so a parse can recognise them.
 * GetBattleReplayRequest is one such payload and holds just a replay id.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace Sh.ServerInteraction {
  #region Messages
  /// <summary>
  /// Immutable envelope: all fields are readonly and set only in constructors, so a message's
  /// contents never change after construction. Optional fields keep a separate has-flag because a
  /// plain int cannot tell zero from absent. Type, session id and operation time have no flag and
  /// are always written.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public sealed class BaseRequest : pb::ExtendableMessageLite<BaseRequest> {
    /// <summary>
    /// Shared default instance, used as the containing-type default in BattleRequests. It passes 0
    /// rather than null for number and resend count, which sets both has-flags, so this instance
    /// writes fields 2 and 5 as well.
    /// </summary>
    private static readonly BaseRequest defaultInstance = new BaseRequest(global::Sh.ServerInteraction.BaseRequest.Types.Type.PING, 0, 0, null, 0);
    /// <summary>
    /// True only when a number was supplied or read from the stream; Number returns 0 otherwise.
    /// Equals, WriteTo, CalcSerializedSize and PrintTo consult this flag before using number_.
    /// </summary>
    private readonly bool hasNumber;
    private readonly int number_;
    private readonly string sessionId_;
    private readonly int operationTime_;
    private readonly bool hasResendTryNumber;
    private readonly int resendTryNumber_;
    
    /// <summary>
    /// The initializer runs before every constructor body, so PING is the type for the private
    /// constructor and for a parsed message whose stream lacks field 1.
    /// </summary>
    private readonly Types.Type type_ = global::Sh.ServerInteraction.BaseRequest.Types.Type.PING;
    
    #region Constructors
    private BaseRequest() { }
    
    /// <summary>
    /// Nullable arguments map to the has-flags: null leaves the field unset, so it is neither
    /// written nor compared, while any value, even 0, marks it present. For example, _number 0
    /// writes field 2 with value 0, but _number null writes nothing for it.
    /// </summary>
    public BaseRequest(
        global::Sh.ServerInteraction.BaseRequest.Types.Type _type,  
        int _operationTime, 
    int? _number, 
        string _sessionId, 
        int? _resendTryNumber) {
      type_ = _type;
      if (_number != null) {
        number_ = _number.Value;
        hasNumber = true;
      }
      // Stored as given, including null; no check is made here.
      sessionId_ = _sessionId;
      operationTime_ = _operationTime;
      if (_resendTryNumber != null) {
        resendTryNumber_ = _resendTryNumber.Value;
        hasResendTryNumber = true;
      }
    }
    
    /// <summary>
    /// The request data alone, without session id or resend count.
    /// </summary>
    public BaseRequest(global::Sh.ServerInteraction.BaseRequest.Types.Type _type, int _operationTime, int? _number)
        : this(_type, _operationTime, _number, null, null) {
    }
    
    /// <summary>
    /// Parsing constructor: reads tag after tag until the stream reports no more, filling fields by
    /// tag. Each known tag is (field number &lt;&lt; 3) | wire type, so 8 is field 1 as a varint,
    /// 16 is field 2, 26 is field 3 as a length-delimited string, 32 is field 4 and 40 is field 5.
    /// If a field appears twice, the later value overwrites the earlier one.
    /// </summary>
    public BaseRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      // A zero tag is never valid protobuf, so it is rejected instead of being read as field 0.
      if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        
        // An end-group tag means this message was embedded as a group; parsing stops here and the
        // rest of the stream is left to the enclosing reader.
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        
        switch (tag) {
          default: {
            // Tags not listed here, including extension fields such as the battle payloads, are
            // handed to the base class together with the extension registry.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // Passed by reference so the stream fills the readonly enum field directly, which C#
            // allows inside a constructor.
            input.ReadEnum(ref type_);
            break;
          }
          case 16: {
            // ReadInt32's boolean result doubles as the has-flag, so a message that carries field
            // 2 reports HasNumber true even when the value is 0.
            hasNumber = input.ReadInt32(out number_);
            break;
          }
          case 26: {
            input.ReadString(out sessionId_);
            break;
          }
          case 32: {
            input.ReadInt32(out operationTime_);
            break;
          }
          case 40: {
            // Same pattern as field 2: the presence of tag 40 alone sets the flag.
            hasResendTryNumber = input.ReadInt32(out resendTryNumber_);
            break;
          }
        }
      }
            
      // Reached when the stream ends normally rather than on an end-group tag.
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Touching this static descriptor field forces the static initialization of
    /// Sh.ServerInteraction.Proto.BaseRequest before this type is first used; the comparison result
    /// is discarded.
    /// </summary>
    static BaseRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.BaseRequest.Descriptor, null);
    }
    #endregion
    
    #region MessageLite implementation
    /// <summary>
    /// Factory the library calls to parse a fresh instance; it delegates to the parsing
    /// constructor, so both paths share the same field handling.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BaseRequest(input, extensionRegistry);
    }
    
    public static BaseRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BaseRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public Types.Type Type {
      get { return type_; }
    }
    
    public bool HasNumber {
      get { return hasNumber; }
    }
    public int Number {
      get { return number_; }
    }
    
    public string SessionId {
      get { return sessionId_; }
    }
    
    public int OperationTime {
      get { return operationTime_; }
    }
    
    public bool HasResendTryNumber {
      get { return hasResendTryNumber; }
    }
    public int ResendTryNumber {
      get { return resendTryNumber_; }
    }
    
    /// <summary>
    /// Writes fields 1 to 5 in ascending order, skipping 2 and 5 when their flags are unset, then
    /// passes the output to the extension writer.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      pb::ExtendableMessageLite<BaseRequest>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
            
      output.WriteEnum(1, (int) type_, type_);
      if (hasNumber) {
        output.WriteInt32(2, number_);
      }
      output.WriteString(3, sessionId_);
      output.WriteInt32(4, operationTime_);
      if (hasResendTryNumber) {
        output.WriteInt32(5, resendTryNumber_);
      }
      // 536870912 is one above the largest legal protobuf field number (2^29 - 1), so all
      // extensions set on the message are written, after the regular fields.
      extensionWriter.WriteUntil(536870912, output);
    }
    
    /// <summary>
    /// Recomputed on every read; nothing is cached.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Mirrors WriteTo field for field, and the two must stay in step or a size taken from
    /// SerializedSize will not match the bytes written. For example, type PING (1) costs 2 bytes:
    /// one tag byte and one varint byte. A negative operation time costs 11 bytes, because negative
    /// int32 values are encoded as 10-byte varints.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      if (hasNumber) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, number_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(3, sessionId_);
      size += pb::CodedOutputStream.ComputeInt32Size(4, operationTime_);
      if (hasResendTryNumber) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, resendTryNumber_);
      }
      // Adds the size of the extensions, matching what WriteUntil emits in WriteTo.
      size += ExtensionsSerializedSize;
      return size;
    }

    /// <summary>
    /// A constant is consistent with Equals: equal messages always get equal hashes.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Field-by-field value comparison in declaration order that returns at the first difference.
    /// </summary>
    public override bool Equals(object obj) {
      BaseRequest other = obj as BaseRequest;
      if (other == null) {
        return false;
      }
      
      if (type_ != other.type_) {
        return false;
      }
      // Two messages with neither number set are equal whatever number_ holds; when both are set,
      // the values must match.
      if (hasNumber != other.hasNumber || (hasNumber && !number_.Equals(other.number_))) {
        return false;
      }
      // String == compares content, so two distinct but equal session ids match, and two nulls
      // also match.
      if (sessionId_ != other.sessionId_) {
        return false;
      }
      if (operationTime_ != other.operationTime_) {
        return false;
      }
      if (hasResendTryNumber != other.hasResendTryNumber || (hasResendTryNumber && !resendTryNumber_.Equals(other.resendTryNumber_))) {
        return false;
      }
      // Only after every field of this class matches is the base class's comparison consulted.
      if (!base.Equals(other)) {
        return false;
      }
      
      return true;
    }

    /// <summary>
    /// Emits each field under its schema name. The has-flags decide whether number and
    /// resendTryNumber appear, while type, sessionId and operationTime are always passed as
    /// present.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      PrintField("number", hasNumber, number_, writer);
      PrintField("sessionId", true, sessionId_, writer);
      PrintField("operationTime", true, operationTime_, writer);
      PrintField("resendTryNumber", hasResendTryNumber, resendTryNumber_, writer);
      base.PrintTo(writer);
    }
    #endregion
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public static class Types {
      /// <summary>
      /// Command type carried in field 1 of a BaseRequest. The values are the wire numbers and are
      /// not contiguous (20 and 31, among others, are absent), so they must not be treated as array
      /// indices or renumbered; changing one changes what is sent.
      /// </summary>
      public enum Type {
        PING = 1,
        COMMANDS_PACK = 2,
        AUTHORIZE = 3,
        LOCATION = 4,
        BUY_ROOM = 5,
        UPGRADE_ROOM = 6,
        INSTANT_UPGRADE_ROOM = 7,
        MOVE_UNIT_TO_ROOM = 8,
        MOVE_UNIT_TO_BASE = 9,
        SET_UNIT_NAME = 10,
        COLLECT_RESOURCES = 11,
        PREGNANCY_STATUS = 12,
        EXTRACT_CHILD = 13,
        GET_UNIT_TRAIN_RESULT = 14,
        EQUIP_UNIT = 15,
        UNEQUIP_UNIT = 16,
        USE_EQUIPMENT = 17,
        SELL_STORAGE_ITEM = 18,
        SELL_UNIT_EQUIPMENT = 19,
        RESET_GAME = 21,
        START_TUTORIAL_BATTLE = 22,
        REMOVE_OBSTACLE = 23,
        FORCE_BUILD = 24,
        FORCE_REMOVE = 25,
        MANAGE_BREEDERS_PAIR = 26,
        OPEN_CHEST = 27,
        APPLY_EDITOR_CHANGES = 28,
        VISIT_PLAYER = 29,
        TRAINING_COMPLETE = 30,
        REMOVING_OBSTACLE_COMPLETE = 32,
        GROW_UP_CHILD = 33,
        WISH_SUCCESS = 34,
        ROOM_CONSTRUCTED = 35,
        ATTACK_PVE_POINT = 36,
        GET_BATTLE_REPLAY = 37,
        GET_QUEST_STATE = 38,
        CLAIM_QUEST_REWARD = 39,
        CLAIM_CHAPTER_REWARD = 40,
        RESET_DAILY_QUEST = 41,
        RELOAD_GAME = 42,
        BUY_CHEST = 43,
        BUY_RESOURCES = 44,
        DEPORTATION_UNIT = 45,
        GET_TRAVEL_MAP = 46,
        GET_ACHIEVEMENT_STATE = 54,
        CLAIM_ACHIEVEMENT_REWARD = 55,
        CLIENT_HAPPINESS_STATE = 56,
        CLAIM_LEVEL_REWARD = 57,
        SET_CHARACTER_NAME = 58,
        GET_TUTORIAL_STATE = 59,
        SET_TUTORIAL_STEP = 60,
        CHECK_ACCOUNTS = 61,
        SET_ACCOUNT_DATA = 62,
        GET_PLAYERS_TOP = 63,
        LINK_GAME = 64,
        APPLY_NOTIFICATION = 65,
        SCOUT_PLAYER = 66,
        ATTACK_PLAYER = 67,
        ATTACK_SPECIFIC_PLAYER = 68,
        BATTLE_RESULT = 69,
        FIND_FRIENDS = 70,
        SEND_GIFT = 71,
        TAKE_GIFT = 72,
        GIFTS_STATE = 73,
        GET_BATTLE_HISTORY = 74,
        GET_PVP_POINT_INFO = 75,
        GET_NEW_DEFENDS = 76,
        GET_LIVING_ROOM_PAIRS = 77,
        TAKE_SENT_GIFT_REWARD = 78,
        BUY_WORKER = 79,
        ACCEPT_EQUIPMENT_SLOT = 80,
        ACCEPT_RANDOM_EVENT = 81,
        ACCEPT_RANDOM_EVENT_PROPAGATION = 82,
        RESOLVE_RANDOM_EVENT = 83,
        SELECT_ACTIVE_DEFENCE_SUBTYPE = 91,
        UPGRADE_DEFENCE_TYPE = 92,
        FORCE_UPGRADE_DEFENCE_TYPE = 93,
        INSTANT_UPGRADE_DEFENCE_TYPE = 94,
        GET_INVASION = 95,
        START_CRAFT = 96,
        COMPLETE_CRAFT = 97,
        DISENCHANT = 98,
        ADD_ITEM = 99,
        SET_UNIT_STAT = 100,
        ATTACK_SPECIFIC_PVE_POINT = 101,
        START_SPELL_PRODUCTION = 102,
        FORCE_SPELL_PRODUCTION = 103,
        CANCEL_SPELL_PRODUCTION = 104,
        START_SPELL_UPGRADE = 105,
        FORCE_SPELL_UPGRADE = 106,
        PLACE_SPELL_TO_BATTLE_SLOT = 107,
        SWITCH_SPELL_BATTLE_SLOT = 108,
        REMOVE_SPELL_FROM_BATTLE_SLOT = 109,
        USE_PLAYER_ABILITY_IN_BATTLE = 110,
        GET_FAKE_SOCIAL_NETWORK_STATE = 120,
        START_CUSTOM_BATTLE = 121,
        SET_ADVERTISING_ID = 122,
        GET_LEADERBOARD_COUNTERS_STATE = 123,
        CANCEL_BUILD_ROOM = 124,
        SET_OPEN_UDID = 125,
        DEBUG_CHECK_LOCATION_STATE = 126,
        SCOUT_REVENGE_REQUEST = 127,
        ATTACK_REVENGE_REQUEST = 128,
        CHANGE_PVP_OPPONENT = 129,
        SET_RATE_ME_STATE = 130,
        GET_RATE_ME_STATE = 131,
        GET_ADMIN_MESSAGES = 132,
        GET_ADMIN_MESSAGE_REWARD = 133,
        SET_ADMIN_MESSAGE_READ = 134,
        SUBSCRIBE_ON_CHAT = 135,
        SEND_CHAT_MSG = 136,
        COMPLAIN_CHAT_MSG = 137,
        GET_PORTAL = 138,
        GET_FIRST_PORTAL_LEVEL_WINS = 139,
        BUY_PORTAL_SHOP_GOOD = 140,
        ATTACK_PORTAL_LEVEL = 141,
        GET_PORTAL_FARMERS_TOP = 142,
        GET_TUTORIAL_ASSISTANTS_STATE = 145,
        CHANGE_TUTORIAL_ASSISTANTS = 146,
        CHANGE_RATING = 147,
        FIRE_ACHIEVEMENT_EVENT = 150,
        GET_CLIENT_VERSION_INFO = 151,
        GET_ACTIVE_OFFERS = 152,
        GET_PREMIUM_ACCOUNT_STATE = 153,
        BUY_SETTLER_STAR = 154,
        CREATE_DUEL_BID = 196,
        CANCEL_DUEL_BID = 197,
        GET_DUEL_BID_INFO = 198,
        ACCEPT_DUEL_BID = 199,
        CREATE_CLAN = 200,
        EDIT_CLAN = 201,
        LEAVE_CLAN = 202,
        KICK_FROM_CLAN = 203,
        SEARCH_FOR_CLANS = 204,
        JOIN_CLAN = 205,
        GET_CLAN_INFO = 206,
        GET_PLAYER_CLAN = 207,
        GET_CLANS_FOR_JOIN = 208,
        CHANGE_CLAN_MEMBER_ROLE = 209,
        SEND_CLAN_MSG = 210,
        SEND_JOIN_CLAN_REQUEST = 211,
        ACCEPT_JOIN_CLAN_REQUEST = 212,
        DECLINE_JOIN_CLAN_REQUEST = 213,
        SEND_INVITE_TO_CLAN = 214,
        ACCEPT_CLAN_INVITE = 215,
        DECLINE_CLAN_INVITE = 216,
        GET_CLANS_TOP_REQUEST = 217,
        PLACE_CLAN_DONATE_BID = 218,
        DONATE_CLAN_BID = 219,
        TEST_PURCHASE = 220,
        SET_ANIMAL_NAME = 221,
        BUY_RELATIVE_RESOURCE = 222,
        BUY_PERIODIC_CHEST = 223,
        BUY_AUTO_CLICKER = 224,
        CANCEL_AUTO_CLICKER = 225,
        GET_PUSH_NOTIFICATION_SETTINGS = 226,
        UPDATE_PUSH_NOTIFICATION_SETTINGS = 227,
        CHAT_STATUS = 228,
        WISH_FAIL = 229,
        GET_PLAYER_PROFILE = 230,
        GET_TROPHY_STATE = 231,
        PUT_TROPHY_ON_PEDESTAL = 232,
        REMOVE_TROPHY_FROM_PEDESTAL = 233,
        CLAIM_ALL_TROPHIES_GRADES = 234,
        BUY_TROPHY_PEDESTAL = 235,
        GET_FULL_TOURNEY_INFO = 240,
        GET_TOURNEY_STATE = 241,
        START_TOURNEY = 242,
        LEAVE_TOURNEY = 243,
        ATTACK_TOURNEY_PARTICIPANT = 244,
        GET_TOURNEY_SEASON_TOP = 245,
        GET_TOURNEY_CURRENT_SEASON = 246,
        GET_TOURNEY_SEASONS_HISTORY = 247,
        ACCEPT_TOURNEY_FINISH = 248,
        BUY_TOURNEY_SHOP_GOOD = 249,
        PLAYER_PROFILE_POSTED_IN_FACEBOOK = 250,
        SEND_TOURNEY_CHAT_MSG = 251,
        GET_TOURNEY_SHOP = 253,
        UPDATE_TOURNEY_SHOP_REPLACEABLE_GOODS = 254,
        SET_PUSH_NOTIFICATION_TOKEN = 255,
        REGENERATE_HEALTH_FOR_ALL_UNITS = 256,
        GET_AVAILABLE_FOR_ATTACK_STATE = 257,
        GET_BATTLE_STATISTIC_FROM_REPLAY = 258,
        CLIENT_STATISTICS = 260,
        JOIN_CLAN_WARS = 270,
        CANCEL_JOINING_CLAN_WARS = 271,
        GET_CLAN_WAR_STATE = 272,
        GET_CLAN_WAR_CHANGES = 273,
        MOVE_CLAN_WAR_SQUAD = 274,
        PLACE_CLAN_WAR_SQUAD = 275,
        REMOVE_CLAN_WAR_SQUAD = 276,
        LOCK_CLAN_WAR_MAP = 277,
        COMPLETE_EDITIING_CLAN_WAR_MAP = 278,
        CANCEL_EDITING_CLAN_WAR_MAP = 279,
        GET_SHORT_CLAN_WAR_STATE = 280,
        GIVE_OUT_CLAN_WAR_REWARD = 281,
        GET_CLAN_REWARD_STATE = 282,
        GET_CLAN_WAR_TOP = 283,
        SET_CLAN_MESSAGE_OF_THE_DAY = 284,
        CHANGE_CLAN_WAR_POINT_MESSAGE = 285,
        GET_CLAN_WAR_SQUAD_UNITS_IN_POINT = 286,
        GET_CLAN_WARS_HISTORY = 287,
        GET_CLAN_WAR_RESULT = 288,
        REPLACE_CLAN_WAR_SQUAD = 289,
        SEND_CLAN_WAR_CHAT_MSG = 290,
        BIND_STEAM_ACCOUNT = 291,
        APPLY_EQUIPMENT_VIEW = 292,
        REVERT_EQUIPMENT_VIEW_FROM_UNIT = 293,
        REVERT_EQUIPMENT_VIEW_FROM_STORAGE = 294,
        ADD_GEMSTONE_EXPERIENCE = 295,
        GEMSTONE_MODIFICATION = 296,
        START_CRAFT_PIECE_DIFFUSE = 297,
        COMPLETE_CRAFT_PIECE_DIFFUSE = 298,
        INSERT_GEMSTONE = 299,
        EXTRACT_GEMSTONE = 300,
        GET_CRUSADE_FULL_STATE = 301,
        GET_CRUSADE_SHORT_STATE = 302,
        START_CRUSADE = 303,
        START_CRUSADE_BATTLE = 304,
        BUY_CRUSADE_MERCENARY = 305,
        BUY_CRUSADE_SPELL = 306,
        COLLECT_CRUSADE_REWARD = 307,
        SWAP_ACTIVE_CRUSADE_UNITS = 308,
        SWAP_RESERVED_CRUSADE_UNITS = 309,
        SWAP_CRUSADE_UNIT = 310,
        SWAP_ACTIVE_CRUSADE_SPELLS = 311,
        SWAP_RESERVED_CRUSADE_SPELLS = 312,
        SWAP_CRUSADE_SPELLS = 313,
        GET_CRUSADE_PERIOD_TOP = 314,
        OPEN_ADS_CHEST = 315,
        GET_CAPTCHA_DEBUFF_STATE = 316,
        VALIDATE_CAPTCHA = 317,
        RESERVE_REAL_PURCHASE_GOOD = 321,
        SET_CUSTOMIZE_CASTLE_ITEM = 322,
        UNLOCK_CUSTOMIZE_CASTLE_ITEM = 323,
        COMPLETE_OFFER = 324,
        SELECT_OFFER_REWARD = 325,
        GET_FESTIVAL_STATE = 326,
        GET_LOTTERY_STATE = 327,
        SPIN_LOTTERY = 328,
        CLAIM_QUEST_POINTS_REWARD = 329,
        GET_VALIDATION_REPLAY_IDS = 330,
        GET_INITIAL_STATE_FROM_REPLAY = 331,
        VALIDATE_BATTLE_RESULT = 332,
        GET_CLAN_GIFT = 333,
        BUY_FESTIVAL_GOOD = 334,
        UNLOCK_COMMANDER_PATH_SLOT = 335,
        BUY_FESTIVAL_RESOURCES_PACK = 336,
        GET_FESTIVAL_CONTENT_STATE_BY_TYPE = 337,
        BUY_CRUSADE_GOOD = 338,
        SEND_PRESENT = 339,
        REMOVE_PRESENT = 341,
        INSERT_RUNE = 342,
        EXTRACT_RUNE = 343,
        HARVEST_COLLECTION_REWARD = 344,
        HARVEST_COLLECTION_GROUP_REWARD = 345,
        HARVEST_COLLECTION_MAIN_REWARD = 346,
        FORCE_RESET_FESTIVAL_TRAVEL_ZONE = 347,
        GET_VOTINGS = 348,
        VOTE = 349,
        COLLECT_GLOBAL_FESTIVAL_PROGRESS_REWARD = 350,
        GET_FESTIVAL_POINT_INFO = 351,
        CHANGE_CLAN_ROLE_NAME = 352,
        CLOSE_CAPTCHA_WINDOW = 353,
        GET_PRESENTS_STATE = 354,
        APPLY_LOTTERY_REWARD = 355,
        GET_ADS_STATE = 356,
        APPLY_ADS_MAIN_REWARD = 357,
        SET_HERO_NAME = 358,
        UPGRADE_CONSTELLATION_ITEM = 359,
        SET_RELIC_TO_SLOT = 360,
        FINISH_COOP = 361,
        GET_COOP_STATE = 362,
        START_FRIENDS_COOP_INVITE = 363,
        ACCEPT_COOP_INVITE_FRIEND = 364,
        REFUSE_COOP_INVITE_FRIEND = 365,
        GET_COOP_INVITATIONS_FROM_FRIENDS = 366,
        ADD_FRIEND_COOP_INVITE = 367,
        INVITE_COOP_CLAN_MEMBER = 368,
        ACCEPT_COOP_INVITE_CLAN_MEMBER = 369,
        FIND_COOP_RANDOM_PLAYER = 370,
        CANCEL_COOP_INVITE = 371,
        COOP_SELECT_POINT = 373,
        COOP_POINT_READY = 374,
        COOP_BATTLE_POINT_SET_UNITS = 375,
        GET_COOP_BATTLE_POINT_DETAILS = 376,
        TAKE_COOP_PROGRESS_REWARDS = 377,
        GET_ACTIVE_COOP_DETAILS = 378,
        GET_COOP_POINT_SHOP_STATE = 379,
        COOP_SHOP_POINT_BUY_GOOD = 380,
        RESURRECT_COOP_UNIT = 381,
        SET_SACRIFICED_COOP_UNIT = 382,
        GET_MODIFIERS_FROM_POINT = 384,
        CHOOSE_MODIFIER_AT_POINT = 385,
        COMPLETE_COOP_POINT = 387,
        SET_EXCHANGE_SOUL_COOP_UNITS = 388,
        SEND_COOP_CHAT_MSG = 389,
        BUY_GLOBAL_SHOP_GOOD = 400,
        GET_GLOBAL_SHOP_STATE = 401,
        GET_ALL_AVAILABLE_GLOBAL_SHOP_STATES = 402,
        GET_COOP_INVITATIONS_TO_FRIENDS = 403,
        GET_COOP_BATTLE_RESULT = 404,
        // Request types that the commands send and this list lacked; numbered after the last one.
        TRAINING_SKILL_COMPLETE = 405,
        GET_NEWS_FEED = 406,
        GET_MERCHANT_STATE = 407,
        RESUMMON_MERCHANT = 408,
        BUY_MERCHANT_GOOD = 409,
        GET_CARAVAN_STATE = 410,
        SEND_CARAVAN = 411,
        UPGRADE_CARAVAN = 412,
        INSTANT_UPGRADE_CARAVAN = 413,
        FORCE_UPGRADE_CARAVAN = 414,
        CLAIM_CARAVAN_REWARD = 415,
        GENERATE_NEW_ZONE_CARAVAN_REWARDS = 416,
      }
      
    }
    #endregion
    
  }

  /// <summary>
  /// Holds the extension definitions that attach battle payload messages to BaseRequest, and the
  /// method that registers them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public static class BattleRequests {
    #region Extensions
    /// <summary>
    /// Adds the ten Cmd extensions to the registry, so a BaseRequest parse given this registry can
    /// decode fields 401 to 410 into their payload types. Calling this method runs the
    /// BattleRequests static constructor first, which assigns every Cmd read here. These extension
    /// field numbers are separate from Types.Type enum values of the same size.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.ServerInteraction.GetBattleReplayRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.TravelPointRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.BattleResultRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.StartTutorialBattleRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.StartCustomBattleRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.RevengeBattleRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.UsePlayerAbilityRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.GetBattleStatisticFromReplay.Cmd);
      registry.Add(global::Sh.ServerInteraction.GetInitialStateFromReplayRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.ValidateBattleResultRequest.Cmd);
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Stays null. GetBattleReplayRequest's static constructor reads it only to force this class's
    /// static constructor to run.
    /// </summary>
    internal static readonly object Descriptor;
    /// <summary>
    /// Builds each payload's Cmd extension from BaseRequest's default instance, the payload's
    /// default instance, the payload's field number on BaseRequest and the Message field type. Each
    /// Cmd is a public static field on its payload class that stays null until this runs.
    /// </summary>
    static BattleRequests() {
      Descriptor = null;
      // Each extension name is the payload's full name plus .cmd, and each payload gets its own
      // field number; no two of the ten share one.
      GetBattleReplayRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetBattleReplayRequest>(
          "Sh.ServerInteraction.GetBattleReplayRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance, 
          null, 
          global::Sh.ServerInteraction.GetBattleReplayRequest.DefaultInstance, 
          null, 
          401, 
          pbd::FieldType.Message);
      TravelPointRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.TravelPointRequest>(
          "Sh.ServerInteraction.TravelPointRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance, 
          null, 
          global::Sh.ServerInteraction.TravelPointRequest.DefaultInstance, 
          null, 
          402, 
          pbd::FieldType.Message);
      BattleResultRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.BattleResultRequest>(
          "Sh.ServerInteraction.BattleResultRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance, 
          null, 
          global::Sh.ServerInteraction.BattleResultRequest.DefaultInstance, 
          null, 
          403, 
          pbd::FieldType.Message);
      StartTutorialBattleRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.StartTutorialBattleRequest>(
          "Sh.ServerInteraction.StartTutorialBattleRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance, 
          null, 
          global::Sh.ServerInteraction.StartTutorialBattleRequest.DefaultInstance, 
          null, 
          404, 
          pbd::FieldType.Message);
      StartCustomBattleRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.StartCustomBattleRequest>(
          "Sh.ServerInteraction.StartCustomBattleRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance, 
          null, 
          global::Sh.ServerInteraction.StartCustomBattleRequest.DefaultInstance, 
          null, 
          405, 
          pbd::FieldType.Message);
      RevengeBattleRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.RevengeBattleRequest>(
          "Sh.ServerInteraction.RevengeBattleRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance, 
          null, 
          global::Sh.ServerInteraction.RevengeBattleRequest.DefaultInstance, 
          null, 
          406, 
          pbd::FieldType.Message);
      UsePlayerAbilityRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.UsePlayerAbilityRequest>(
          "Sh.ServerInteraction.UsePlayerAbilityRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance, 
          null, 
          global::Sh.ServerInteraction.UsePlayerAbilityRequest.DefaultInstance, 
          null, 
          407, 
          pbd::FieldType.Message);
      GetBattleStatisticFromReplay.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetBattleStatisticFromReplay>(
          "Sh.ServerInteraction.GetBattleStatisticFromReplay.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance, 
          null, 
          global::Sh.ServerInteraction.GetBattleStatisticFromReplay.DefaultInstance, 
          null, 
          408, 
          pbd::FieldType.Message);
      GetInitialStateFromReplayRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetInitialStateFromReplayRequest>(
          "Sh.ServerInteraction.GetInitialStateFromReplayRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance, 
          null, 
          global::Sh.ServerInteraction.GetInitialStateFromReplayRequest.DefaultInstance, 
          null, 
          409, 
          pbd::FieldType.Message);
      // Field 410 closes the contiguous 401 to 410 block. A new payload needs an unused number
      // here and a matching registry.Add line in RegisterAllExtensions.
      ValidateBattleResultRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ValidateBattleResultRequest>(
          "Sh.ServerInteraction.ValidateBattleResultRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance, 
          null, 
          global::Sh.ServerInteraction.ValidateBattleResultRequest.DefaultInstance, 
          null, 
          410, 
          pbd::FieldType.Message);
    }
    #endregion
    
  }
  #endregion
  
}

#region Messages
namespace Sh.ServerInteraction {
  /// <summary>
  /// Payload naming a battle replay by id; BattleRequests attaches it to BaseRequest as extension
  /// field 401.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public sealed class GetBattleReplayRequest : pb::GeneratedMessageLite<GetBattleReplayRequest> {
    /// <summary>
    /// Default instance with replay id 0; BattleRequests uses it as the extension's default value.
    /// </summary>
    private static readonly GetBattleReplayRequest defaultInstance = new GetBattleReplayRequest(0L);
  #region Extensions
    /// <summary>
    /// Matches the number passed when BattleRequests builds Cmd.
    /// </summary>
    public const int CmdFieldNumber = 401;
    /// <summary>
    /// Not readonly because the BattleRequests static constructor assigns it; null until that has
    /// run.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetBattleReplayRequest> Cmd;
    #endregion
    
    private readonly long replayId_;
    #region Constructors
    private GetBattleReplayRequest() {
    }
    
    /// <summary>
    /// Any long is accepted, including 0 and negative values.
    /// </summary>
    public GetBattleReplayRequest(
        long _replayId) {
      replayId_ = _replayId;
    }
    
    /// <summary>
    /// Same tag loop as in BaseRequest: tag 8 is field 1 as a varint, and every other tag goes to
    /// ParseUnknownField.
    /// </summary>
    public GetBattleReplayRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // A missing field 1 leaves replayId_ at 0, which cannot be told apart from an explicit
            // 0 because this field has no has-flag.
            input.ReadInt64(out replayId_);
            break;
          }
        }
      }
            
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Reading BattleRequests.Descriptor runs the BattleRequests static constructor if it has not
    /// run yet, which assigns Cmd.
    /// </summary>
    static GetBattleReplayRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.BattleRequests.Descriptor, null);
    }
    #endregion
    
    #region MessageLite implementation
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GetBattleReplayRequest(input, extensionRegistry);
    }
    
    public static GetBattleReplayRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GetBattleReplayRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public long ReplayId {
      get { return replayId_; }
    }
    
    /// <summary>
    /// Always writes field 1, even when the id is 0, so the message is never empty: an id of 0
    /// still costs 2 bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt64(1, replayId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// The size is one tag byte plus the varint of the id: 1 byte for 0 to 127, more as the
    /// magnitude grows, and 10 bytes for any negative value. For example, id 300 needs 2 varint
    /// bytes, giving 3.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt64Size(1, replayId_);
      return size;
    }

    /// <summary>
    /// Constant, so any two equal instances hash alike, as Equals requires.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Compares only the replay id; the as cast makes null and other message types return false.
    /// </summary>
    public override bool Equals(object obj) {
      GetBattleReplayRequest other = obj as GetBattleReplayRequest;
      if (other == null) {
        return false;
      }
      
      if (replayId_ != other.replayId_) {
        return false;
      }
      
      return true;
    }

    /// <summary>
    /// Always prints replayId as present, matching WriteTo, which always writes it.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("replayId", true, replayId_, writer);
    }
    #endregion
    
  }
  
}

#endregion
