/*
 * Represents one wave of enemies at a battle point and takes its state from the coop history.
 * IsPassed reads the latest battle frame for the point. A passed wave returns a cached list of
 * wrapped enemies, while an unpassed one maps each enemy through the history on every call.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Coop.BattleMap.History;
using Sh.Coop.BattleMap.Points;
using Sh.Utils.Log;

namespace Sh.Coop.BattleMap.Enemies
{
    public class CoopWave : ICoopWave
    {
        private readonly List<ICoopMobEnemy> _enemies = new List<ICoopMobEnemy>();
        private readonly int _pointId;
        private readonly ICoopBattleMap _battleMap;
        private readonly int _waveNum;
        /// <summary>
        /// Built on the first GetDeadEnemies call, then reused; the enemy list does not change
        /// after construction.
        /// </summary>
        private List<ICoopMobEnemy> _deadEnemies;

        public CoopWave(ICoopBattlePoint point, int waveNum, IEnumerable<ICoopMobEnemy> enemies, ICoopBattleMap battleMap)
        {
            _pointId = point.GetId();
            _battleMap = battleMap;
            _waveNum = waveNum;
            // Copies the enemies, which runs the caller's lazy query here.
            _enemies.AddRange(enemies);
        }

        public int GetWaveNumber()
        {
            return _waveNum;
        }

        private IList<ICoopMobEnemy> GetDeadEnemies()
        {
            if (_deadEnemies != null)
            {
                return _deadEnemies;
            }
            _deadEnemies = new List<ICoopMobEnemy>(_enemies.Select(e => new CoopHistoryMobEnemy(e, 0)));
            return _deadEnemies;
        }

        public IList<ICoopMobEnemy> GetEnemies()
        {
            if (IsPassed())
            {
                return GetDeadEnemies();
            }
            List<ICoopMobEnemy> result = new List<ICoopMobEnemy>();
            foreach (var mob in _enemies)
            {
                result.Add(_battleMap.GetHistory().GetMobEnemy(mob, _pointId));
            }
            return result;
        }

        public bool IsPassed()
        {
            ICoopHistoryFrameBattle battleFrame = _battleMap.GetHistory().GetLastFrame<ICoopHistoryFrameBattle>(_pointId);
            if (battleFrame == null)
            {
                return false;
            }
            // A completed battle is judged by its after-battle replica, an incomplete one by its
            // before-battle replica; with no battle frame for this point, no wave counts as
            // passed.
            ICoopHistoryFrameBattleReplica replica = battleFrame.IsComplete(true) ? battleFrame.GetReplicaAfterBattle() : battleFrame.GetReplicaBeforeBattle();
            return replica.IsWavePassed(_waveNum);
        }
    }
}
