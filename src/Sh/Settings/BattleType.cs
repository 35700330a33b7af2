/*
 * Battle mode codes; NO_BATTLE_TYPE aliases UNKNOWN_BATTLE_TYPE at 0, so a default value means
 * both, while actual modes run from 1 to 10.
 */
namespace Sh.Settings
{
    public enum BattleType
    {
        UNKNOWN_BATTLE_TYPE = 0,
        NO_BATTLE_TYPE = UNKNOWN_BATTLE_TYPE,
        PVE_BATTLE_TYPE = 1,
        PVP_BATTLE_TYPE = 2,
        INVASION_BATTLE_TYPE = 3,
        PORTAL_BATTLE_TYPE = 4,
        DUEL_BATTLE_TYPE = 5,
        TOURNEY_BATTLE_TYPE = 6,
        CLAN_BATTLE_TYPE = 7,
        CRUSADE_BATTLE_TYPE = 8,
        PVE_WITH_WAVES_BATTLE_TYPE = 9,
        COOP_BATTLE_TYPE = 10,
    }
}
