/*
 * Armor kinds with 0 for unknown: light, heavy and magic.
 */
namespace Sh.Settings
{
    public enum ArmorType
    {
        UNKNOWN_ARMOR_TYPE = 0,
        LIGHT_ARMOR = 1,
        HEAVY_ARMOR = 2,
        MAGIC_ARMOR = 3,
    }
}
