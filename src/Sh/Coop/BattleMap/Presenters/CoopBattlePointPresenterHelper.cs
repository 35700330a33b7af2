/*
 * Tracks which enemy wave of a battle point is on display and lets the caller step backward or
 * forward through the point's waves with wrap-around. By default it shows the first wave not yet
 * passed. It also works out which of a participant's units are still free by removing those
 * already selected for the point's allies. The chosen wave is cached in one field that every wave
 * method shares, so stepping always starts from what GetCurrentWave last returned.
 */
using System.Collections.Generic;
using Sh.Coop.BattleMap.Enemies;
using Sh.Coop.BattleMap.Points;
using Sh.Utils.Log;

namespace Sh.Coop.BattleMap.Presenters
{
    public class CoopBattlePointPresenterHelper
    {
        private readonly ICoopBattlePoint _point;
        /// <summary>
        /// Cached wave on display. It is null until first requested or after SetCurrentWave(null),
        /// and in either case GetCurrentWave recomputes it.
        /// </summary>
        private ICoopWave _currentWave;

        public CoopBattlePointPresenterHelper(ICoopBattlePoint point)
        {
            _point = point;
        }

        /// <summary>
        /// Scans the waves in list order and returns the first one not passed. When every wave is
        /// passed it falls back to the first wave, so the list must hold at least one wave.
        /// </summary>
        private ICoopWave GetFirstNotPassedWave()
        {
            var waves = _point.GetEnemies().GetWaves();
            foreach (var currentWave in waves)
            {
                if (!currentWave.IsPassed())
                {
                    return currentWave;
                }
            }

            return waves[0];
        }

        public ICoopWave GetCurrentWave()
        {
            // Lazy: the first call picks the first unpassed wave and stores it. Later calls return
            // the stored wave even if its passed state has changed since.
            return _currentWave ?? (_currentWave = GetFirstNotPassedWave());
        }
        
        public void SetCurrentWave(ICoopWave wave)
        {
            // A wave with the same number as the current one is ignored, so the stored instance is
            // kept. Passing null clears the cache.
            if (_currentWave != null && wave != null && _currentWave.GetWaveNumber() == wave.GetWaveNumber())
            {
                return;
            }

            _currentWave = wave;
        }

        public void SelectPreviousWave()
        {
            var waves = _point.GetEnemies().GetWaves();
            // IndexOf matches the cached wave against a freshly fetched list, so -1 means the
            // cached object is no longer in it.
            var index = waves.IndexOf(GetCurrentWave());
            if (index == -1)
            {
                Logger.Error("HandleSelectPreviousWave: index == -1");
                return;
            }

            // Wraps around: with 3 waves and the current one at index 0, index becomes -1 and is
            // then set to 2.
            index--;
            if (index < 0)
            {
                index = waves.Count - 1;
            }

            SetCurrentWave(waves[index]);
        }

        public void SelectNextWave()
        {
            var waves = _point.GetEnemies().GetWaves();
            var index = waves.IndexOf(GetCurrentWave());
            if (index == -1)
            {
                Logger.Error("HandleSelectNextWave: index == -1");
                return;
            }

            // With 3 waves and the current one at index 2, index becomes 3 and wraps to 0.
            index++;
            if (index >= waves.Count)
            {
                index = 0;
            }

            SetCurrentWave(waves[index]);
        }

        public IList<ICoopUnit> GetAvailableUnits(ICoopParticipant participant)
        {
            // Units are matched by id, not by reference, and each selected unit removes at most
            // one entry, the first with its id. The list returned by GetUnits is changed in place
            // and then returned.
            var allUnits = participant.GetUnits();
            var selectedUnits = _point.GetAllies().GetSelectedUnits(participant);

            for (var i = 0; i < selectedUnits.Count; i++)
            {
                var selectedUnit = selectedUnits[i];
                var unitIndex = -1;
                for (var j = 0; j < allUnits.Count; j++)
                {
                    var unit = allUnits[j];
                    if (unit.GetId() == selectedUnit.GetId())
                    {
                        unitIndex = j;
                        break;
                    }
                }

                if (unitIndex != -1)
                {
                    allUnits.RemoveAt(unitIndex);
                }
            }

            return allUnits;
        }
    }
}
