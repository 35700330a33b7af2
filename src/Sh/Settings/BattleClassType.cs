/*
 * Battle class codes; NONE aliases UNKNOWN_BATTLE_CLASS_TYPE, so both equal 0 and compare equal.
 */
namespace Sh.Settings
{
    public enum BattleClassType
    {
        UNKNOWN_BATTLE_CLASS_TYPE = 0,
        TANK = 1,
        RANGER = 2,
        MAGE = 3,
        MOBBOSS = 4,
        MOBTANK = 5,
        MOBRANGER = 6,
        MOBMAGE = 7,
        MOBROGUE = 8,
        NONE = UNKNOWN_BATTLE_CLASS_TYPE,
    }
}
