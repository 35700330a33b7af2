/*
 * Declares the enemies of a battle point: mobs and waves, and mobs by id in current or original
 * form (both may be null). It also gives a mobs power value and the battle modifiers.
 */
using System.Collections.Generic;
using Sh.Coop.BattleMap.Enemies;
using JetBrains.Annotations;

namespace Sh.Coop.BattleMap.Points
{
    public interface ICoopBattlePointEnemies
    {
        IList<ICoopMobEnemy> GetMobs();

        IList<ICoopWave> GetWaves();

        [CanBeNull]
        ICoopMobEnemy GetMob(int id);

        [CanBeNull]
        ICoopMobEnemy GetOriginalMob(int id);

        int GetMobsPower();

        IList<ICoopBattleModifier> GetBattleModifiers();
    }
}
