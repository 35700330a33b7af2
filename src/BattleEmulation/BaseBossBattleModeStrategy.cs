/*
 * Shared base for boss battles that decides when the battle ends by running an ordered
 * ActionCollection of checks. A subclass assigns _actions, and may swap it from inside a check to
 * move to another stage. OnBattleBegin must run before any check, because it resolves the boss
 * unit that the win and defeat checks read. Dead initial units are gathered by
 * PrepareDeadUnitMovement and released once through OnFightReady, using one strategy for attackers
 * and another for defenders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;

namespace BattleEmulation
{
    internal abstract class BaseBossBattleModeStrategy : IBattleModeStrategy
    {
        protected readonly BattleCalculator _battleCalculator;
        private readonly int _bossId;

        private readonly IDeadUnitManagementStrategy _attackerDeadUnitMovement;
        private readonly IDeadUnitManagementStrategy _defenderDeadUnitMovement;

        private bool _deadUnitsProcessed;
        protected BattleUnit _boss;
        protected ActionCollection _actions;

        protected BaseBossBattleModeStrategy(BattleCalculator battleCalculator, int bossId, bool reverseMovement)
        {
            _battleCalculator = battleCalculator;
            _bossId = bossId;

            // Attacker corpses use delayed removal when the battle modifiers disable dead-unit
            // teleportation, and are teleported otherwise, with reverseMovement passed through.
            // Defender corpses always use delayed removal.
            _attackerDeadUnitMovement = _battleCalculator.BattleModifiers.IsDeadUnitTeleportationDisabled
                ? (IDeadUnitManagementStrategy) new DelayedDeadRemovalStrategy(_battleCalculator)
                : new TeleportDeadStrategy(_battleCalculator, reverseMovement);

            _defenderDeadUnitMovement = new DelayedDeadRemovalStrategy(_battleCalculator);
        }

        /// <summary>
        /// Runs the current checks in order. The first BattleFinished result writes battleResult
        /// and returns true. AbortChecks skips the remaining checks and returns false, and reaching
        /// the end of the list also returns false with battleResult left unchanged.
        /// </summary>
        public bool TryFinishBattle(ref BattleResultType battleResult)
        {
            // The loop keeps the list it took here, so a check that assigns a new collection to
            // _actions only takes effect on the next call.
            IList<ActionCollection.Action> actions = _actions.GetList();

            foreach (var action in actions)
            {
                var actionResult = action();

                if (actionResult.Result == ActionResult.Type.BattleFinished)
                {
                    battleResult = actionResult.BattleResult;

                    return true;
                }

                if (actionResult.Result == ActionResult.Type.AbortChecks)
                {
                    break;
                }
            }

            return false;
        }

        public void OnFightReady()
        {
            // The flag is cleared only by PrepareDeadUnitMovement, so the stored units are handed
            // over once for each preparation, however often the fight becomes ready.
            if (_deadUnitsProcessed)
                return;

            _deadUnitsProcessed = true;
            _attackerDeadUnitMovement.OnFightReady();
            _defenderDeadUnitMovement.OnFightReady();
        }

        /// <summary>
        /// Zone 0 waits 1 second before the fight starts, and every later zone waits 0.2.
        /// </summary>
        public double GetFightStartDelay(int zoneNum)
        {
            return zoneNum == 0
                ? 1
                : 0.2;
        }

        public virtual void OnBattleBegin()
        {
            _boss = _battleCalculator.GetUnitById(_bossId);
        }

        protected ActionResult WinIfBossIsDead()
        {
            // A boss id that resolved to no unit is treated as a dead boss, so the battle counts
            // as won.
            if (_boss == null || _boss.IsDead())
            {
                KillUnitsOnSide(Side.SIDE_DEFENDER);

                return ActionResult.BattleWin;
            }

            return ActionResult.ContinueChecks;
        }

        /// <summary>
        /// Kills every unit on the given side except the boss and units that are already dying or
        /// dead. Any side other than attacker or defender does nothing.
        /// </summary>
        protected void KillUnitsOnSide(Side side)
        {
            IList<BattleUnit> unitsList;

            switch (side)
            {
                case Side.SIDE_ATTACKER:
                    unitsList = _battleCalculator.GetAttackerUnits();
                    break;
                case Side.SIDE_DEFENDER:
                    unitsList = _battleCalculator.GetDefenderUnits();
                    break;
                default:
                    return;
            }

            foreach (var battleUnit in unitsList)
            {
                if (battleUnit == _boss || battleUnit.IsDying() || battleUnit.IsDead())
                    continue;

                battleUnit.SuddenDeath(null, null, true);
            }
        }

        /// <summary>
        /// Returns AbortChecks while any unit on either side has a resurrector or is dying, so the
        /// defeat checks after it cannot fire while a death or revive is still playing out.
        /// </summary>
        protected ActionResult WaitIfHasDyingOrRevives()
        {
            var defenderUnits = _battleCalculator.GetDefenderUnits();
            var attackerUnits = _battleCalculator.GetAttackerUnits();

            if (HasRevives(attackerUnits) || HasRevives(defenderUnits) || HasDying(attackerUnits) || HasDying(defenderUnits))
                return ActionResult.AbortChecks;

            return ActionResult.ContinueChecks;
        }

        private bool HasRevives(IEnumerable<BattleUnit> units)
        {
            return units.Any(unit => unit.Resurrector != null);
        }

        private bool HasDying(IEnumerable<BattleUnit> units)
        {
            return units.Any(unit => unit.IsDying());
        }

        protected ActionResult LoseIfAttackersDied()
        {
            return LoseIfAttackersMatchCondition(UnitIsDead);
        }

        protected ActionResult LoseIfAttackersDiedOrOnlySummonsLeft()
        {
            return LoseIfAttackersMatchCondition(UnitIsDeadOrIsSummon);
        }

        private ActionResult LoseIfAttackersMatchCondition(Func<BattleUnit, bool> predicate)
        {
            var attackerUnits = _battleCalculator.GetAttackerUnits();

            // An empty attacker list counts as defeat. Before returning, the boss is made
            // targetable again and summons are force-killed.
            if (attackerUnits.Count == 0 || attackerUnits.All(predicate))
            {
                _battleCalculator.SetUnitIgnored(_boss, false);
                _battleCalculator.ForceKillSummons();

                return ActionResult.BattleDefeat;
            }

            return ActionResult.ContinueChecks;
        }

        private bool UnitIsDead(BattleUnit unit)
        {
            return unit.IsDead();
        }

        private bool UnitIsDeadOrIsSummon(BattleUnit unit)
        {
            // Units whose Initial flag is false count the same as dead ones.
            return UnitIsDead(unit) || !unit.Initial;
        }

        protected void PrepareDeadUnitMovement()
        {
            // Re-arms OnFightReady so the units stored below are handed over at the next fight
            // start.
            _deadUnitsProcessed = false;

            // The active list is copied so the loop runs over a fixed snapshot.
            var units = new List<BattleUnit>(_battleCalculator.GetActiveBattleUnitList());

            foreach (var unit in units)
            {
                // Only initial units that are dead or dying are stored, and each goes to the
                // strategy for its side.
                if (unit.Initial && (unit.IsDead() || unit.IsDying()))
                {
                    if (unit.Side == Side.SIDE_DEFENDER)
                    {
                        _defenderDeadUnitMovement.StoreUnit(unit);
                    }
                    else
                    {
                        _attackerDeadUnitMovement.StoreUnit(unit);
                    }
                }
            }
        }
    }
}
