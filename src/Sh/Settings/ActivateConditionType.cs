/*
 * Ability activation condition: none at 0, or an alive or dead unit count.
 */
namespace Sh.Settings
{
    public enum ActivateConditionType
    {
        NO_CONDITION = 0,
        ALIVE_UNIT_COUNT = 1,
        DEAD_UNIT_COUNT = 2,
    }
}
