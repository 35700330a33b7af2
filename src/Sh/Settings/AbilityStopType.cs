/*
 * Two ability stop modes, 0 and 1: default attack or tagged ability.
 */
namespace Sh.Settings
{
    public enum AbilityStopType
    {
        APPLY_DEFAULT_ATTACK = 0,
        APPLY_ABILITY_WITH_TAG = 1,
    }
}
