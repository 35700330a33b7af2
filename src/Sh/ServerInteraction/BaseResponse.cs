/*
 * Holds an immutable protocol-buffers message with three optional fields (a type code, a number
 * and a current time) plus extension fields that other message classes attach to it. Instances
 * come from the value constructor or from the stream constructor, which reads tags until the input
 * ends. The fields declared here are readonly, so nothing changes them after construction. Each
 * field has its own presence flag, so a field set to zero can be told apart from one that was
 * never set. WriteTo and CalcSerializedSize walk fields 1 to 3 and then the extensions in the same
 * order, and Equals and PrintTo follow the same flags.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BaseResponse : pb::ExtendableMessageLite<BaseResponse> {
    /// <summary>
    /// The shared default sets all three fields, so unlike a message built with nulls it reports
    /// HasType, HasNumber and HasCurrentTime as true, with Type UNKNOWN and both numbers 0.
    /// </summary>
    private static readonly BaseResponse defaultInstance = new BaseResponse(Types.Type.UNKNOWN, 0, 0);
    /// <summary>
    /// Reading the Descriptor field of Proto.BaseResponse makes that class's static initialization
    /// run before this type is used; the comparison result itself is discarded.
    /// </summary>
    static BaseResponse() { object.ReferenceEquals(global::Sh.ServerInteraction.Proto.BaseResponse.Descriptor, null); }


    /// <summary>
    /// A null argument leaves its field at the type's default value and its Has flag false, and
    /// currentTime may be omitted. Passing 0 instead of null marks the field as present.
    /// </summary>
    public BaseResponse(
        Types.Type? _type,
        int? _number,
        int? _currentTime = null) {
      if (_type != null) {
        type_ = _type.Value;
        hasType = true;
      }
      if (_number != null) {
        number_ = _number.Value;
        hasNumber = true;
      }
      if (_currentTime != null) {
        currentTime_ = _currentTime.Value;
        hasCurrentTime = true;
      }
    }

    /// <summary>
    /// Parses by reading tags until ReadTag reports no more input or an end-group tag appears. A
    /// tag packs (field &lt;&lt; 3) | wire type, so 8, 16 and 24 are fields 1, 2 and 3 as varints.
    /// Any other tag goes to ParseUnknownField with the registry, including a known field number
    /// with another wire type, such as 10 for field 1.
    /// </summary>
    public BaseResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
        // Tag 0 would name field 0, which is not a valid field number, so parsing stops with an
        // exception.
        case 0: {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        default: {
          // An end-group tag means this message was read as a group inside another message, so
          // parsing ends here and the rest of the input is left to the enclosing message.
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        case 8: {
          // hasType is set only when ReadEnum reports success. A later occurrence of field 1
          // overwrites the earlier value.
          if(input.ReadEnum(ref type_)) {
            hasType = true;
          }
          break;
        }
        case 16: {
          // The flag takes ReadInt32's result directly, and a repeated field 2 keeps the last
          // value read.
          hasNumber = input.ReadInt32(out number_);
          break;
        }
        case 24: {
          hasCurrentTime = input.ReadInt32(out currentTime_);
          break;
        }
      }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Routes to the parsing constructor, so code holding only the default instance can parse new
    /// messages of this type.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.BaseResponse(input, extensionRegistry);
    }

    public static global::Sh.ServerInteraction.BaseResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override global::Sh.ServerInteraction.BaseResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// These numbers are the values sent on the wire, because WriteTo casts Type to int. Some
      /// numbers are unused, for example 21, 33 and 50 to 55. Changing any value changes how
      /// existing data is read.
      /// </summary>
      public enum Type {
        UNKNOWN = 0,
        STATUS = 1,
        COMMANDS_PACK = 2,
        ERROR = 3,
        AUTHORIZE = 4,
        AUTHORIZE_FAIL = 5,
        LOCATION = 6,
        NEW_BORN = 7,
        PREGNANCY_STATUS = 8,
        TRAIN_RESULT = 9,
        REMOVE_OBSTACLE = 10,
        BATTLE_RESULT = 11,
        OPEN_CHEST_RESULT = 12,
        VISIT_PLAYER = 13,
        TRAINING_COMPLETE = 14,
        ROOM_CONSTRUCTED = 15,
        BATTLE_REPLAY = 16,
        QUEST_CHANGES = 17,
        QUEST_STATE = 18,
        NEW_WISHES = 19,
        TRAVEL_MAP = 20,
        NEW_UNITS = 22,
        CHANGE_SERVER_URL = 23,
        SHOW_MAINTENANCE = 24,
        LEVEL_REWARDS = 25,
        TUTORIAL_STATE = 26,
        SHOW_WINDOW = 27,
        CHECK_ACCOUNTS = 28,
        MOVE_GAME = 29,
        CHAPTER_REWARDS = 30,
        PLAYERS_TOP = 31,
        LINK_GAME = 32,
        NOTIFICATIONS = 34,
        SCOUT_PLAYER = 35,
        ATTACK_RESULT = 36,
        ATTACK_FAILED = 37,
        FIND_FRIENDS_RESULT = 38,
        GIFTS_STATE = 39,
        NEW_GIFT_WAS_DELIVERED = 40,
        BATTLE_HISTORY = 41,
        PVP_POINT_INFO = 42,
        NEW_DEFENDS = 43,
        LIVING_ROOM_PAIRS = 44,
        ACHIEVEMENT_CHANGES = 45,
        ACHIEVEMENT_STATE = 46,
        RANDOM_EVENT = 47,
        RANDOM_EVENT_UPDATE = 48,
        INVASION = 49,
        COMPLETE_CRAFT = 56,
        TUTORIAL_BATTLE = 58,
        ADD_ITEM = 59,
        FAKE_SOCIAL_NETWORK_STATE = 61,
        FAKE_SOCIAL_NETWORK_CHANGES = 62,
        SERVER_STOP_PLANNED = 63,
        LEADERBOARD_COUNTERS_CHANGES = 64,
        LEADERBOARD_COUNTERS_STATE = 65,
        TUTORIAL_STEP_REWARD = 66,
        SCOUT_REVENGE_RESPONSE = 67,
        PVP_OPPONENT_CHANGED = 68,
        RATE_ME_STATE = 69,
        ADMIN_MESSAGES = 70,
        CHAT_MESSAGES = 71,
        CHAT_STATUS = 72,
        PORTAL = 73,
        FIRST_PORTAL_LEVEL_WINS = 74,
        RANDOM_REWARD_GOOD = 75,
        PORTAL_FARMERS_TOP = 76,
        TUTORIAL_ASSISTANTS_STATE = 77,
        CLAN_OPERATION_RESULT = 80,
        PLAYER_CLAN = 81,
        FULL_CLAN_INFO = 82,
        SEARCH_FOR_CLANS_RESULT = 83,
        CLANS_TOP_RESPONSE = 84,
        CLAN_EVENTS = 85,
        PREMIUM_ACCOUNT_STATE = 86,
        OFFER_CHANGES = 87,
        CLIENT_VERSION_INFO = 90,
        COMPLAIN_CHAT_MSG_RESULT = 91,
        OFFER_APPLICATION_FAILED = 92,
        PUSH_NOTIFICATION_SETTINGS = 93,
        DUEL_BID_INFO = 94,
        PLAYER_PROFILE = 95,
        TROPHY_STATE = 96,
        TROPHY_CHANGES = 97,
        FULL_TOURNEY_INFO = 100,
        TOURNEY_STATE = 101,
        TOURNEY_SEASON_TOP = 102,
        TOURNEY_CURRENT_SEASON = 103,
        TOURNEY_SEASONS_HISTORY = 104,
        TOURNEY_BATTLE = 105,
        PLAYER_PROFILE_FACEBOOK_POST_REWARDS = 106,
        TOURNEY_CHAT_MESSAGES = 107,
        TOURNEY_SHOP = 108,
        GENERATED_EQUIPMENT_COMPLETE = 109,
        AVAILABLE_FOR_ATTACK = 111,
        PLAYER_WAS_ATTACKED = 112,
        BATTLE_STATISTIC_FROM_REPLAY = 113,
        CLAN_WAR_SHORT_STATE = 120,
        CLAN_WAR_STATE = 121,
        CLAN_WAR_STATE_CHANGES = 122,
        CLAN_WAR_TOP = 123,
        CLAN_REWARD_STATE = 130,
        CLAN_WAR_SQUAD_UNITS_IN_POINT = 131,
        CLAN_WARS_HISTORY = 132,
        CLAN_WAR_CHAT_MESSAGES = 133,
        GEMSTONE_MODIFICATION_RESULT = 136,
        CRUSADE_BATTLE = 140,
        CRUSADE_SHORT_STATE = 141,
        CRUSADE_STATE = 142,
        CRUSADE_BATTLE_RESULT = 143,
        CRUSADE_BUY_MERCENARY = 144,
        CRUSADE_BUY_SPELL = 145,
        CRUSADE_PERIOD_TOP = 146,
        CRUSADE_DISABLED = 147,
        CAPTCHA_DEBUFF_STATE = 148,
        CAPTCHA_VALIDATION_RESULT = 149,
        FESTIVAL_STATE = 151,
        LOTTERY_STATE = 152,
        SPIN_LOTTERY_REWARD = 153,
        SHOW_FESTIVAL_ADS_REWARDS = 154,
        CLAIM_QUEST_POINTS_REWARD_RESULT = 155,
        VALIDATION_REPLAY_IDS_RESPONSE = 156,
        INITIAL_STATE_FROM_REPLAY_RESPONSE = 157,
        VALIDATE_BATTLE_RESULT = 158,
        COMMANDER_PATH_SLOT_REWARD = 160,
        FESTIVAL_CONTENT_STATE_BY_TYPE = 161,
        REWARDS_LIST_GOOD = 162,
        SUPER_EVENT_RESPONSE = 163,
        SEND_PRESENT_RESULT = 164,
        INSERT_RUNE_RESPONSE = 165,
        HARVEST_MAIN_REWARD = 166,
        VOTINGS_RESPONSE = 167,
        FESTIVAL_POINT_INFO = 168,
        PRESENTS_STATE = 169,
        ADS_STATE = 170,
        COOP_STATE = 171,
        COOP_POINT_STATE = 172,
        COOP_FRIEND_INVITATIONS_CHANGE = 173,
        COOP_FRIEND_INVITE_CHANGE = 174,
        COOP_INVITATIONS_FROM_FRIENDS = 175,
        COOP_INVITE_OPERATION_STATUS = 176,
        COOP_BATTLE_POINT_DETAILS = 177,
        ACTIVE_COOP_DETAILS = 190,
        COOP_SHOP_POINT_STATE = 200,
        COOP_INVITE_RESULT = 201,
        COOP_POINT_MODIFIERS = 202,
        COOP_CHAT_MESSAGES = 203,
        COOP_INVITATIONS_TO_FRIENDS = 204,
        GLOBAL_SHOP_STATE = 210,
        ALL_AVAILABLE_GLOBAL_SHOP_STATES = 211,
        COOP_BATTLE_RESULT = 212,
      }
      
    }
    #endregion
    
    /// <summary>
    /// Type returns UNKNOWN when hasType is false, the same as when UNKNOWN was set explicitly, so
    /// callers need HasType to tell the two apart.
    /// </summary>
    private readonly bool hasType;
    private readonly global::Sh.ServerInteraction.BaseResponse.Types.Type type_;
    public bool HasType {
      get { return hasType; }
    }
    public global::Sh.ServerInteraction.BaseResponse.Types.Type Type {
      get { return type_; }
    }
    
    private readonly bool hasNumber;
    private readonly int number_;
    public bool HasNumber {
      get { return hasNumber; }
    }
    public int Number {
      get { return number_; }
    }
    
    /// <summary>
    /// CurrentTime reads 0 when absent, so check HasCurrentTime before treating 0 as a real time.
    /// </summary>
    private readonly bool hasCurrentTime;
    private readonly int currentTime_;
    public bool HasCurrentTime {
      get { return hasCurrentTime; }
    }
    public int CurrentTime {
      get { return currentTime_; }
    }
    
    /// <summary>
    /// Writes the set fields in field-number order and then the extensions. 536870912 is 2^29, one
    /// past the largest field number protocol buffers allows, so WriteUntil emits every extension
    /// field.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      pb::ExtendableMessageLite<global::Sh.ServerInteraction.BaseResponse>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      if (hasType) {
        output.WriteEnum(1, (int) Type, Type);
      }
      if (hasNumber) {
        output.WriteInt32(2, number_);
      }
      if (hasCurrentTime) {
        output.WriteInt32(3, currentTime_);
      }
      extensionWriter.WriteUntil(536870912, output);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Must mirror WriteTo field for field, or the size used for length prefixes will not match the
    /// bytes written. For example, Type STATUS (1) costs 2 bytes (tag plus one varint byte) and
    /// Number 300 costs 3 (tag plus two varint bytes), 5 in total before extensions. A negative
    /// int32 takes 10 value bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      if (hasNumber) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, number_);
      }
      if (hasCurrentTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, currentTime_);
      }
      size += ExtensionsSerializedSize;
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Compares presence first. An absent field's stored value is ignored, so only fields both
    /// messages have set are compared by value. The base comparison is checked last.
    /// </summary>
    public override bool Equals(object obj) {
      BaseResponse other = obj as global::Sh.ServerInteraction.BaseResponse;
      if (other == null) return false;
      if (hasType != other.hasType || (hasType && !type_.Equals(other.type_))) return false;
      if (hasNumber != other.hasNumber || (hasNumber && !number_.Equals(other.number_))) return false;
      if (hasCurrentTime != other.hasCurrentTime || (hasCurrentTime && !currentTime_.Equals(other.currentTime_))) return false;
      if (!base.Equals(other)) return false; 
      return true;
    }
    
    /// <summary>
    /// Prints each field under its wire name, passing the presence flag along with the value, and
    /// then lets the base class print its part.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", hasType, type_, writer);
      PrintField("number", hasNumber, number_, writer);
      PrintField("currentTime", hasCurrentTime, currentTime_, writer);
      base.PrintTo(writer);
    }
  }
  #endregion
  
}
