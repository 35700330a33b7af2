/*
 * Exposes the weapon role of whatever receives unit stat modifiers.
 */
using Sh.Settings;

namespace Sh.Heroes
{
    public interface IUnitStatsModifierRecepient
    {
        WeaponRole GetWeaponRole();
    }
}
