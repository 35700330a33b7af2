/*
 * Declares a battle snapshot: units per participant or by id, enemies, the last wave and whether a
 * given wave number was passed. Lookups by id are marked as possibly returning null.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.Coop.BattleMap.Enemies;

namespace Sh.Coop.BattleMap.History
{
    public interface ICoopHistoryFrameBattleReplica
    {
        IList<ICoopUnit> GetUnits(ICoopParticipant participant);

        [CanBeNull]
        ICoopUnit GetUnit(int id);

        IList<ICoopEnemy> GetEnemies();

        [CanBeNull]
        ICoopEnemy GetEnemy(int id);

        int GetLastWave();

        bool IsWavePassed(int waveNumber);
    }
}
