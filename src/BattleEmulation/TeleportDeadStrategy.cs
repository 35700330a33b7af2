/*
 * Handles dead units across a zone change. When a unit is stored, a move begin is recorded at its
 * current position with Vector2d.zero. When the fight is ready, each stored unit is shifted 20
 * along x and reported as moved. Attackers move +20 and others -20, and reverse flips both
 * directions.
 */
using System.Collections.Generic;
using Sh.Settings;

namespace BattleEmulation
{
    public class TeleportDeadStrategy : IDeadUnitManagementStrategy
    {
        private readonly BattleCalculator _battleCalculator;
        private readonly bool _reverse;
        private readonly List<BattleUnit> _unitsToTeleportInFight = new List<BattleUnit>();

        public TeleportDeadStrategy(BattleCalculator battleCalculator, bool reverse = false)
        {
            _reverse = reverse;
            _battleCalculator = battleCalculator;
        }

        public void StoreUnit(BattleUnit unit)
        {
            _battleCalculator.BattleTurns.MoveBegin(unit.Id, unit.CurPos, Vector2d.zero, 0, true);
            _unitsToTeleportInFight.Add(unit);
        }

        public void OnFightReady()
        {
            foreach (var unit in _unitsToTeleportInFight)
            {
                // For example, a defender with reverse set gives -1 * -1 = 1, a shift of +20.
                double multiplier = unit.Side == Side.SIDE_ATTACKER ? 1 : -1;
                if (_reverse)
                    multiplier *= -1;

                var delta = 20.0 * multiplier;
                unit.SetPos(unit.CurPos + new Vector2d(delta, 0));
                _battleCalculator.OnUnitMoveDone(unit.Id, unit.CurPos, true);
            }

            // Clearing the list ensures each stored unit is shifted only once.
            _unitsToTeleportInFight.Clear();
        }
    }
}
