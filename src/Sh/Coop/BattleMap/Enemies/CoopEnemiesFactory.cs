/*
 * Builds coop enemies from server enemy data: each entry becomes a CoopMobEnemy, and CreateWaves
 * groups the entries by wave number into CoopWave objects for one battle point.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Coop.BattleMap.History;
using Sh.Coop.BattleMap.Points;
using Sh.Data.Mobs;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.Coop.BattleMap.Enemies
{
    public class CoopEnemiesFactory : ICoopEnemiesFacory
    {
        public CoopEnemiesFactory()
        {
        }

        public ICoopMobEnemy CreateMob(CoopEnemy data)
        {
            return new CoopMobEnemy(data);
        }

        public IList<ICoopWave> CreateWaves(IList<CoopEnemy> allEnemies, ICoopBattlePoint point, ICoopBattleMap battleMap)
        {
            List<ICoopWave> waves = new List<ICoopWave>();
            // Distinct wave numbers in ascending order; e.g. entries with wave numbers 2, 1, 2
            // give wave 1 with one enemy, then wave 2 with two, kept in input order.
            IOrderedEnumerable<int> orderedWaveNumbers = allEnemies.Select(e => e.WaveNum).Distinct().OrderBy(e => e);
            foreach (int number in orderedWaveNumbers)
            {
                int waveNumberLocal = number;
                IEnumerable<ICoopMobEnemy> enemies = allEnemies.Where(e => e.WaveNum == waveNumberLocal).Select(CreateMob);
                waves.Add(new CoopWave(point, waveNumberLocal, enemies, battleMap));
            }
            return waves;
        }
    }
}
