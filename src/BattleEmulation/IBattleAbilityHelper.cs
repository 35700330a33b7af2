/*
 * Exposes an ability's duration, cooldown and use chance, and checks whether a given unit may
 * process it.
 */
namespace BattleEmulation
{
    public interface IBattleAbilityHelper
    {
        double GetDuration();

        double GetCooldown();

        double GetUseChance();

        bool CanProcessAbility(BattleUnit unit);
    }
}
