/*
 * Declares one enemy wave: its number, its mobs and whether it has been passed.
 */
using System.Collections.Generic;

namespace Sh.Coop.BattleMap.Enemies
{
    public interface ICoopWave
    {
        int GetWaveNumber();

        IList<ICoopMobEnemy> GetEnemies();

        bool IsPassed();
    }
}
