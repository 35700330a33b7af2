/*
 * Removes dead units from the calculator immediately but holds back their destroy record in
 * BattleTurns until the next fight is ready.
 */
using System.Collections.Generic;

namespace BattleEmulation
{
    public class DelayedDeadRemovalStrategy : IDeadUnitManagementStrategy
    {
        private readonly BattleCalculator _battleCalculator;
        private readonly List<BattleUnit> _unitsToRemove = new List<BattleUnit>();

        public DelayedDeadRemovalStrategy(BattleCalculator battleCalculator)
        {
            _battleCalculator = battleCalculator;
        }

        public void StoreUnit(BattleUnit unit)
        {
            _unitsToRemove.Add(unit);
            _battleCalculator.RemoveUnit(unit);
        }

        public void OnFightReady()
        {
            foreach (var unit in _unitsToRemove)
                _battleCalculator.BattleTurns.UnitDestroy(unit.Id);
            // Clearing the list means later OnFightReady calls do not destroy the same units
            // again.
            _unitsToRemove.Clear();
        }
    }
}
