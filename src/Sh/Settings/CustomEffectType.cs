/*
 * Custom effect kinds; CHARGED_ATTACK is the only member, at 0.
 */
namespace Sh.Settings
{
    public enum CustomEffectType
    {
        CHARGED_ATTACK = 0,
    }
}
