/*
 * Main equipment stat kinds, with None as value zero and so the default when no stat is set.
 */
namespace Sh
{
    public enum EquipmentMainStatType
    {
        None,
        Damage,
        Health,
        Production,
        TimeReduction
    }
}
