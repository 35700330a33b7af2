/*
 * Turns server enemy data into client enemies, either a single mob or waves. Waves are built from
 * a full enemy list for one battle point on one battle map, and all three of those arguments are
 * marked not null.
 */
using JetBrains.Annotations;
using System.Collections.Generic;
using Sh.Coop.BattleMap.Points;
using Sh.ServerInteraction;

namespace Sh.Coop.BattleMap.Enemies
{
    public interface ICoopEnemiesFacory
    {
        ICoopMobEnemy CreateMob(CoopEnemy data);

        IList<ICoopWave> CreateWaves(
            [NotNull] IList<CoopEnemy> allEnemies,
            [NotNull] ICoopBattlePoint point,
            [NotNull] ICoopBattleMap battleMap
        );
    }
}
