/*
 * Declares what every co-op enemy exposes: an int id and current and max health.
 */
namespace Sh.Coop.BattleMap.Enemies
{
    public interface ICoopEnemy
    {
        int GetId();

        int GetCurrentHealth();

        int GetMaxHealth();
    }
}
