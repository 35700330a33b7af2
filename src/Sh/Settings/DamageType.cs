/*
 * Damage kinds: physical or magical, with 0 as unknown.
 */
namespace Sh.Settings
{
    public enum DamageType { 
        UNKNOWN_DAMAGE = 0,
        PHYSICAL = 1,
        MAGICAL = 2
    }
}
