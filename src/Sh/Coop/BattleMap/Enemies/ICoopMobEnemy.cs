/*
 * Extends the base enemy with an icon string, a battle class and a description lid string.
 */
using Sh.Settings;

namespace Sh.Coop.BattleMap.Enemies
{
    public interface ICoopMobEnemy : ICoopEnemy
    {
        string GetIcon();

        BattleClassType GetBattleClassType();

        string GetDescriptionLid();
    }
}
