/*
 * Numeric codes for server data: chat status, A/B features, quest status, clan roles and member
 * reward status, clan wars results, tourney state and participation, attack fail reasons and
 * restrictions, coop participation and invites, clan invite policy, battle bonus and ban reason.
 * Every member has an explicit value, so reordering keeps the numbers.
 */
namespace Sh.ServerInteraction
{
    /// <summary>
    /// Starts at 1, so a default value of 0 matches no member.
    /// </summary>
    public enum ChatStatusType
    {
        STATUS_PLAYER_BANNED = 1,
        STATUS_REPLAY_MSG_COOLDOWN = 2,
        INITIAL_REPLAY = 3,
        INITIAL_BAN = 4,
        STATUS_MSG_COOLDOWN = 5
    }

    /// <summary>
    /// UNKNOWN_FEATURE_TYPE is 0, so a default-initialized value reads as unknown.
    /// </summary>
    public enum ABFeatureType
    {
        UNKNOWN_FEATURE_TYPE = 0,
        ONE_SHOT_OFFER = 1, //one-shot-показ офера за покупку
        DIAMOND_GOODS_VIEW = 2, //вьюмодель призовых алмазных товаров в китайской версии
        REDUCED_MAINSCREEN = 3, //альтернативное главное меню для слабых телефонов
        CHEST_PRICES = 4, //отображение цен на сундуки (при выкл. тест группе выслылается 0 цена и кнопки становятся неактивны)
        OFFER_VIEW = 5, // отображение офферов в офферных вкладках был(0), стал(1) для диалога новых офферов
        OFFER_ACTIVITY_TIME = 6, // проигрыш базового, использовавшегося ранее, варианта отсчёта (0), подсчёт только когда игра открыта (1)
    }

    /// <summary>
    /// Starts at 1, so default(QuestStatus), which is 0, matches no member.
    /// </summary>
    public enum QuestStatus
    {
        IN_PROCESS_QUEST_STATUS = 1,
        READY_FOR_COMPLETE_QUEST_STATUS = 2,
        COMPLETED_QUEST_STATUS = 3,
        CANCELED_QUEST_STATUS = 4,
    }

    /// <summary>
    /// NO_ROLE is 0, so an unset role reads as no role; COLONEL is 5, placed after SOLDIER, so
    /// numbers do not follow member order in any rank sense.
    /// </summary>
    public enum ClanMemberRole
    {
        NO_ROLE = 0,
        HEAD = 1,
        SUBSTITUTION = 2,
        OFFICER = 3,
        SOLDIER = 4,
        COLONEL = 5,
    }

    public enum ClanMemberRewardStatus
    {
        READY_FOR_COLLECT = 1,
        NOT_ENOUGH_RESOURCE = 2
    }

    /// <summary>
    /// SUCCESS is 1 and the rest run to 11; 0 matches no member.
    /// </summary>
    public enum ClanWarsOperationResult
    {
        SUCCESS = 1,
        NO_CLAN = 2,
        HAS_CLAN_WARS_REQUEST = 3,
        NO_CLAN_WARS_REQUEST = 4,
        WRONG_CLAN = 5,
        CLAN_WARS_DISABLED = 6,
        NOT_ENOUGH_RIGHTS = 7,
        CLAN_WAR_MAP_LOCKED = 8,
        CONCURRENT_CHANGES = 9,
        NO_GROUP = 10,
        MANAGEMENT_FINISHED = 11
    }

    /// <summary>
    /// TOURNEY_STATE_UNAVAILABLE is 0, so a default value reads as unavailable.
    /// </summary>
    public enum TourneyStateType
    {
        TOURNEY_STATE_UNAVAILABLE = 0,
        TOURNEY_STATE_NO_TOURNEY = 1,
        TOURNEY_STATE_WAITING_FOR_START = 2,
        TOURNEY_STATE_ACTIVE = 3,
        TOURNEY_STATE_FINISHED = 4,
    }

    public enum TourneyParticipationType
    {
        FREE = 1,
        TOURNEY_TICKET = 2,
        FOOD = 3
    }

    /// <summary>
    /// UNKNOWN_FAIL is 0, so an unset reason reads as unknown.
    /// </summary>
    public enum EAttackFailReason
    {
        UNKNOWN_FAIL = 0,
        PLAYER_ONLINE = 1,
        UNDER_PROTECTION = 2,
        PLAYER_IN_BATTLE = 3,
        CONCURRENT_MODIFICATIONS = 4,
        SERVER_STOP_PLANNED = 5,
        PORTAL_BATTLES_STOPPED = 6,
        TOURNEY_PHASE_COMPLETED = 7,
        BATTLE_NOT_COMPLETED = 8,
        CAPTCHA = 9,
    }

    /// <summary>
    /// NONE is 1, not 0: a zero value matches no member, and no restriction is written as 1.
    /// </summary>
    public enum AttackRestriction
    {
        NONE = 1,
        NOT_ENOUGH_FOOD = 2,
        NOT_ENOUGH_ENERGY = 3,
        BARRACK_UNDER_CONSTRUCTION = 4,
        HAS_NO_SOLDIERS = 5,
        SOLDIERS_DAMAGED = 6
    }

    /// <summary>
    /// PARTICIPATION_TYPE_UNKNOWN is 0, the default.
    /// </summary>
    public enum CoopParticipationType
    {
        PARTICIPATION_TYPE_UNKNOWN = 0,
        PARTICIPATION_TYPE_FOOD = 1,
        PARTICIPATION_TYPE_TORCH = 2
    }

    public enum CoopInviteOperationStatus
    {
        SUCCESS = 1,
        FAIL = 2,
        DISABLED = 3
    }

    /// <summary>
    /// COOP_INVITE_UNKNOWN is 0, the default.
    /// </summary>
    public enum CoopInviteType
    {
        COOP_INVITE_UNKNOWN = 0,
        COOP_INVITE_CLAN = 1,
        COOP_INVITE_FRIENDS = 2,
        COOP_INVITE_RANDOM = 3,
    }
    
    public enum ClanInvitePolicy
    {
        OPEN = 1,
        BY_REQUEST = 2,
        PRIVATE = 3,
    }

    /// <summary>
    /// Starts at 1; 0 matches no member.
    /// </summary>
    public enum BattleBonusType {
        PREMIUM = 1,
        SOUL = 2,
        PVE_BOSS = 3,
        HERO = 4,
        ETHER = 5,
    }

    /// <summary>
    /// UNKNOWN is 3, not 0, so a zero value matches no member.
    /// </summary>
    public enum BanReasonType {
        TEXT = 1,
        LID = 2,
        UNKNOWN = 3
    }
}
