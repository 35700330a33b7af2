/*
 * Combines a map point with battle behaviour and adds guaranteed rewards, the enemies at the point
 * and the allied selection.
 */
using Sh.Settings;
using System.Collections.Generic;

namespace Sh.Coop.BattleMap.Points
{
    public interface ICoopBattlePoint : ICoopPoint, ICoopBattlePointBehaviour
    {
        IList<Reward> GetGuaranteedRewards();

        ICoopBattlePointEnemies GetEnemies();

        ICoopBattlePointAllies GetAllies();
    }
}
